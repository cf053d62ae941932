// Stand-in for Unity's cameras, renderers, textures, text, particles and audio: real camera projection; the rest holds its values and draws or plays nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        const float Near = 0.3f;
        public float fieldOfView { get; set; } = 60;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5;

        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                    if (c.enabled && c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }

        // Half the view's height and width at one unit in front of the camera (or the whole view when orthographic).
        Vector2 HalfView()
        {
            float aspect = (float)Screen.width / Screen.height;
            float h = orthographic ? orthographicSize : MathF.Tan(fieldOfView * MathF.PI / 360);
            return new Vector2(h * aspect, h);
        }

        Vector3 ScreenToLocal(Vector3 p)
        {
            Vector2 half = HalfView();
            float nx = 2 * p.x / Screen.width - 1, ny = 2 * p.y / Screen.height - 1;
            float scale = orthographic ? 1 : p.z;
            return new Vector3(nx * half.x * scale, ny * half.y * scale, p.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return transform.position + transform.rotation * ScreenToLocal(position);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfView();
            float scale = orthographic ? 1 : local.z;
            float nx = local.x / (half.x * scale), ny = local.y / (half.y * scale);
            return new Vector3((nx + 1) / 2 * Screen.width, (ny + 1) / 2 * Screen.height, local.z);
        }

        // The ray starts on the near plane, as in Unity.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, Near));
            return new Ray(origin, orthographic ? transform.forward : origin - transform.position);
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

    public class Texture2D : Texture
    {
        byte[] image;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height) { }

        /// <summary>
        /// ReadPixels copies nothing and Apply does nothing here. In Unity, ReadPixels reads the
        /// screen into the texture and Apply uploads it.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }

        // Keeps the bytes; a PNG gives the texture its size, as Unity does.
        public bool LoadImage(byte[] data)
        {
            image = data;
            if (data != null && data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
            {
                width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
                height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
            }
            // This returns true for any bytes, and data that is not PNG leaves the size unchanged.
            // Unity returns false for data it cannot decode and also takes the size from a JPG.
            return true;
        }

        // The loaded bytes, or a valid black PNG of the texture's size (no pixels are kept).
        public byte[] EncodeToPNG()
        {
            if (image != null) return image;
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            BigEndian(header, 0, Math.Max(width, 1));
            BigEndian(header, 4, Math.Max(height, 1));
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            var pixels = new MemoryStream();
            using (var z = new ZLibStream(pixels, CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[1 + 3 * Math.Max(width, 1)];
                for (int y = 0; y < Math.Max(height, 1); y++) z.Write(row);
            }
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, int v)
        {
            for (int i = 0; i < 4; i++) b[at + i] = (byte)(v >> (24 - 8 * i));
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] body = new byte[4 + data.Length], word = new byte[4];
            for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
            data.CopyTo(body, 4);
            BigEndian(word, 0, data.Length);
            s.Write(word);
            s.Write(body);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            BigEndian(word, 0, (int)~crc);
            s.Write(word);
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            // The pivot argument is dropped here, while Unity keeps it as the sprite's pivot.
            return new Sprite { texture = texture, rect = rect };
        }
    }

    public class Material : Object
    {
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        public Texture mainTexture { get; set; }
        public Color color { get; set; } = Color.white;
        public int renderQueue { get; set; } = 2000;

        public void SetTextureOffset(string name, Vector2 offset) { offsets[name] = offset; }
        public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 o) ? o : Vector2.zero; }

        internal Material Copy()
        {
            return new Material { name = name + " (Instance)", mainTexture = mainTexture, color = color, renderQueue = renderQueue, offsets = new Dictionary<string, Vector2>(offsets) };
        }
    }

    public class Renderer : Component
    {
        // Unity's material(s) are this renderer's own copies, made on first use; a clone made by
        // Instantiate shares the shared materials and makes its own copies in turn.
        static readonly ConditionalWeakTable<Renderer, Material[]> own = new ConditionalWeakTable<Renderer, Material[]>();
        Material[] shared;

        public bool enabled { get; set; } = true;

        public Material[] sharedMaterials
        {
            get { return shared ?? (shared = new[] { new Material() }); }
            set { shared = value; }
        }

        public Material sharedMaterial
        {
            get { return sharedMaterials[0]; }
            set { shared = new[] { value }; }
        }

        public Material[] materials
        {
            get
            {
                if (own.TryGetValue(this, out Material[] m) && m == shared) return m;
                m = Array.ConvertAll(sharedMaterials, s => s != null ? s.Copy() : null);
                own.AddOrUpdate(this, m);
                return shared = m;
            }
            set { own.AddOrUpdate(this, shared = value); }
        }

        public Material material
        {
            get { return materials[0]; }
            set { materials = new[] { value }; }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Font : Object
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once played. In Unity it turns false when the system stops or
        /// finishes.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public class ParticleEmitter : Component
    {
        public void Emit() { }
    }

    public class Animator : Behaviour
    {
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static bool fog { get; set; }
        public static Color ambientSkyColor { get; set; }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }
        public AudioClip lastOneShot { get; private set; }

        /// <summary>
        /// isPlaying stays true until Stop, even for a clip that does not loop. Unity clears it
        /// when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1;
    }
}
