// Stands in for the Unity engine: cameras, renderers and graphics assets (Camera, Renderer, SpriteRenderer, MeshRenderer,
// TrailRenderer, MeshFilter, Mesh, Projector, Material, Shader, Texture, Texture2D, Sprite, SortingLayer, LayerMask) as plain state holders: values set
// read back, nothing is drawn. Camera computes its world/screen point transforms for real.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
        public bool orthographic { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Object o in EngineLoop.FindAll(typeof(Camera)))
                    if (o is Camera c && c.enabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        Rect PixelRect => new Rect(Screen.width * rect.x, Screen.height * rect.y, Screen.width * rect.width, Screen.height * rect.height);

        // half the view's width and height at distance z in front of the camera
        Vector2 HalfExtents(float z)
        {
            Rect r = PixelRect;
            float aspect = r.height == 0f ? 1f : r.width / r.height;
            float h = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 h = HalfExtents(v.z);
            Rect r = PixelRect;
            if (h.x == 0f || h.y == 0f) return new Vector3(r.center.x, r.center.y, v.z);
            return new Vector3(r.x + (v.x / h.x + 1f) * 0.5f * r.width, r.y + (v.y / h.y + 1f) * 0.5f * r.height, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Rect r = PixelRect;
            Vector2 h = HalfExtents(position.z);
            float vx = r.width == 0f ? 0f : (position.x - r.x) / r.width, vy = r.height == 0f ? 0f : (position.y - r.y) / r.height;
            Vector3 v = new Vector3((vx * 2f - 1f) * h.x, (vy * 2f - 1f) * h.y, position.z);
            return transform.position + transform.rotation * v;
        }
    }

    public class Renderer : Component
    {
        Material m_Material;
        Material[] m_Materials;
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        /// <summary>
        /// Always a zero-size box at the transform's position in this stub, whereas Unity gives the
        /// world-space box around the geometry the renderer draws.
        /// </summary>
        public Bounds bounds => new Bounds(transform.position, Vector3.zero);
        public Material material
        {
            get { if (m_Material == null) m_Material = new Material(); return m_Material; }
            set => m_Material = value;
        }
        /// <summary>
        /// Here sharedMaterial and material read the same object, which is created on the first
        /// read. In Unity, reading material gives this renderer its own copy of the shared
        /// material, and sharedMaterial can be null.
        /// </summary>
        public Material sharedMaterial { get => material; set => m_Material = value; }
        public Material[] sharedMaterials { get => m_Materials ?? new[] { material }; set => m_Materials = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipY { get; set; }
        public Vector2 size { get; set; }
    }

    public class MeshRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        public void Clear() { }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
    }

    public class MeshFilter : Component
    {
        Mesh m_Mesh;
        public Mesh mesh { get => m_Mesh ??= new Mesh { name = gameObject.name }; set => m_Mesh = value; }
    }

    public class Projector : Behaviour
    {
        public Material material { get; set; }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Vector4> s_GlobalVectors = new Dictionary<string, Vector4>();
        internal Shader() { }
        /// <summary>
        /// Every name gives a new Shader here, so Find never returns null, while Unity returns null
        /// when no shader of that name exists.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public static void SetGlobalVector(string propertyName, Vector4 vec) => s_GlobalVectors[propertyName] = vec;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();
        internal Material() { }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public void SetFloat(string name, float value) => m_Properties[name] = value;
        public void SetTextureOffset(string name, Vector2 value) => m_Properties[name + "_Offset"] = value;
    }

    public class Texture : Object
    {
        protected Texture() { }
    }

    public class Texture2D : Texture
    {
        internal Texture2D() { }
    }

    public class Sprite : Object
    {
        internal Sprite() { }
        public Rect rect { get; internal set; }
        public Vector2 pivot { get; internal set; }
    }

    public struct SortingLayer
    {
        static readonly List<string> s_Names = new List<string> { "Default" };
        /// <summary>"Default" is 0; other names get ids in the order they are asked for.</summary>
        public static int NameToID(string name)
        {
            int i = s_Names.IndexOf(name);
            if (i < 0) { s_Names.Add(name); i = s_Names.Count - 1; }
            return i;
        }
    }

    public struct LayerMask
    {
        static readonly List<string> s_Layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        /// <summary>The built-in layers keep Unity's numbers; a new name gets the next free one (8 and up).</summary>
        public static int NameToLayer(string layerName)
        {
            int i = s_Layers.IndexOf(layerName);
            if (i >= 0) return i;
            while (s_Layers.Count < 8) s_Layers.Add("");
            if (s_Layers.Count >= 32) return -1;
            // In Unity a name missing from the project's layer settings gives -1. Here an unknown
            // name is added as a new layer instead, so -1 comes only once all 32 slots are used.
            s_Layers.Add(layerName);
            return s_Layers.Count - 1;
        }
    }
}
