// Stand-in for Unity's uGUI (UnityEngine.UI) and the UnityEngine.EventSystems namespace: components that hold their values and draw nothing.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        Sprite over;
        public Sprite sprite { get; set; }
        public Sprite overrideSprite { get { return over != null ? over : sprite; } set { over = value; } }
        public float fillAmount { get; set; } = 1;
    }

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Scrollbar : Selectable
    {
        /// <summary>
        /// Any value is kept here, while Unity clamps a scrollbar's value to between 0 and 1.
        /// </summary>
        public float value { get; set; }
    }

    public class ScrollRect : Behaviour
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
    }
}
