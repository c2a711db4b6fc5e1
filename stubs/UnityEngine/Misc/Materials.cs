// Part of the engine stand-in: materials and shaders hold their properties by name and shade nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> Known = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            if (name == null) return null;
            lock (Known)
            {
                // Any name gives a shader, the same one for a repeated name; Unity's Shader.Find
                // returns null for a name it lacks.
                if (!Known.TryGetValue(name, out var shader)) Known[name] = shader = new Shader { name = name };
                return shader;
            }
        }
    }

    public class Material : Object
    {
        private readonly Dictionary<string, object> props = new Dictionary<string, object>();

        public Material() { }
        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            if (source == null) return;
            shader = source.shader;
            renderQueue = source.renderQueue;
            name = source.name;
            foreach (var kv in source.props) props[kv.Key] = kv.Value;
        }

        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;

        public Color color
        {
            get { return Get("_Color", Color.white); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get
            {
                // Art is absent here, so a material that never got a main texture answers a blank one.
                var t = GetTexture("_MainTex");
                // Unity returns null instead; the blank texture is stored, so later reads return
                // that same texture.
                if (t == null) SetTexture("_MainTex", t = new Texture2D { name = name });
                return t;
            }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }

        private T Get<T>(string key, T fallback) { return props.TryGetValue(key, out var v) && v is T t ? t : fallback; }

        /// <summary>
        /// True only for names given a value here; Unity answers from the shader's declared
        /// properties.
        /// </summary>
        public bool HasProperty(string propertyName) { return props.ContainsKey(propertyName) || props.ContainsKey(propertyName + "#offset") || props.ContainsKey(propertyName + "#scale"); }
        public void SetColor(string propertyName, Color value) { props[propertyName] = value; }
        public Color GetColor(string propertyName) { return Get(propertyName, default(Color)); }
        public void SetFloat(string propertyName, float value) { props[propertyName] = value; }
        public float GetFloat(string propertyName) { return Get(propertyName, 0f); }
        public void SetVector(string propertyName, Vector4 value) { props[propertyName] = value; }
        public Vector4 GetVector(string propertyName) { return Get(propertyName, default(Vector4)); }
        public void SetTexture(string propertyName, Texture value) { props[propertyName] = value; }
        public Texture GetTexture(string propertyName) { return Get<Texture>(propertyName, null); }
        public void SetTextureOffset(string propertyName, Vector2 offset) { props[propertyName + "#offset"] = offset; }
        public Vector2 GetTextureOffset(string propertyName) { return Get(propertyName + "#offset", default(Vector2)); }
        public void SetTextureScale(string propertyName, Vector2 scale) { props[propertyName + "#scale"] = scale; }
        public Vector2 GetTextureScale(string propertyName) { return Get(propertyName + "#scale", new Vector2(1f, 1f)); }
    }
}
