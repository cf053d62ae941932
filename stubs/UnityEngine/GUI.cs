// Stand-in for Unity's immediate-mode GUI and GUI elements (GUI, GUIStyle, GUITexture, GUIText): draws nothing; buttons and hit tests answer the host's pointer.
namespace UnityEngine
{
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class RectOffset
    {
        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public int fontSize { get; set; }
        public Font font { get; set; }
        public FontStyle fontStyle { get; set; }
        public RectOffset padding { get; set; } = new RectOffset(0, 0, 0, 0);
    }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        // Unity starts every OnGUI call with a white color and the identity matrix; the frame loop calls this before each one.
        internal static void Begin()
        {
            color = Color.white;
            matrix = Matrix4x4.identity;
        }

        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Box(Rect position, string text, GUIStyle style) { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }

        public static bool Button(Rect position, string text, GUIStyle style) { return Clicked(position); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Clicked(position); }

        // True on the frame the mouse button goes up with the pointer, in GUI coordinates (y down, through GUI.matrix), inside the rect.
        static bool Clicked(Rect position)
        {
            if (!Input.GetMouseButtonUp(0)) return false;
            Vector3 mouse = Input.mousePosition;
            return position.Contains(matrix.inverse.MultiplyPoint(new Vector3(mouse.x, Screen.height - mouse.y, 0)));
        }
    }

    public class GUIElement : Behaviour
    {
        // The element's pixel rect, origin bottom-left as Input.mousePosition.
        public virtual Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width, p.y * Screen.height, 0, 0);
        }

        public bool HitTest(Vector3 screenPosition)
        {
            return enabled && GetScreenRect().Contains(screenPosition);
        }
    }

    // Placed as Unity places it: the transform's position is the viewport point (0..1) the texture is centred on,
    // its scale a share of the screen size, and pixelInset adds an offset and a size in pixels.
    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Rect pixelInset { get; set; }
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);

        public override Rect GetScreenRect()
        {
            Vector3 p = transform.position, s = transform.localScale;
            float w = s.x * Screen.width, h = s.y * Screen.height;
            Rect inset = pixelInset;
            return new Rect(p.x * Screen.width - w / 2 + inset.x, p.y * Screen.height - h / 2 + inset.y, w + inset.width, h + inset.height);
        }
    }

    public class GUIText : GUIElement
    {
        public string text { get; set; }
        public int fontSize { get; set; }
    }
}
