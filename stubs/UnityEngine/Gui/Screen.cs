// Part of the engine stand-in (UnityEngine): Screen, a fixed 960 x 640 landscape display.
namespace UnityEngine
{
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = LandscapeLeft }

    public static class Screen
    {
        /// <summary>
        /// These sizes are fixed here, while Unity's follow the real display.
        /// </summary>
        public static int width => 960;
        public static int height => 640;
        public static float dpi => 160f;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; } = -2;
        public static bool showCursor { get; set; } = true;
        public static bool lockCursor { get; set; }
    }
}
