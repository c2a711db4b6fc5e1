// Part of the engine stand-in: Debug, which writes log lines to standard error and to the registered log callback.
using System;
using UnityEngine.Internal;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        private static readonly object Gate = new object();
        [ThreadStatic] private static bool inCallback;

        public static void Log(object message) { Write(LogType.Log, Text(message), ""); }
        /// <summary>
        /// The context object is dropped here and in the overloads below, while Unity uses it to
        /// tie the console entry to that object.
        /// </summary>
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Write(LogType.Warning, Text(message), ""); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Write(LogType.Error, Text(message), ""); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { LogException(exception, (string)null); }
        public static void LogException(Exception exception, Object context) { LogException(exception, context == null ? null : context.name); }

        // Used by the engine for an exception thrown out of a script's message: "where" names the type and method.
        internal static void LogException(Exception exception, string where)
        {
            if (exception == null) { LogError("Null exception"); return; }
            var text = exception.GetType().Name + ": " + exception.Message;
            var shown = where == null ? exception.ToString() : exception + Environment.NewLine + "  (in " + where + ")";
            Write(LogType.Exception, text, exception.StackTrace ?? "", shown);
        }

        /// <summary>
        /// These draw nothing in this stub, unlike Unity, which draws the lines in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }

        private static string Text(object message) { return message == null ? "Null" : message.ToString() ?? "Null"; }

        private static void Write(LogType type, string condition, string stackTrace, string shown = null)
        {
            var prefix = type == LogType.Log ? "" : type + ": ";
            lock (Gate) Console.Error.WriteLine(prefix + (shown ?? condition));
            Engine.RaiseLog(condition, stackTrace, type);
            var callback = Application.logCallback;
            if (callback == null || inCallback) return;
            inCallback = true;
            try { callback(condition, stackTrace, type); }
            catch (Exception e) { lock (Gate) Console.Error.WriteLine("Exception in log callback: " + e); }
            finally { inCallback = false; }
        }
    }
}
