// Part of the engine stand-in (UnityEngine): GUIStyle and GUIStyleState, the look of a GUI control, with text measured approximately.
using System;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Texture2D background { get; set; }
        public Color textColor { get; set; } = Color.black;

        internal GUIStyleState Copy() => new GUIStyleState { background = background, textColor = textColor };
    }

    public class GUIStyle
    {
        internal const int DefaultFontSize = 14;

        public GUIStyle() { }

        public GUIStyle(GUIStyle other)
        {
            if (other == null) return;
            name = other.name;
            normal = other.normal.Copy(); hover = other.hover.Copy(); active = other.active.Copy(); focused = other.focused.Copy();
            onNormal = other.onNormal.Copy(); onHover = other.onHover.Copy(); onActive = other.onActive.Copy(); onFocused = other.onFocused.Copy();
            border = other.border.Copy(); margin = other.margin.Copy(); padding = other.padding.Copy(); overflow = other.overflow.Copy();
            font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle; alignment = other.alignment;
            wordWrap = other.wordWrap; richText = other.richText; imagePosition = other.imagePosition; contentOffset = other.contentOffset;
            fixedWidth = other.fixedWidth; fixedHeight = other.fixedHeight; stretchWidth = other.stretchWidth; stretchHeight = other.stretchHeight;
        }

        public static GUIStyle none => new GUIStyle { name = "none" };

        // A style name stands for the style of that name in the current skin.
        public static implicit operator GUIStyle(string styleName) => GUI.skin.FindStyle(styleName) ?? new GUIStyle { name = styleName };

        public string name { get; set; } = "";
        public GUIStyleState normal { get; set; } = new GUIStyleState();
        public GUIStyleState hover { get; set; } = new GUIStyleState();
        public GUIStyleState active { get; set; } = new GUIStyleState();
        public GUIStyleState focused { get; set; } = new GUIStyleState();
        public GUIStyleState onNormal { get; set; } = new GUIStyleState();
        public GUIStyleState onHover { get; set; } = new GUIStyleState();
        public GUIStyleState onActive { get; set; } = new GUIStyleState();
        public GUIStyleState onFocused { get; set; } = new GUIStyleState();
        public RectOffset border { get; set; } = new RectOffset();
        public RectOffset margin { get; set; } = new RectOffset();
        public RectOffset padding { get; set; } = new RectOffset();
        public RectOffset overflow { get; set; } = new RectOffset();
        public Font font { get; set; }
        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public TextAnchor alignment { get; set; }
        public bool wordWrap { get; set; }
        public bool richText { get; set; } = true;
        public ImagePosition imagePosition { get; set; }
        public Vector2 contentOffset { get; set; }
        public float fixedWidth { get; set; }
        public float fixedHeight { get; set; }
        public bool stretchWidth { get; set; } = true;
        public bool stretchHeight { get; set; }

        private float EffectiveFontSize => fontSize > 0 ? fontSize : DefaultFontSize;
        public float lineHeight => EffectiveFontSize * 1.2f;

        public Vector2 CalcSize(GUIContent content)
        {
            string[] lines = (content?.text ?? "").Split('\n');
            int longest = 0;
            foreach (string line in lines) longest = Math.Max(longest, line.Length);
            // Every character counts as half the font size wide, whatever the font, style or
            // glyph, and rich-text tags count too: "Hello" at the default size 14 gives 5 × 7 = 35
            // plus the horizontal padding, where Unity measures the real glyphs.
            float width = fixedWidth > 0 ? fixedWidth : longest * EffectiveFontSize * 0.5f + padding.horizontal;
            float height = fixedHeight > 0 ? fixedHeight : lines.Length * lineHeight + padding.vertical;
            return new Vector2(width, height);
        }

        public float CalcHeight(GUIContent content, float width)
        {
            if (fixedHeight > 0) return fixedHeight;
            string text = content?.text ?? "";
            int lines = wordWrap ? WrappedLineCount(text, width - padding.horizontal) : text.Split('\n').Length;
            return lines * lineHeight + padding.vertical;
        }

        // Greedy word wrap over character counts; a word longer than a line is broken.
        private int WrappedLineCount(string text, float width)
        {
            // The same half-size character width sets how many characters fit: a width of 70 at
            // size 14 holds 10, and a width under one character still holds 1.
            int capacity = Math.Max(1, (int)(width / (EffectiveFontSize * 0.5f)));
            int count = 0;
            foreach (string paragraph in text.Split('\n'))
            {
                int lineLength = 0;
                count++;
                foreach (string word in paragraph.Split(' '))
                {
                    int length = word.Length;
                    if (lineLength > 0 && lineLength + 1 + length <= capacity) { lineLength += 1 + length; continue; }
                    if (lineLength > 0) count++;
                    while (length > capacity) { count++; length -= capacity; }
                    lineLength = length;
                }
            }
            return count;
        }

        public override string ToString() => $"GUIStyle '{name}'";
    }
}
