// Part of the engine stand-in (UnityEngine): GUISkin, a named set of GUI styles; a new skin holds the default styles.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUISkin : ScriptableObject
    {
        public GUISkin()
        {
            // These default styles carry no background texture or font, unlike the built-in skin
            // of Unity, so controls drawn with them record no texture.
            box = Make("box", true, 6, 6, 3, 3);
            button = Make("button", false, 6, 6, 3, 3);
            toggle = Make("toggle", false, 14, 0, 3, 3);
            label = Make("label", true, 2, 2, 1, 2);
            textField = Make("textfield", false, 3, 3, 3, 3);
            textArea = Make("textarea", true, 3, 3, 3, 3);
            window = Make("window", true, 8, 8, 18, 8);
            scrollView = Make("scrollview", false, 0, 0, 0, 0);
            button.alignment = box.alignment = TextAnchor.MiddleCenter;
            window.alignment = TextAnchor.UpperCenter;
        }

        private static GUIStyle Make(string name, bool wordWrap, int left, int right, int top, int bottom) =>
            new GUIStyle { name = name, wordWrap = wordWrap, padding = new RectOffset(left, right, top, bottom), normal = { textColor = Color.white } };

        public Font font { get; set; }
        public GUIStyle box { get; set; }
        public GUIStyle button { get; set; }
        public GUIStyle toggle { get; set; }
        public GUIStyle label { get; set; }
        public GUIStyle textField { get; set; }
        public GUIStyle textArea { get; set; }
        public GUIStyle window { get; set; }
        public GUIStyle scrollView { get; set; }
        public GUIStyle[] customStyles { get; set; } = new GUIStyle[0];

        private IEnumerable<GUIStyle> Styles()
        {
            yield return box; yield return button; yield return toggle; yield return label;
            yield return textField; yield return textArea; yield return window; yield return scrollView;
            foreach (GUIStyle style in customStyles ?? new GUIStyle[0]) yield return style;
        }

        public GUIStyle FindStyle(string styleName)
        {
            foreach (GUIStyle style in Styles())
                if (style != null && string.Equals(style.name, styleName, System.StringComparison.OrdinalIgnoreCase)) return style;
            return null;
        }

        public GUIStyle GetStyle(string styleName)
        {
            GUIStyle style = FindStyle(styleName);
            if (style == null) Debug.LogWarning("Unable to find style '" + styleName + "' in skin '" + name + "'");
            return style ?? GUIStyle.none;
        }
    }
}
