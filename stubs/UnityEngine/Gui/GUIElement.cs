// Part of the engine stand-in (UnityEngine): GUIElement, GUITexture and GUIText, screen-space images and texts placed by their transform.
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
    public class GUIElement : Behaviour
    {
        private static readonly List<GUIElement> elements = new List<GUIElement>();

        public GUIElement() { elements.Add(this); }

        // Screen pixels with the origin at the bottom left, as Input gives positions.
        internal virtual Rect PixelRect() => new Rect(0f, 0f, 0f, 0f);

        public bool HitTest(Vector3 screenPosition)
        {
            Rect r = PixelRect();
            return screenPosition.x >= r.x && screenPosition.x < r.x + r.width && screenPosition.y >= r.y && screenPosition.y < r.y + r.height;
        }

        /// <summary>
        /// The camera is ignored and the rect is always taken over the whole screen, while Unity
        /// measures the element in that camera's pixel rect.
        /// </summary>
        public bool HitTest(Vector3 screenPosition, Camera camera) => HitTest(screenPosition);

        public Rect GetScreenRect() => PixelRect();

        internal virtual RecordedControl Describe() => null;

        internal static void RecordVisible(List<RecordedControl> into)
        {
            elements.RemoveAll(e => e == null);
            foreach (GUIElement element in elements)
            {
                GameObject go = element.gameObject;
                if (!element.enabled || go == null || go.isAsset || !go.activeInHierarchy) continue;
                RecordedControl control = element.Describe();
                if (control == null) continue;
                Rect r = element.PixelRect();
                control.Rect = new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height);
                if (r.width > 0f && r.height > 0f) into.Add(control);
            }
        }
    }

    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }

        // The scaled part is centred on the position; the inset moves and grows it in pixels.
        internal override Rect PixelRect()
        {
            Vector3 p = transform.position, s = transform.localScale;
            float w = s.x * Screen.width, h = s.y * Screen.height;
            Rect inset = pixelInset;
            return new Rect(p.x * Screen.width - w / 2f + inset.x, p.y * Screen.height - h / 2f + inset.y, w + inset.width, h + inset.height);
        }

        internal override RecordedControl Describe() =>
            texture == null ? null : new RecordedControl { Kind = "GUITexture", Texture = texture.name };
    }

    public class GUIText : GUIElement
    {
        private Material materialValue;

        public string text { get; set; } = "";
        public Font font { get; set; }
        public int fontSize { get; set; }
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public Color color { get; set; } = Color.white;
        public Vector2 pixelOffset { get; set; }

        public Material material
        {
            get => materialValue ?? (materialValue = font != null ? font.material : new Material());
            set => materialValue = value;
        }

        // Sized by the approximate text measure; the anchor says which point of the text sits at the position.
        internal override Rect PixelRect()
        {
            Vector2 size = new GUIStyle { fontSize = fontSize }.CalcSize(new GUIContent(text));
            Vector3 p = transform.position;
            float x = p.x * Screen.width + pixelOffset.x, y = p.y * Screen.height + pixelOffset.y;
            int column = (int)anchor % 3, row = (int)anchor / 3;
            return new Rect(x - column * size.x / 2f, y - size.y + row * size.y / 2f, size.x, size.y);
        }

        internal override RecordedControl Describe() =>
            string.IsNullOrEmpty(text) ? null : new RecordedControl { Kind = "GUIText", Text = text };
    }
}
