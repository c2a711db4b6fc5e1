/*
 * Picks a font resource path from the profile's language and the screen's longer side. Each
 * property lists four Gost paths and four ArialUnicode paths. Chinese, Korean and Japanese take
 * the ArialUnicode set and every other language the Gost set, after which SwitchFonts chooses one
 * of the four by resolution. Nothing is cached, so each read reflects the current language and
 * screen size.
 */
using Assets.Scripts.Localization;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    public class Font
    {
        // NEW 8 - 12 - 15 - 30
        public static string Gost16
        {
            get
            {
                // Chinese, Korean and Japanese fall through to one shared case; in that set the
                // two smallest screen classes both get size 8.
                switch (Profile.ProfileData.Language)
                {
                    case Language.Chinese:
                    case Language.Korean:
                    case Language.Japanese:
                        return SwitchFonts(
                            "GUI/Fonts/ArialUnicode8",
                            "GUI/Fonts/ArialUnicode8",
                            "GUI/Fonts/ArialUnicode15",
                            "GUI/Fonts/ArialUnicode30");

                    default:
                        return SwitchFonts(
                            "GUI/Fonts/Gost8",
                            "GUI/Fonts/Gost12",
                            "GUI/Fonts/Gost15",
                            "GUI/Fonts/Gost30");
                }
            }
        }

        // NEW 12 - 18 - 24 - 48
        public static string Gost24
        {
            get
            {
                // Same language split as Gost16 with larger sizes; under these three languages the
                // smallest screens get size 8 instead of 12.
                switch (Profile.ProfileData.Language)
                {
                    case Language.Chinese:
                    case Language.Korean:
                    case Language.Japanese:
                        return SwitchFonts(
                            "GUI/Fonts/ArialUnicode8",
                            "GUI/Fonts/ArialUnicode18",
                            "GUI/Fonts/ArialUnicode24",
                            "GUI/Fonts/ArialUnicode48");

                    default:
                        return SwitchFonts(
                            "GUI/Fonts/Gost12",
                            "GUI/Fonts/Gost18",
                            "GUI/Fonts/Gost24",
                            "GUI/Fonts/Gost48");
                }
            }
        }

        // NEW 18 - 30 - 36 - 72
        public static string Gost36
        {
            get
            {
                // Both families use the same four sizes here: 18, 30, 36 and 72.
                switch (Profile.ProfileData.Language)
                {
                    case Language.Chinese:
                    case Language.Korean:
                    case Language.Japanese:
                        return SwitchFonts(
                            "GUI/Fonts/ArialUnicode18",
                            "GUI/Fonts/ArialUnicode30",
                            "GUI/Fonts/ArialUnicode36",
                            "GUI/Fonts/ArialUnicode72");

                    default:
                        return SwitchFonts(
                            "GUI/Fonts/Gost18",
                            "GUI/Fonts/Gost30",
                            "GUI/Fonts/Gost36",
                            "GUI/Fonts/Gost72");
                }
            }
        }

        // NEW 24 - 36 - 48 - 72   
        public static string Gost48
        {
            get
            {
                // Both families reach 72 at the largest screens, the same top size as Gost36.
                switch (Profile.ProfileData.Language)
                {
                    case Language.Chinese:
                    case Language.Korean:
                    case Language.Japanese:
                        return SwitchFonts(
                            "GUI/Fonts/ArialUnicode24",
                            "GUI/Fonts/ArialUnicode36",
                            "GUI/Fonts/ArialUnicode48",
                            "GUI/Fonts/ArialUnicode72");

                    default:
                        return SwitchFonts(
                            "GUI/Fonts/Gost24",
                            "GUI/Fonts/Gost36",
                            "GUI/Fonts/Gost48",
                            "GUI/Fonts/Gost72");
                }
            }
        }

        /// <summary>
        /// Compares the longer screen side, so portrait and landscape give the same result. The
        /// limits are 480 inclusive, then below 1024, then below 2048. For example, 960 by 640
        /// gives pathBelow1024, while both 1136 by 640 and 1024 by 768 give pathBelow2048, since
        /// 1024 is not below 1024.
        /// </summary>
        private static string SwitchFonts(string pathUpTo480, string pathBelow1024, string pathBelow2048, string pathFrom2048)
        {
            var screenSize = Mathf.Max(Screen.width, Screen.height);
            if (screenSize <= 480) // iPhone 480 x 320
                return pathUpTo480;
            if (screenSize < 1024)
                return pathBelow1024;
            if (screenSize < 2048)
                return pathBelow2048;
            return pathFrom2048; // iPad3 2048 x 1536
        }
    }
}
