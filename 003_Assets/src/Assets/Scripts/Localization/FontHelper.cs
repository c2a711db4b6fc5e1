namespace Assets.Scripts.Localization
{
    using UnityEngine;

    /// <summary>
    /// Sets the font of the current GUI skin for a size of the 960 x 640 layout. The game has bitmap
    /// fonts of fixed sizes, so the one nearest to the scaled size is taken; Chinese, Korean and
    /// Japanese use the Arial Unicode set.
    /// </summary>
    public static class FontHelper
    {
        private static readonly int[] GostSizes = { 8, 12, 15, 18, 20, 24, 30, 36, 40, 48, 58, 72, 108, 144 };

        private static readonly int[] ArialUnicodeSizes = { 8, 15, 18, 24, 30, 36, 48, 72 };

        private static FontSize currentFontSize = FontSize.Normal;

        private static float currentFontSizeInPt = GetPointSize(FontSize.Normal);

        public static FontSize CurrentFontSize
        {
            get { return currentFontSize; }
        }

        /// <summary>
        /// The size of the font in use, in screen points.
        /// </summary>
        public static float CurrentFontSizeInPt
        {
            get { return currentFontSizeInPt; }
        }

        public static void SetFontSize(FontSize fontSize)
        {
            currentFontSize = fontSize;

            bool isUnicode = Profile.ProfileData.Language == Language.Chinese
                || Profile.ProfileData.Language == Language.Korean
                || Profile.ProfileData.Language == Language.Japanese;
            int size = GetNearestSize(isUnicode ? ArialUnicodeSizes : GostSizes, GetPointSize(fontSize) * DeviceMultipliers.SizeMultiplier);
            string path = (isUnicode ? "GUI/Fonts/ArialUnicode" : "GUI/Fonts/Gost") + size;

            Font font = CommonGameObject.Instance != null ? CommonGameObject.Instance.GameFonts[path] : null;
            if (font == null)
            {
                font = (Font)Resources.Load(path, typeof(Font));
            }

            GUI.skin.font = font;
            GUI.skin.label.fontStyle = fontSize == FontSize.NormalBold ? FontStyle.Bold : FontStyle.Normal;
            currentFontSizeInPt = size;
        }

        private static int GetPointSize(FontSize fontSize)
        {
            switch (fontSize)
            {
                case FontSize.Pt18:
                    return 18;
                case FontSize.Pt20:
                    return 20;
                case FontSize.Pt24:
                    return 24;
                case FontSize.Pt28:
                    return 28;
                case FontSize.Pt30:
                    return 30;
                case FontSize.Pt36:
                    return 36;
                case FontSize.Pt72:
                    return 72;
                default:
                    // Normal, NormalBold and Pt25: the size of running text.
                    return 25;
            }
        }

        private static int GetNearestSize(int[] sizes, float size)
        {
            int result = sizes[0];
            foreach (int candidate in sizes)
            {
                if (Mathf.Abs(candidate - size) < Mathf.Abs(result - size))
                {
                    result = candidate;
                }
            }

            return result;
        }
    }
}
