// Part of the engine stand-in (UnityEngine): Event, the input or drawing pass that an OnGUI call handles.
namespace UnityEngine
{
    public enum EventType
    {
        MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8,
        DragUpdated = 9, DragPerform = 10, Ignore = 11, Used = 12, ValidateCommand = 13, ExecuteCommand = 14, DragExited = 15, ContextClick = 16
    }

    public class Event
    {
        public Event() { }

        internal Event(EventType type) { this.type = type; rawType = type; }

        public static Event current { get; set; }

        public EventType type { get; set; }
        public EventType rawType { get; private set; }
        public int button { get; set; }
        public int clickCount { get; set; }
        public KeyCode keyCode { get; set; }
        public char character { get; set; }
        public bool isKey => rawType == EventType.KeyDown || rawType == EventType.KeyUp;
        public bool isMouse => rawType == EventType.MouseDown || rawType == EventType.MouseUp || rawType == EventType.MouseMove || rawType == EventType.MouseDrag;

        // The point in screen coordinates (origin top left); mousePosition gives it in the coordinates of the current group.
        internal Vector2 screenPosition;
        // Text typed by the player, delivered to the focused text field as one key event.
        internal string typedText;

        public Vector2 mousePosition
        {
            get => GUI.ScreenToLocal(screenPosition);
            set => screenPosition = GUI.LocalToScreen(value);
        }

        public void Use()
        {
            if (type != EventType.Repaint && type != EventType.Layout) type = EventType.Used;
        }

        public override string ToString() => $"Event:{type}";
    }
}
