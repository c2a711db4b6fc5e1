// Part of the engine stand-in: UnityEngine.Internal.Engine, the API through which the player program and tests run frames and scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine.Internal
{
    public static class Engine
    {
        public static float FrameStep { get; set; } = 1f / 30f;
        public static string LastOpenedUrl { get; set; }
        public static bool IsQuitRequested { get; private set; }
        // The device the engine runs as: the setting UNITY_PLATFORM (a RuntimePlatform name such as Android), else WindowsPlayer.
        public static RuntimePlatform Platform { get; set; } =
            Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM"), out RuntimePlatform given) ? given : RuntimePlatform.WindowsPlayer;

        public static event Action QuitRequested;
        public static event Action<string> SceneLoaded;
        // Every Debug line (condition, stack trace, type), whatever log callback the game has registered.
        public static event Action<string, string, LogType> LogMessage;

        public static IEnumerable<GameObject> SceneObjects { get { return SceneGraph.LiveObjects; } }

        public static void RegisterScene(string name, Action build) { SceneGraph.RegisterScene(name, build); }
        public static void LoadScene(string name) { SceneGraph.LoadLevel(name); }
        public static void RegisterPrefab(string path, Func<GameObject> build) { AssetStore.Register(path, build); }
        // A builder for every path that the resolver answers (it answers null for paths it does not build).
        public static void RegisterPrefabs(Func<string, Func<GameObject>> resolver) { AssetStore.Register(resolver); }
        // The project's settings, given as the scenes are: an Input Manager axis (-1, 0 or 1 from its held keys), a user
        // layer's name, and a folder whose loads of no type give that type.
        public static void RegisterAxis(string name, KeyCode negative, KeyCode positive, KeyCode altNegative = KeyCode.None, KeyCode altPositive = KeyCode.None) { Input.axes[name] = new[] { negative, altNegative, positive, altPositive }; }
        public static void RegisterLayer(int layer, string name) { LayerMask.names[layer] = name; }
        public static void RegisterAssetFolder(string folder, Type type) { AssetStore.Folders[folder] = type; }

        public static void Frame()
        {
            if (SceneGraph.InFrame) throw new InvalidOperationException("Engine.Frame called from inside a frame");
            SceneGraph.InFrame = true;
            try
            {
                WWW.WaitForAnswers(FrameStep);
                PlayerInput.BeginFrame();
                Time.Advance(FrameStep);
                SceneGraph.StartPass();
                SceneGraph.Pass("FixedUpdate");
                Contacts.Step();
                SceneGraph.Pass("Update");
                Invoker.Tick();
                CoroutineRunner.Tick();
                SceneGraph.Pass("LateUpdate");
                foreach (Event e in GuiFrame.BeginFrame())
                {
                    GuiFrame.BeginPass(e);
                    SceneGraph.Pass("OnGUI");
                }
                GuiFrame.EndFrame();
                PlayerInput.EndFrame();
                SceneGraph.FlushDestroyQueue();
                PlayerPrefsStore.FlushIfDirty();
            }
            finally { SceneGraph.InFrame = false; }
            var level = SceneGraph.PendingLevel;
            if (level != null) SceneGraph.LoadLevel(level);
        }

        // For the end of a run: OnApplicationQuit to every running script, then every object destroyed and the prefs saved.
        public static void Shutdown()
        {
            SceneGraph.Pass("OnApplicationQuit");
            foreach (var go in new List<GameObject>(SceneGraph.LiveObjects)) if (go.transform.parent == null) SceneGraph.DestroyNow(go);
            PlayerPrefsStore.FlushIfDirty();
        }

        public static void Reset()
        {
            SceneGraph.Clear();
            AssetStore.Clear();
            CoroutineRunner.Clear();
            Invoker.Clear();
            Contacts.Clear();
            FrameStep = 1f / 30f;
            Time.Reset(FrameStep);
            Application.loadedLevelName = "";
            Application.loadedLevel = 0;
            Application.logCallback = null;
            LastOpenedUrl = null;
            IsQuitRequested = false;
        }

        internal static void RaiseQuit()
        {
            IsQuitRequested = true;
            QuitRequested?.Invoke();
        }

        internal static void RaiseSceneLoaded(string name) { SceneLoaded?.Invoke(name); }
        internal static void RaiseLog(string condition, string stackTrace, LogType type) { LogMessage?.Invoke(condition, stackTrace, type); }
    }
}
