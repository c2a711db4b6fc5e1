// Part of the engine stand-in: coroutines and their yield instructions, and Invoke/InvokeRepeating, all on game time.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal float resumeAt;
        internal Coroutine waitFor;
        internal WWW waitWww;
        internal int steppedFrame = -1;
        internal bool done;
        internal Coroutine() { }
    }
}

namespace UnityEngine.Internal
{
    internal static class CoroutineRunner
    {
        private static readonly List<Coroutine> Running = new List<Coroutine>();

        public static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) { Debug.LogError("Coroutine couldn't be started: the routine is null"); return null; }
            var go = owner.owner;
            if (!Object.Alive(owner) || go == null || go.isAsset || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, root = routine, methodName = methodName };
            c.stack.Push(routine);
            Running.Add(c);
            Step(c);
            return c;
        }

        private static void Step(Coroutine c)
        {
            c.steppedFrame = Time.frameCount;
            c.resumeAt = 0f;
            c.waitFor = null;
            c.waitWww = null;
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e, "coroutine " + c.owner.GetType().FullName + "." + (c.methodName ?? Describe(c.root)));
                    c.done = true;
                    return;
                }
                if (c.done) return;
                if (!moved)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                switch (top.Current)
                {
                    case null: return;
                    case WaitForSeconds w: c.resumeAt = Time.time + w.seconds; return;
                    case Coroutine other: if (other.done) continue; c.waitFor = other; return;
                    case IEnumerator nested: c.stack.Push(nested); continue;
                    case WWW www: c.waitWww = www; return;
                    // Any other yielded value, WaitForEndOfFrame and WaitForFixedUpdate among
                    // them, only waits for the next Tick in this stub. Unity instead resumes those
                    // at the end of the current frame or after the next physics step.
                    default: return;
                }
            }
        }

        private static string Describe(IEnumerator e)
        {
            var n = e.GetType().Name;
            var a = n.IndexOf('<'); var b = n.IndexOf('>');
            return a >= 0 && b > a ? n.Substring(a + 1, b - a - 1) : n;
        }

        public static void Tick()
        {
            foreach (var c in Running.ToArray())
            {
                if (c.done) continue;
                var go = c.owner.owner;
                if (!Object.Alive(c.owner) || go == null || !go.activeInHierarchy) { c.done = true; continue; }
                if (c.steppedFrame == Time.frameCount || c.resumeAt > Time.time) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                if (c.waitWww != null && !c.waitWww.isDone) continue;
                Step(c);
            }
            Running.RemoveAll(c => c.done);
        }

        public static void Stop(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (var c in Running) if (ReferenceEquals(c.owner, owner) && which(c)) c.done = true;
        }

        public static void Clear() { foreach (var c in Running) c.done = true; Running.Clear(); }
    }

    internal static class Invoker
    {
        private sealed class Entry { public MonoBehaviour owner; public string name; public float due, rate; public bool cancelled; }
        private static readonly List<Entry> Entries = new List<Entry>();

        public static void Add(MonoBehaviour owner, string name, float delay, float rate)
        {
            Entries.Add(new Entry { owner = owner, name = name, due = Time.time + Math.Max(0f, delay), rate = rate });
        }

        public static void Cancel(MonoBehaviour owner, string name)
        {
            foreach (var e in Entries) if (ReferenceEquals(e.owner, owner) && (name == null || e.name == name)) e.cancelled = true;
        }

        public static bool IsInvoking(MonoBehaviour owner, string name)
        {
            foreach (var e in Entries) if (!e.cancelled && ReferenceEquals(e.owner, owner) && (name == null || e.name == name)) return true;
            return false;
        }

        public static void Tick()
        {
            foreach (var e in Entries.ToArray())
            {
                if (e.cancelled) continue;
                if (!Object.Alive(e.owner)) { e.cancelled = true; continue; }
                if (e.due > Time.time || !e.owner.owner.activeInHierarchy) continue;
                if (e.rate < 0f) e.cancelled = true;
                else e.due = e.rate > 0f ? e.due + e.rate : Time.time;
                if (!MessageTable.Call(e.owner, e.name))
                    Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
            }
            Entries.RemoveAll(e => e.cancelled);
        }

        public static void Clear() { Entries.Clear(); }
    }
}
