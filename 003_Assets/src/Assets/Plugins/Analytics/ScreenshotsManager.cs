using Assets.Resources.Objects.Helicopters.Scripts.Behaviours;

namespace Assets.Plugins.Analytics
{
    /// <summary>
    /// The screenshot being taken of the menus; the hangar leaves extra room around its panels
    /// while one is.
    /// </summary>
    public static class ScreenshotsManager
    {
        public static ScreenshotsType CurrentScreenshotType { get; set; }

        public static bool IsTakingScreenshot
        {
            get { return CurrentScreenshotType != ScreenshotsType.None; }
        }
    }
}
