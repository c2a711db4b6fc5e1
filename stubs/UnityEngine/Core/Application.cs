// Part of the engine stand-in: Application (platform, paths, levels, URLs, quitting, log callback) and its enums.
using System;
using System.IO;
using UnityEngine.Internal;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, MetroPlayerX86 = 18, MetroPlayerX64 = 19, MetroPlayerARM = 20
    }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
        Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
        Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
        Ukrainian, Vietnamese, Unknown
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static LogCallback logCallback;

        public static bool isEditor { get { return false; } }
        // A Windows standalone player (a PC to the game's code), unless Engine.Platform names another.
        public static RuntimePlatform platform { get { return Engine.Platform; } }
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
        public static string srcValue { get { return ""; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;

        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
        public static string persistentDataPath
        {
            get
            {
                string dir;
                try
                {
                    dir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(PlayerPrefsStore.Path)), "persistent");
                    Directory.CreateDirectory(dir);
                }
                catch (Exception)
                {
                    dir = Path.Combine(Path.GetTempPath(), "unity-standin-persistent");
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get; internal set; }
        public static int levelCount { get { return SceneGraph.SceneCount; } }
        public static void LoadLevel(string name) { SceneGraph.RequestLevel(name); }
        public static void LoadLevel(int index) { SceneGraph.RequestLevel(SceneGraph.SceneName(index)); }

        public static void OpenURL(string url)
        {
            Engine.LastOpenedUrl = url;
            Console.Out.WriteLine("OpenURL " + url);
            Console.Out.Flush();
        }

        public static void Quit() { Engine.RaiseQuit(); }

        public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
    }
}
