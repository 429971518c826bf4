// Stand-in for UnityEngine's rendering types (Camera, Renderer, Material, Shader, textures, Sprite, Font); Unity is not part of this project. Values are kept, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's camera, renderer, material, shader, texture, sprite and font types by
    /// keeping the values set on them, with nothing drawn. Textures hold default pixels, and image
    /// loading reads only a PNG header's size.
    /// </summary>
    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4,
    }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3,
    }

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5,
        RGB565 = 7,
        R16 = 9,
        DXT1 = 10,
        DXT5 = 12,
        RGBA4444 = 13,
        BGRA32 = 14,
        RHalf = 15,
        RGHalf = 16,
        RGBAHalf = 17,
        RFloat = 18,
        RGFloat = 19,
        RGBAFloat = 20,
        YUY2 = 21,
        BC6H = 24,
        BC7 = 25,
        BC4 = 26,
        BC5 = 27,
        PVRTC_RGB2 = 30,
        PVRTC_RGBA2 = 31,
        PVRTC_RGB4 = 32,
        PVRTC_RGBA4 = 33,
        ETC_RGB4 = 34,
        ATC_RGB4 = 35,
        ATC_RGBA8 = 36,
        EAC_R = 41,
        EAC_R_SIGNED = 42,
        EAC_RG = 43,
        EAC_RG_SIGNED = 44,
        ETC2_RGB = 45,
        ETC2_RGBA1 = 46,
        ETC2_RGBA8 = 47,
        ASTC_RGB_4x4 = 48,
        ASTC_RGB_5x5 = 49,
        ASTC_RGB_6x6 = 50,
        ASTC_RGB_8x8 = 51,
        ASTC_RGB_10x10 = 52,
        ASTC_RGB_12x12 = 53,
        ASTC_RGBA_4x4 = 54,
        ASTC_RGBA_5x5 = 55,
        ASTC_RGBA_6x6 = 56,
        ASTC_RGBA_8x8 = 57,
        ASTC_RGBA_10x10 = 58,
        ASTC_RGBA_12x12 = 59,
        ETC_RGB4_3DS = 60,
        ETC_RGBA8_3DS = 61,
    }

    public enum FilterMode
    {
        Point = 0,
        Bilinear = 1,
        Trilinear = 2,
    }

    public enum TextureWrapMode
    {
        Repeat = 0,
        Clamp = 1,
    }

    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public bool useOcclusionCulling { get; set; } = true;

        /// <summary>A ray from the screen point (ScreenToWorldPoint at the near plane) along the camera's forward.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            // The ray always runs along the camera's forward. In Unity, a perspective camera's
            // rays instead fan out through each pixel.
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane)), transform.rotation * Vector3.forward);
        }

        /// <summary>
        /// Only Screen size and rect are used here. Unity takes the size of targetTexture when one
        /// is set.
        /// </summary>
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }

        /// <summary>The first enabled camera tagged "MainCamera" on an active object.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.AllSceneObjects())
                {
                    if (!go.activeInHierarchy || go.tag != "MainCamera") continue;
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>Orthographic mapping: the screen centre is the camera position; z is the distance in front.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // This mapping is orthographic even when orthographic is false. Unity projects through
            // the perspective frustum for a perspective camera. WorldToScreenPoint below inverts
            // the same flat mapping.
            float h = orthographicSize * 2f;
            float w = h * aspect;
            Vector3 local = new Vector3((position.x / Math.Max(1, pixelWidth) - 0.5f) * w, (position.y / Math.Max(1, pixelHeight) - 0.5f) * h, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float h = orthographicSize * 2f;
            float w = h * aspect;
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3((local.x / w + 0.5f) * pixelWidth, (local.y / h + 0.5f) * pixelHeight, local.z);
        }
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool hasInstance;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public Bounds bounds { get; set; }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; hasInstance = false; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set { shared = value == null ? new Material[0] : (Material[])value.Clone(); hasInstance = false; }
        }

        /// <summary>A copy of the shared material made for this renderer on first access, as in Unity.</summary>
        public Material material
        {
            get
            {
                if (!hasInstance)
                {
                    Material src = sharedMaterial;
                    Material copy = src != null ? new Material(src) : new Material(Shader.Find("Standard"));
                    copy.name = (src != null ? src.name : "Default-Material") + " (Instance)";
                    if (shared.Length == 0) shared = new Material[1];
                    shared[0] = copy;
                    hasInstance = true;
                }
                return shared[0];
            }
            set { sharedMaterial = value; hasInstance = value != null; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public sealed class MeshFilter : Component { }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

        public int renderQueue { get; set; } = 2000;

        /// <summary>Any name gives a shader of that name (the same object for the same name).</summary>
        public static Shader Find(string name)
        {
            Shader s;
            // A name with no cached shader, or whose cached shader was destroyed, gets a new one.
            // Unity returns null for a shader it does not have.
            if (!shaders.TryGetValue(name, out s) || !s)
            {
                s = new Shader();
                s.name = name;
                shaders[name] = s;
            }
            return s;
        }
    }

    /// <summary>Properties are kept in dictionaries; nothing is drawn.</summary>
    public class Material : Object
    {
        Dictionary<string, float> floats = new Dictionary<string, float>();
        Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        Dictionary<string, Color> colors = new Dictionary<string, Color>();
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();
        Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();
        int queue = -1;

        public Material(Shader shader)
        {
            this.shader = shader;
            name = "";
        }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            floats = new Dictionary<string, float>(source.floats);
            vectors = new Dictionary<string, Vector4>(source.vectors);
            colors = new Dictionary<string, Color>(source.colors);
            textures = new Dictionary<string, Texture>(source.textures);
            textureOffsets = new Dictionary<string, Vector2>(source.textureOffsets);
            textureScales = new Dictionary<string, Vector2>(source.textureScales);
            queue = source.queue;
        }

        public Shader shader { get; set; }

        internal override Object CloneAsset() { return new Material(this); }

        public int renderQueue
        {
            get { return queue >= 0 ? queue : (shader != null ? shader.renderQueue : 2000); }
            set { queue = value; }
        }

        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0f; }
        public void SetVector(string name, Vector4 value) { vectors[name] = value; }
        public Vector4 GetVector(string name) { Vector4 v; return vectors.TryGetValue(name, out v) ? v : (Vector4)GetColorOrDefault(name, new Color(0, 0, 0, 0)); }
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { return GetColorOrDefault(name, new Color(0, 0, 0, 0)); }
        public void SetTexture(string name, Texture value) { textures[name] = value; }
        public Texture GetTexture(string name) { Texture t; return textures.TryGetValue(name, out t) ? t : null; }
        public void SetTextureOffset(string name, Vector2 value) { textureOffsets[name] = value; }
        public Vector2 GetTextureOffset(string name) { Vector2 v; return textureOffsets.TryGetValue(name, out v) ? v : Vector2.zero; }
        public void SetTextureScale(string name, Vector2 value) { textureScales[name] = value; }
        public Vector2 GetTextureScale(string name) { Vector2 v; return textureScales.TryGetValue(name, out v) ? v : Vector2.one; }

        Color GetColorOrDefault(string name, Color fallback)
        {
            Color c;
            if (colors.TryGetValue(name, out c)) return c;
            Vector4 v;
            return vectors.TryGetValue(name, out v) ? (Color)v : fallback;
        }

        /// <summary>True for a property that was set on this material (no shader source is known).</summary>
        public bool HasProperty(string name)
        {
            return floats.ContainsKey(name) || vectors.ContainsKey(name) || colors.ContainsKey(name) || textures.ContainsKey(name)
                || textureOffsets.ContainsKey(name) || textureScales.ContainsKey(name);
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    /// <summary>A blank texture of the given size; pixels are kept as plain values.</summary>
    public sealed partial class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) : this(width, height, textureFormat, mipChain) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            format = textureFormat;
            pixels = new Color[Math.Max(0, width * height)];
        }

        public TextureFormat format { get; private set; }

        /// <summary>
        /// Coordinates are always clamped to the edge here. Unity follows the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        /// <summary>
        /// Apply does nothing in this stub. In Unity it uploads the pixel changes to the GPU.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int w, int h) { width = w; height = h; pixels = new Color[w * h]; return true; }
        public bool LoadImage(byte[] data) { return ImageSize.Read(data, this); }
    }

    public sealed partial class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }

    public sealed class Sprite : Object
    {
        public Texture2D texture { get; internal set; }
        public Rect rect { get; internal set; }
        public Vector2 pivot { get; internal set; }
        public float pixelsPerUnit { get; internal set; } = 100f;
        public Texture2D associatedAlphaSplitTexture { get; internal set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0)); } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = pivot;
            s.pixelsPerUnit = pixelsPerUnit;
            s.name = texture != null ? texture.name : "";
            return s;
        }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }

    /// <summary>Reads width and height from a PNG header (other formats give 1x1).</summary>
    internal static class ImageSize
    {
        internal static bool Read(byte[] data, Texture2D tex)
        {
            if (data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                int w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                int h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                tex.Resize(w, h);
                return true;
            }
            // Any non-empty data that is not a PNG gives true and a 1x1 texture. Unity also
            // decodes JPG and returns false for data it cannot decode.
            tex.Resize(1, 1);
            return data != null && data.Length > 0;
        }
    }
}
