// Part of the engine stand-in (UnityEngine): GUI, immediate-mode controls that draw nothing but are recorded, take clicks and typed text.
using System;
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
    public class GUI
    {
        // A group or scroll view: where its local origin lies (before GUI.matrix) and its visible screen area.
        private struct Clip
        {
            public Vector2 Offset;
            public Rect Visible;
        }

        private static readonly List<Clip> clips = new List<Clip>();
        private static readonly Dictionary<string, int> controlNames = new Dictionary<string, int>();
        private static GUISkin currentSkin;
        private static GUISkin defaultSkin;
        private static int lastControlId;
        private static string nextControlName;
        private static string pendingFocusName;
        // The id of the text field that has the keyboard, 0 for none; ids count the controls of an event in drawing order.
        internal static int keyboardControl;

        protected GUI() { }

        public static GUISkin skin
        {
            get => currentSkin ?? (currentSkin = DefaultSkin);
            set => currentSkin = value ?? DefaultSkin;
        }

        private static GUISkin DefaultSkin => defaultSkin ?? (defaultSkin = new GUISkin { name = "GameSkin" });

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        /// <summary>
        /// The depth is only stored and reset: it changes neither the drawing nor the input order
        /// here, unlike Unity, where OnGUI scripts with a lower depth draw on top and get input
        /// first.
        /// </summary>
        public static int depth { get; set; }

        internal static void ResetPass(bool newEvent)
        {
            matrix = Matrix4x4.identity;
            color = backgroundColor = contentColor = Color.white;
            enabled = true;
            depth = 0;
            clips.Clear();
            currentSkin = null;
            nextControlName = null;
            if (newEvent)
            {
                lastControlId = 0;
                controlNames.Clear();
            }
        }

        internal static void ResetAll()
        {
            ResetPass(true);
            keyboardControl = 0;
            pendingFocusName = null;
        }

        public static void Label(Rect position, string text, GUIStyle style) => Record("Label", ToScreen(position), text, Background(style));

        public static void Label(Rect position, GUIContent content, GUIStyle style) =>
            Record("Label", ToScreen(position), content?.text, content?.image != null ? content.image : Background(style));

        public static void DrawTexture(Rect position, Texture image) => DrawTexture(position, image, ScaleMode.StretchToFill);

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            if (image == null) return;
            if (scaleMode == ScaleMode.ScaleToFit && image.width > 0 && image.height > 0 && position.width > 0 && position.height > 0)
            {
                float aspect = (float)image.width / image.height;
                if (aspect > position.width / position.height)
                {
                    float height = position.width / aspect;
                    position = new Rect(position.x, position.y + (position.height - height) / 2f, position.width, height);
                }
                else
                {
                    float width = position.height * aspect;
                    position = new Rect(position.x + (position.width - width) / 2f, position.y, width, position.height);
                }
            }
            Record("DrawTexture", ToScreen(position), null, image);
        }

        public static bool Button(Rect position, string text) => Button(position, text, skin.button);

        // Takes the click on the MouseUp pass; the MouseDown and MouseUp events that fall inside are used up.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            NextControlId();
            Rect rect = ToScreen(position);
            bool clicked = false;
            Event e = Event.current;
            if (e != null && enabled && (e.type == EventType.MouseDown || e.type == EventType.MouseUp) && IsHit(rect))
            {
                // Any MouseUp inside the button counts as a click here, even when the press began
                // elsewhere; Unity's button fires only when it also took the MouseDown and the
                // mouse is released over it.
                clicked = e.type == EventType.MouseUp;
                e.Use();
            }
            Record("Button", rect, text, Background(style));
            return clicked;
        }

        public static string TextField(Rect position, string text, GUIStyle style) => EditText("TextField", position, text, -1, '\0', style);

        public static string TextField(Rect position, string text, int maxLength, GUIStyle style) =>
            EditText("TextField", position, text, maxLength, '\0', style);

        public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) =>
            EditText("PasswordField", position, password, maxLength, maskChar, style);

        // A click inside focuses the field; while focused it takes the typed text, printable keys and Backspace.
        private static string EditText(string kind, Rect position, string text, int maxLength, char mask, GUIStyle style)
        {
            int id = NextControlId();
            text = text ?? "";
            Rect rect = ToScreen(position);
            Event e = Event.current;
            if (e != null && enabled)
            {
                if ((e.type == EventType.MouseDown || e.type == EventType.MouseUp) && IsHit(rect))
                {
                    if (e.type == EventType.MouseDown) keyboardControl = id;
                    e.Use();
                }
                else if (e.type == EventType.KeyDown && keyboardControl == id)
                {
                    string edited = null;
                    // Typed text, Backspace and printable characters all act on the end of the
                    // text: there is no cursor or selection, and Delete or arrow keys do nothing,
                    // unlike the text editing of Unity's fields.
                    if (e.typedText != null) edited = text + e.typedText;
                    else if (e.keyCode == KeyCode.Backspace) edited = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
                    else if (e.character >= ' ') edited = text + e.character;
                    if (edited != null)
                    {
                        text = maxLength >= 0 && edited.Length > maxLength ? edited.Substring(0, maxLength) : edited;
                        e.Use();
                    }
                }
            }
            Record(kind, rect, mask != '\0' ? new string(mask, text.Length) : text, Background(style));
            return text;
        }

        public static void SetNextControlName(string name) => nextControlName = name;

        public static void FocusControl(string name)
        {
            if (name != null && controlNames.TryGetValue(name, out int id))
            {
                keyboardControl = id;
                pendingFocusName = null;
            }
            else
            {
                // Not drawn yet: the control of that name takes the focus when it is drawn.
                keyboardControl = 0;
                pendingFocusName = string.IsNullOrEmpty(name) ? null : name;
            }
        }

        public static void BeginGroup(Rect position) => PushClip(position, Vector2.zero);

        public static void EndGroup() => PopClip();

        // The view's content is drawn in viewRect coordinates, moved by the scroll position, and seen through position.
        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            // The scroll position is only clamped here: no scrollbars are drawn or take space, and
            // scroll-wheel events never move the view, while Unity adds scrollbars when viewRect
            // is larger than position and scrolls on the wheel.
            scrollPosition.x = Math.Max(0f, Math.Min(scrollPosition.x, viewRect.width - position.width));
            scrollPosition.y = Math.Max(0f, Math.Min(scrollPosition.y, viewRect.height - position.height));
            PushClip(position, new Vector2(-scrollPosition.x - viewRect.x, -scrollPosition.y - viewRect.y));
            return scrollPosition;
        }

        public static void EndScrollView() => PopClip();

        private static Clip Top =>
            clips.Count > 0 ? clips[clips.Count - 1] : new Clip { Offset = Vector2.zero, Visible = new Rect(0f, 0f, Screen.width, Screen.height) };

        private static void PushClip(Rect position, Vector2 contentOffset)
        {
            Clip top = Top;
            clips.Add(new Clip
            {
                Offset = new Vector2(top.Offset.x + position.x + contentOffset.x, top.Offset.y + position.y + contentOffset.y),
                Visible = Intersect(top.Visible, ToScreen(position))
            });
        }

        private static void PopClip()
        {
            if (clips.Count > 0) clips.RemoveAt(clips.Count - 1);
        }

        private static int NextControlId()
        {
            int id = ++lastControlId;
            if (nextControlName != null)
            {
                controlNames[nextControlName] = id;
                if (nextControlName == pendingFocusName)
                {
                    keyboardControl = id;
                    pendingFocusName = null;
                }
                nextControlName = null;
            }
            return id;
        }

        internal static Vector2 LocalToScreen(Vector2 point)
        {
            Vector2 offset = Top.Offset;
            Vector3 p = matrix.MultiplyPoint3x4(new Vector3(point.x + offset.x, point.y + offset.y, 0f));
            return new Vector2(p.x, p.y);
        }

        internal static Vector2 ScreenToLocal(Vector2 point)
        {
            Vector2 offset = Top.Offset;
            Vector3 p = matrix.inverse.MultiplyPoint3x4(new Vector3(point.x, point.y, 0f));
            return new Vector2(p.x - offset.x, p.y - offset.y);
        }

        // The screen bounds of a local rect, through the open groups and GUI.matrix.
        private static Rect ToScreen(Rect r)
        {
            Vector2 a = LocalToScreen(new Vector2(r.x, r.y)), b = LocalToScreen(new Vector2(r.x + r.width, r.y));
            Vector2 c = LocalToScreen(new Vector2(r.x, r.y + r.height)), d = LocalToScreen(new Vector2(r.x + r.width, r.y + r.height));
            float xMin = Math.Min(Math.Min(a.x, b.x), Math.Min(c.x, d.x)), xMax = Math.Max(Math.Max(a.x, b.x), Math.Max(c.x, d.x));
            float yMin = Math.Min(Math.Min(a.y, b.y), Math.Min(c.y, d.y)), yMax = Math.Max(Math.Max(a.y, b.y), Math.Max(c.y, d.y));
            return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
        }

        private static Rect Intersect(Rect a, Rect b)
        {
            float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
            float xMax = Math.Min(a.x + a.width, b.x + b.width), yMax = Math.Min(a.y + a.height, b.y + b.height);
            return new Rect(x, y, Math.Max(0f, xMax - x), Math.Max(0f, yMax - y));
        }

        private static bool Inside(Rect r, Vector2 p) => p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;

        private static bool IsHit(Rect screenRect)
        {
            Vector2 p = Event.current.screenPosition;
            return Inside(screenRect, p) && Inside(Top.Visible, p);
        }

        private static Texture Background(GUIStyle style) => style?.normal?.background;

        // Only the Repaint pass records, and only what can be seen: inside the visible area and not fully transparent.
        private static void Record(string kind, Rect screenRect, string text, Texture texture)
        {
            Event e = Event.current;
            if (e == null || e.rawType != EventType.Repaint || color.a <= 0f) return;
            Rect visible = Intersect(screenRect, Top.Visible);
            if (visible.width <= 0f || visible.height <= 0f) return;
            GuiFrame.Record(new RecordedControl { Kind = kind, Rect = visible, Text = text, Texture = texture != null ? texture.name : null });
        }
    }
}
