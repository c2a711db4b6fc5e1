// Part of the engine stand-in: finds a script's message methods (Awake, Update, ...) by name through reflection, cached per type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Internal
{
    internal static class MessageTable
    {
        private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly Dictionary<(Type, string), Func<MonoBehaviour, object>> Plain = new Dictionary<(Type, string), Func<MonoBehaviour, object>>();
        private static readonly Dictionary<(Type, string), MethodInfo[]> WithArgument = new Dictionary<(Type, string), MethodInfo[]>();
        private static readonly object Gate = new object();

        // The parameterless instance method of that name declared nearest to the script's own class, compiled to a call.
        public static Func<MonoBehaviour, object> Get(Type type, string name)
        {
            lock (Gate)
            {
                if (Plain.TryGetValue((type, name), out var f)) return f;
                MethodInfo m = null;
                for (var t = type; m == null && t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                {
                    m = t.GetMethod(name, Declared, null, Type.EmptyTypes, null);
                    if (m != null && m.IsGenericMethodDefinition) m = null;
                }
                Plain[(type, name)] = f = m == null ? null : Compile(m);
                return f;
            }
        }

        private static Func<MonoBehaviour, object> Compile(MethodInfo m)
        {
            try
            {
                var p = Expression.Parameter(typeof(MonoBehaviour), "b");
                var call = Expression.Call(Expression.Convert(p, m.DeclaringType), m);
                Expression body = m.ReturnType == typeof(void) ? Expression.Block(call, Expression.Constant(null)) : Expression.Convert(call, typeof(object));
                return Expression.Lambda<Func<MonoBehaviour, object>>(body, p).Compile();
            }
            catch (Exception)
            {
                return b => Invoke(m, b, null);
            }
        }

        private static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // Calls a parameterless message; an exception is logged (as Unity does) and does not escape. False when there is no such method.
        public static bool Call(MonoBehaviour b, string name)
        {
            var f = Get(b.GetType(), name);
            if (f == null) return false;
            Run(b, name, f);
            return true;
        }

        internal static void Run(MonoBehaviour b, string name, Func<MonoBehaviour, object> f)
        {
            try
            {
                if (f(b) is IEnumerator routine) CoroutineRunner.Start(b, routine, name);
            }
            catch (Exception e) { Debug.LogException(e, b.GetType().FullName + "." + name); }
        }

        private static MethodInfo[] Candidates(Type type, string name)
        {
            lock (Gate)
            {
                if (WithArgument.TryGetValue((type, name), out var found)) return found;
                var list = new List<MethodInfo>();
                var seen = new HashSet<string>();
                for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                    foreach (var m in t.GetMethods(Declared))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
                        var sig = m.GetParameters().Length == 0 ? "" : m.GetParameters()[0].ParameterType.FullName;
                        if (seen.Add(sig)) list.Add(m);
                    }
                return WithArgument[(type, name)] = list.ToArray();
            }
        }

        private static MethodInfo Pick(MethodInfo[] candidates, object value)
        {
            foreach (var m in candidates)
            {
                var ps = m.GetParameters();
                if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType || Nullable.GetUnderlyingType(ps[0].ParameterType) != null : ps[0].ParameterType.IsInstanceOfType(value)))
                    return m;
            }
            foreach (var m in candidates) if (m.GetParameters().Length == 0) return m;
            return null;
        }

        // Sends a message, with an optional argument, to one script. False when the script has no method that takes it.
        public static bool SendTo(MonoBehaviour b, string name, object value)
        {
            var m = Pick(Candidates(b.GetType(), name), value);
            if (m == null) return false;
            try
            {
                var r = Invoke(m, b, m.GetParameters().Length == 0 ? null : new[] { value });
                if (r is IEnumerator routine) CoroutineRunner.Start(b, routine, name);
            }
            catch (Exception e) { Debug.LogException(e, b.GetType().FullName + "." + name); }
            return true;
        }

        // GameObject.SendMessage: every script on an active object that has the method gets it, disabled ones too.
        public static bool Send(GameObject go, string name, object value)
        {
            if (!Object.Alive(go) || !go.activeInHierarchy) return false;
            var any = false;
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour b && Object.Alive(b)) any |= SendTo(b, name, value);
            return any;
        }

        public static IEnumerator CallForEnumerator(MonoBehaviour b, string name, object value)
        {
            foreach (var m in Candidates(b.GetType(), name))
            {
                if (!typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) continue;
                var ps = m.GetParameters();
                if (ps.Length == 1 && value != null && !ps[0].ParameterType.IsInstanceOfType(value)) continue;
                return (IEnumerator)Invoke(m, b, ps.Length == 0 ? null : new[] { value });
            }
            Debug.LogError("Coroutine '" + name + "' couldn't be started!");
            return null;
        }

        public static void Clear() { lock (Gate) { Plain.Clear(); WithArgument.Clear(); } }
    }
}
