// Part of the engine stand-in: the live scene (objects, scripts, activation, destruction and level loading) behind the public API.
using System;
using System.Collections.Generic;

namespace UnityEngine.Internal
{
    internal static class SceneGraph
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        private static readonly List<(Object obj, float due)> DestroyQueue = new List<(Object, float)>();
        private static readonly HashSet<Object> Dying = new HashSet<Object>(ReferenceEqualityComparer.Instance);
        private static readonly List<MonoBehaviour> PendingWake = new List<MonoBehaviour>();
        private static readonly List<AudioSource> PendingPlay = new List<AudioSource>();
        internal static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
        private static readonly Dictionary<string, Type> TypesByName = new Dictionary<string, Type>();
        private static int assetDepth, wakeDefer, loadingLevel;
        internal static bool InFrame;
        internal static string PendingLevel;

        public static bool BuildingAssets { get { return assetDepth > 0; } }
        public static void BeginAssets() { assetDepth++; }
        public static void EndAssets() { assetDepth--; }

        public static IEnumerable<GameObject> LiveObjects
        {
            get { foreach (var go in Objects.ToArray()) if (!go.destroyed) yield return go; }
        }

        public static void Register(GameObject go) { Objects.Add(go); }

        // ---- awakening and enabling ----

        public static void BeginDeferWake() { wakeDefer++; }
        public static void EndDeferWake()
        {
            if (--wakeDefer > 0) return;
            while (PendingWake.Count > 0)
            {
                var batch = PendingWake.ToArray();
                PendingWake.Clear();
                foreach (var b in batch) Wake(b);
            }
            // A scene's or a clone's audio source with playOnAwake plays once its objects are set up, as Unity's does.
            var sources = PendingPlay.ToArray();
            PendingPlay.Clear();
            foreach (var s in sources)
                if (Object.Alive(s) && s.playOnAwake && s.clip != null && s.enabled && s.owner.activeInHierarchy) s.Play();
        }

        public static void ComponentAdded(Component c)
        {
            if (c is MonoBehaviour b && !c.owner.isAsset)
            {
                Behaviours.Add(b);
                RequestWake(b);
            }
            else if (c is AudioSource s && !c.owner.isAsset && wakeDefer > 0) PendingPlay.Add(s);
        }

        private static void RequestWake(MonoBehaviour b)
        {
            if (wakeDefer > 0) PendingWake.Add(b);
            else Wake(b);
        }

        private static void Wake(MonoBehaviour b)
        {
            var go = b.owner;
            if (!Object.Alive(b) || b.awoken || go.isAsset || !go.activeInHierarchy) return;
            b.awoken = true;
            MessageTable.Call(b, "Awake");
            SendEnable(b);
        }

        private static void SendEnable(MonoBehaviour b)
        {
            if (Object.Alive(b) && b.awoken && b.enabledFlag && !b.enableSent && b.owner.activeInHierarchy)
            {
                b.enableSent = true;
                MessageTable.Call(b, "OnEnable");
            }
        }

        private static void SendDisable(MonoBehaviour b)
        {
            if (!b.enableSent) return;
            b.enableSent = false;
            MessageTable.Call(b, "OnDisable");
        }

        public static void EnabledChanged(MonoBehaviour b)
        {
            if (b.owner == null || b.owner.isAsset || b.destroyed) return;
            if (b.enabledFlag) SendEnable(b);
            else SendDisable(b);
        }

        // Objects whose activeInHierarchy follows go's: go and the descendants that are active themselves.
        private static List<GameObject> ActiveBranch(GameObject go)
        {
            var list = new List<GameObject>();
            void Walk(GameObject g)
            {
                list.Add(g);
                foreach (var t in g.transform.children) if (t.gameObject.selfActive) Walk(t.gameObject);
            }
            Walk(go);
            return list;
        }

        public static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (go.isAsset) return;
            foreach (var g in ActiveBranch(go))
                foreach (var c in g.components.ToArray())
                {
                    if (!(c is MonoBehaviour b) || !Object.Alive(b)) continue;
                    if (nowActive)
                    {
                        if (!b.awoken) RequestWake(b);
                        else SendEnable(b);
                    }
                    else
                    {
                        SendDisable(b);
                        CoroutineRunner.Stop(b, x => true);
                    }
                }
        }

        // go and its descendants in depth-first order; without includeInactive, only those active in the hierarchy.
        public static List<GameObject> Tree(GameObject go, bool includeInactive)
        {
            var list = new List<GameObject>();
            void Walk(GameObject g)
            {
                if (g.destroyed || (!includeInactive && !g.activeInHierarchy)) return;
                list.Add(g);
                foreach (var t in g.transform.children.ToArray()) Walk(t.gameObject);
            }
            Walk(go);
            return list;
        }

        // ---- the frame's script passes ----

        public static void EnsureStarted(MonoBehaviour b)
        {
            if (b.started || !b.awoken) return;
            b.started = true;
            MessageTable.Call(b, "Start");
        }

        private static bool Runs(MonoBehaviour b)
        {
            return Object.Alive(b) && b.awoken && b.enabledFlag && b.owner.activeInHierarchy;
        }

        public static void StartPass()
        {
            foreach (var b in Behaviours.ToArray()) if (Runs(b)) EnsureStarted(b);
        }

        public static void Pass(string message)
        {
            foreach (var b in Behaviours.ToArray())
            {
                if (!Runs(b)) continue;
                var f = MessageTable.Get(b.GetType(), message);
                if (f == null) continue;
                if (!b.started) { EnsureStarted(b); if (!Runs(b)) continue; }
                MessageTable.Run(b, message, f);
            }
        }

        public static void Broadcast(string message, object value)
        {
            foreach (var b in Behaviours.ToArray()) if (Runs(b)) MessageTable.SendTo(b, message, value);
        }

        // ---- finding ----

        public static IEnumerable<Object> FindAll(Type type)
        {
            if (type == null) yield break;
            var wantObjects = type.IsAssignableFrom(typeof(GameObject));
            var wantComponents = type.IsInterface || typeof(Component).IsAssignableFrom(type) || type == typeof(Object);
            foreach (var go in Objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (wantObjects) yield return go;
                if (wantComponents)
                    foreach (var c in go.components.ToArray())
                        if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
            if (!wantObjects && !typeof(Component).IsAssignableFrom(type))
                foreach (var o in AssetStore.Loaded()) if (type.IsInstanceOfType(o) && Object.Alive(o)) yield return o;
        }

        public static GameObject FindByName(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') < 0)
            {
                foreach (var go in Objects.ToArray()) if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
                return null;
            }
            var path = name.TrimStart('/');
            var slash = path.IndexOf('/');
            var first = slash < 0 ? path : path.Substring(0, slash);
            foreach (var go in Objects.ToArray())
            {
                if (go.destroyed || go.transform.parent != null || go.name != first) continue;
                var t = slash < 0 ? go.transform : go.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        public static Type FindComponentType(string name)
        {
            lock (TypesByName)
            {
                if (TypesByName.TryGetValue(name, out var found)) return found;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (var t in types)
                        if (t != null && (t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) { found = t; break; }
                    if (found != null) break;
                }
                return TypesByName[name] = found;
            }
        }

        // ---- destruction ----

        public static void QueueDestroy(Object obj, float delay)
        {
            if (!Object.Alive(obj)) return;
            DestroyQueue.Add((obj, Time.time + Math.Max(0f, delay)));
        }

        public static void FlushDestroyQueue()
        {
            for (var round = 0; round < 100 && DestroyQueue.Count > 0; round++)
            {
                var due = DestroyQueue.FindAll(e => e.due <= Time.time);
                if (due.Count == 0) break;
                DestroyQueue.RemoveAll(e => e.due <= Time.time);
                foreach (var e in due) DestroyNow(e.obj);
            }
            DestroyQueue.RemoveAll(e => !Object.Alive(e.obj));
        }

        public static void DestroyNow(Object obj) { DestroyNow(obj, false); }

        public static void DestroyNow(Object obj, bool evenAssets)
        {
            if (!Object.Alive(obj) || Dying.Contains(obj)) return;
            if (obj is GameObject go) DestroyObject(go, evenAssets);
            else if (obj is Transform t) Debug.LogError("Can't destroy Transform component of '" + t.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
            else if (obj is Component c)
            {
                if (c.owner != null && c.owner.isAsset && !evenAssets) { AssetError(); return; }
                DestroyComponent(c);
            }
            else
            {
                if (!evenAssets && AssetStore.IsAsset(obj)) { AssetError(); return; }
                obj.destroyed = true;
            }
        }

        private static void AssetError()
        {
            Debug.LogError("Destroying assets is not permitted to avoid data loss. If you really want to remove an asset use DestroyImmediate (theObject, true);");
        }

        private static void DestroyObject(GameObject go, bool evenAssets)
        {
            if (go.isAsset && !evenAssets) { AssetError(); return; }
            var tree = Tree(go, true);
            foreach (var g in tree) Dying.Add(g);
            try
            {
                foreach (var g in tree)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour b && !b.destroyed)
                        {
                            SendDisable(b);
                            CoroutineRunner.Stop(b, x => true);
                            Invoker.Cancel(b, null);
                        }
                foreach (var g in tree)
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour b && !b.destroyed && b.awoken) MessageTable.Call(b, "OnDestroy");
            }
            finally
            {
                foreach (var g in tree)
                {
                    foreach (var c in g.components) c.destroyed = true;
                    g.destroyed = true;
                    Dying.Remove(g);
                }
                go.transform.DetachSilently();
                Objects.RemoveAll(g => g.destroyed);
                Behaviours.RemoveAll(b => b.destroyed);
            }
        }

        private static void DestroyComponent(Component c)
        {
            Dying.Add(c);
            try
            {
                if (c is MonoBehaviour b)
                {
                    SendDisable(b);
                    CoroutineRunner.Stop(b, x => true);
                    Invoker.Cancel(b, null);
                    if (b.awoken) MessageTable.Call(b, "OnDestroy");
                }
            }
            finally
            {
                Dying.Remove(c);
                c.destroyed = true;
                c.owner?.components.Remove(c);
                if (c is MonoBehaviour mb) Behaviours.Remove(mb);
            }
        }

        // ---- levels ----

        public static int SceneCount { get { return Scenes.Count; } }
        public static string SceneName(int index) { return index >= 0 && index < Scenes.Count ? Scenes[index].name : null; }
        private static int SceneIndex(string name) { return Scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase)); }

        public static void RegisterScene(string name, Action build)
        {
            var i = SceneIndex(name);
            if (i >= 0) Scenes[i] = (name, build);
            else Scenes.Add((name, build));
        }

        public static void RequestLevel(string name)
        {
            if (name == null || SceneIndex(name) < 0)
            {
                Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            if (InFrame || loadingLevel > 0) PendingLevel = name;
            else LoadLevel(name);
        }

        public static void LoadLevel(string name)
        {
            var index = SceneIndex(name);
            if (index < 0) throw new ArgumentException("No scene registered under the name '" + name + "'");
            PendingLevel = null;
            loadingLevel++;
            try { Load(index); }
            finally { loadingLevel--; }
            if (loadingLevel == 0 && !InFrame && PendingLevel != null) LoadLevel(PendingLevel);
        }

        private static void Load(int index)
        {
            foreach (var go in Objects.ToArray())
                if (!go.destroyed && !go.isAsset && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            foreach (var e in DestroyQueue.ToArray()) if (!Object.Alive(e.obj)) DestroyQueue.Remove(e);
            Application.loadedLevelName = Scenes[index].name;
            Application.loadedLevel = index;
            Time.LevelLoaded();
            BeginDeferWake();
            try { Scenes[index].build?.Invoke(); }
            catch (Exception e) { Debug.LogException(e, "building scene " + Scenes[index].name); }
            finally { EndDeferWake(); }
            Broadcast("OnLevelWasLoaded", index);
            Engine.RaiseSceneLoaded(Scenes[index].name);
        }

        // ---- reset for tests ----

        public static void Clear()
        {
            foreach (var go in Objects.ToArray()) if (!go.destroyed && go.transform.parent == null) DestroyNow(go, true);
            Objects.Clear();
            Behaviours.Clear();
            DestroyQueue.Clear();
            Dying.Clear();
            PendingWake.Clear();
            PendingPlay.Clear();
            Scenes.Clear();
            PendingLevel = null;
            assetDepth = 0;
            wakeDefer = 0;
            loadingLevel = 0;
        }
    }
}
