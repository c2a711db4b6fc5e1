// Part of the engine stand-in: the base of every engine object, with Unity's "destroyed is null" rule.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine.Internal;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public class Object
    {
        private static int lastId;
        private int instanceId = Interlocked.Increment(ref lastId);
        private string objectName = "";
        internal bool destroyed;

        public Object() { }

        public virtual string name { get { return objectName; } set { objectName = value ?? ""; } }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() { return instanceId; }
        internal void RenewInstanceId() { instanceId = Interlocked.Increment(ref lastId); }

        internal static bool Alive(Object o) { return (object)o != null && !o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            bool aNull = !Alive(a), bNull = !Alive(b);
            return aNull && bNull;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object exists) { return Alive(exists); }

        public override bool Equals(object other)
        {
            if (other is Object o) return this == o;
            return other == null && destroyed;
        }
        public override int GetHashCode() { return instanceId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { SceneGraph.QueueDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { SceneGraph.DestroyNow(obj); }
        public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (Alive(go)) go.transform.root.gameObject.keepOnLoad = true;
        }

        public static Object Instantiate(Object original) { return Cloner.Instantiate(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Instantiate(original, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Instantiate(original, null, null); }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var o in SceneGraph.FindAll(type)) return o;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object[] FindObjectsOfType(Type type) { return new List<Object>(SceneGraph.FindAll(type)).ToArray(); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (var o in SceneGraph.FindAll(typeof(T))) list.Add((T)o);
            return list.ToArray();
        }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            // Only the constructor runs in this stub, while Unity's CreateInstance also calls the
            // new object's Awake and OnEnable.
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            o.name = "";
            return o;
        }
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
    }
}
