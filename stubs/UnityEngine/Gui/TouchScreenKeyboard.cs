// Part of the engine stand-in (UnityEngine): TouchScreenKeyboard, the on-screen keyboard that the player's typing fills.
namespace UnityEngine
{
    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    public class TouchScreenKeyboard
    {
        // The keyboard opened last; PlayerInput types into it while it is active.
        internal static TouchScreenKeyboard Current;

        private TouchScreenKeyboard() { }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default,
            bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
        {
            if (Current != null) Current.active = false;
            Current = new TouchScreenKeyboard { text = text ?? "", type = keyboardType, placeholder = textPlaceholder, active = true };
            return Current;
        }

        public string text { get; set; }
        public bool active { get; set; }
        public bool done { get; internal set; }
        public bool wasCanceled { get; internal set; }
        internal TouchScreenKeyboardType type;
        internal string placeholder;

        internal void Close(bool canceled)
        {
            done = true;
            wasCanceled = canceled;
            active = false;
        }
    }
}
