// Part of the engine stand-in: renderers, meshes, text meshes and lights keep their settings and draw nothing.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] mats = new Material[0];
        [System.NonSerialized] private bool ownFirst;

        public bool enabled { get; set; } = true;
        public bool isVisible { get { return enabled; } }
        public bool castShadows { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public int sortingOrder { get; set; }

        // With no mesh data, the bounds are a unit box at the object's position, scaled like it.
        public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }

        public Material sharedMaterial
        {
            get { return mats.Length > 0 ? mats[0] : null; }
            set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; ownFirst = false; }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])mats.Clone(); }
            set { mats = value == null ? new Material[0] : (Material[])value.Clone(); ownFirst = false; }
        }

        // The first access gives this renderer its own copy, as the engine does.
        public Material material
        {
            get
            {
                if (mats.Length == 0) mats = new Material[1];
                if (!ownFirst) { mats[0] = mats[0] == null ? new Material() : new Material(mats[0]); ownFirst = true; }
                return mats[0];
            }
            set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; ownFirst = true; }
        }

        public Material[] materials
        {
            get { _ = material; return (Material[])mats.Clone(); }
            set { sharedMaterials = value; ownFirst = true; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
        public Mesh mesh { get { return sharedMesh ??= new Mesh(); } set { sharedMesh = value; } }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        private Font fontAsset;

        // Art is absent here, so a text mesh without a font answers a blank one.
        public Font font { get { return fontAsset ??= new Font(); } set { fontAsset = value; } }
        public TextAlignment alignment { get; set; }
        public TextAnchor anchor { get; set; }
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
    }
}
