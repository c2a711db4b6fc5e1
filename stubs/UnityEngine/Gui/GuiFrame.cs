// Part of the engine stand-in (UnityEngine): GuiFrame, the events of each frame's OnGUI passes and the controls recorded in the last frame.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.Internal
{
    public sealed class RecordedControl
    {
        public string Kind { get; set; }
        // In screen coordinates, origin top left, cut to the visible part.
        public Rect Rect { get; set; }
        public string Text { get; set; }
        public string Texture { get; set; }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "{0} ({1:0.#}, {2:0.#}, {3:0.#}, {4:0.#}){5}{6}", Kind, Rect.x, Rect.y, Rect.width, Rect.height,
                Text != null ? " \"" + Text + "\"" : "", Texture != null ? " [" + Texture + "]" : "");
    }

    public static class GuiFrame
    {
        private static List<RecordedControl> recording = new List<RecordedControl>();
        private static Event passEvent;

        public static IReadOnlyList<RecordedControl> LastFrame { get; private set; } = new RecordedControl[0];

        // Layout first, then the input of this frame (PlayerInput.BeginFrame has run), then Repaint.
        public static IList<Event> BeginFrame()
        {
            recording = new List<RecordedControl>();
            var events = new List<Event> { new Event(EventType.Layout) { screenPosition = PlayerInput.MousePoint } };
            events.AddRange(PlayerInput.FrameEvents());
            events.Add(new Event(EventType.Repaint) { screenPosition = PlayerInput.MousePoint });
            return events;
        }

        // May be called once per event or once per OnGUI call of the event; control ids count on within one event.
        public static void BeginPass(Event e)
        {
            bool newEvent = e != passEvent;
            passEvent = e;
            Event.current = e;
            GUI.ResetPass(newEvent);
        }

        // The GUI elements (GUITexture, GUIText) are drawn under the OnGUI controls, so they come first.
        public static void EndFrame()
        {
            var controls = new List<RecordedControl>();
            GUIElement.RecordVisible(controls);
            controls.AddRange(recording);
            LastFrame = controls.AsReadOnly();
            recording = new List<RecordedControl>();
            Event.current = null;
            passEvent = null;
        }

        public static void Reset()
        {
            recording = new List<RecordedControl>();
            LastFrame = new RecordedControl[0];
            Event.current = null;
            passEvent = null;
            GUI.ResetAll();
        }

        internal static void Record(RecordedControl control) => recording.Add(control);

        // For controls that a plug-in draws itself (NGUI widgets): recorded when called during this frame's OnGUI passes.
        public static void Record(string kind, Rect rect, string text, string texture) =>
            recording.Add(new RecordedControl { Kind = kind, Rect = rect, Text = text, Texture = texture });

        // Whether this frame's click fell inside rect (screen coordinates, origin top left).
        public static bool ClickedIn(Rect rect) => PlayerInput.Down.Contains(KeyCode.Mouse0) && rect.Contains(PlayerInput.MousePoint);
    }
}
