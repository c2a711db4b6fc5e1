// Part of the engine stand-in: Resources.Load, which gives the player's registered prefabs or a blank placeholder asset.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Internal;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path) { return AssetStore.Load(path, null); }
        public static Object Load(string path, Type systemTypeInstance) { return AssetStore.Load(path, systemTypeInstance); }
        public static T Load<T>(string path) where T : Object { return AssetStore.Load(path, typeof(T)) as T; }
        /// <summary>
        /// UnloadUnusedAssets does nothing in this stub; Unity unloads assets that nothing
        /// references any more.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }
}

namespace UnityEngine.Internal
{
    internal static class AssetStore
    {
        private static readonly Dictionary<string, Func<GameObject>> Builders = new Dictionary<string, Func<GameObject>>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<(string, Type), Object> Placeholders = new Dictionary<(string, Type), Object>();
        private static readonly HashSet<Object> All = new HashSet<Object>(ReferenceEqualityComparer.Instance);
        private static readonly HashSet<string> Building = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private static readonly List<Func<string, Func<GameObject>>> Resolvers = new List<Func<string, Func<GameObject>>>();
        internal static readonly Dictionary<string, Type> Folders = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        private static string Key(string path) { return path.Replace('\\', '/').Trim(); }

        public static void Register(string path, Func<GameObject> build)
        {
            var key = Key(path);
            Builders[key] = build;
            if (Prefabs.TryGetValue(key, out var old)) { Prefabs.Remove(key); SceneGraph.DestroyNow(old, true); }
        }

        public static void Register(Func<string, Func<GameObject>> resolver) { Resolvers.Add(resolver); }

        public static bool IsAsset(Object o) { return All.Contains(o); }
        public static IEnumerable<Object> Loaded() { return new List<Object>(All); }

        public static Object Load(string path, Type type)
        {
            if (path == null) return null;
            var key = Key(path);
            if (type == typeof(Object)) type = null;
            if (type == typeof(TextAsset)) return TextAssets.Load(key);
            var prefab = Prefab(key);
            if (prefab != null)
            {
                if (type == null || type.IsAssignableFrom(typeof(GameObject))) return prefab;
                if (typeof(Component).IsAssignableFrom(type) || type.IsInterface) return prefab.GetComponent(type);
            }
            if (type == null) type = Folders.FirstOrDefault(f => key.StartsWith(f.Key, StringComparison.OrdinalIgnoreCase)).Value;
            if (type == null)
            {
                if (key.Contains("Font")) type = typeof(Font);
                else if (key.Contains("Material")) type = typeof(Material);
                else if (key.Contains("Prefab")) type = typeof(GameObject);
                else type = typeof(Texture2D);
            }
            // When no prefab is registered or resolved for a path, this stub hands back a
            // placeholder whose type is guessed from a registered folder or from words in the
            // path, for example a blank Texture2D, whereas Unity's Resources.Load returns null for
            // a missing asset.
            return Placeholder(key, type);
        }

        private static GameObject Prefab(string key)
        {
            if (Prefabs.TryGetValue(key, out var go) && Object.Alive(go)) return go;
            if (!Builders.TryGetValue(key, out var build)) build = Resolvers.Select(r => r(key)).FirstOrDefault(b => b != null);
            if (build == null) return null;
            if (!Building.Add(key)) { Debug.LogError("Prefab " + key + " loads itself while it is being built"); return null; }
            SceneGraph.BeginAssets();
            try { go = build(); }
            catch (Exception e) { Debug.LogException(e, "building prefab " + key); go = null; }
            finally { SceneGraph.EndAssets(); Building.Remove(key); }
            if (go == null) { go = Blank(key); }
            Prefabs[key] = go;
            All.Add(go);
            return go;
        }

        private static GameObject Blank(string key)
        {
            SceneGraph.BeginAssets();
            try { return new GameObject(key); }
            finally { SceneGraph.EndAssets(); }
        }

        private static Object Placeholder(string key, Type type)
        {
            if (Placeholders.TryGetValue((key, type), out var found) && Object.Alive(found)) return found;
            Object o;
            if (type == typeof(GameObject)) o = Blank(key);
            else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var go = Blank(key);
                o = type == typeof(Transform) ? go.transform : go.AddComponent(type);
            }
            else if (type.IsAssignableFrom(typeof(Texture2D))) o = new Texture2D(64, 64);
            else if (type.IsAbstract || type.IsInterface || !typeof(Object).IsAssignableFrom(type)) return null;
            else o = (Object)Activator.CreateInstance(type, true);
            if (o == null) return null;
            o.name = key;
            Placeholders[(key, type)] = o;
            All.Add(o);
            if (o is Component c) All.Add(c.gameObject);
            return o;
        }

        public static void Clear()
        {
            foreach (var o in new List<Object>(All)) if (o is GameObject go) SceneGraph.DestroyNow(go, true); else o.destroyed = true;
            All.Clear();
            Builders.Clear();
            Prefabs.Clear();
            Placeholders.Clear();
            Building.Clear();
            Resolvers.Clear();
        }
    }
}
