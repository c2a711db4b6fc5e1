// Part of the engine stand-in: Time, advanced by a fixed step each frame (Engine.FrameStep).
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// realtimeSinceStartup counts from the first use of Time, not from game start as in Unity.
        /// </summary>
        private static readonly Stopwatch Clock = Stopwatch.StartNew();
        private static float levelLoadTime;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; } = 1f / 30f;
        public static float unscaledDeltaTime { get; private set; } = 1f / 30f;
        public static float smoothDeltaTime { get; private set; } = 1f / 30f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)Clock.Elapsed.TotalSeconds; } }
        public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }

        internal static void Advance(float step)
        {
            frameCount++;
            unscaledDeltaTime = step;
            deltaTime = step * timeScale;
            // smoothDeltaTime is just this frame's deltaTime, unlike Unity, which smooths it over
            // recent frames.
            smoothDeltaTime = deltaTime;
            time += deltaTime;
        }

        internal static void LevelLoaded() { levelLoadTime = time; }

        internal static void Reset(float step)
        {
            time = 0f;
            deltaTime = unscaledDeltaTime = smoothDeltaTime = step;
            frameCount = 0;
            levelLoadTime = 0f;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
