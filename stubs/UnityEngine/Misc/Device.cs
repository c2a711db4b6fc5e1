// Part of the engine stand-in: facts about the device, handheld features and the Java bridge of Android, which answers nothing.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
    public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

    public static class SystemInfo
    {
        private static string id;

        // Stable per machine, user and PlayerPrefs file (a Player with its own file is another device):
        // a hash of the three.
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id != null) return id;
                var hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName + "/" + Internal.PlayerPrefsStore.Path));
                return id = Convert.ToHexString(hash).ToLowerInvariant();
            }
        }

        /// <summary>
        /// Fixed values here: deviceModel, a zero graphicsMemorySize and a false
        /// supportsImageEffects, where Unity reports the hardware.
        /// </summary>
        public static string deviceModel { get { return "Console stand-in"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static bool supportsImageEffects { get { return false; } }
    }

    public static class Handheld
    {
        /// <summary>
        /// Plays nothing and returns true; Vibrate does nothing.
        /// </summary>
        public static bool PlayFullScreenMovie(string path) { return true; }
        public static bool PlayFullScreenMovie(string path, Color bgColor) { return true; }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return true; }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { return true; }
        public static void Vibrate() { }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// No Java object is made and every call returns default(T) or nothing; Unity calls into
        /// Java on Android.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
