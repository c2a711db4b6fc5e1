// Part of the engine stand-in (UnityEngine): PlayerInput, the clicks, keys and typing queued by the player for the next frames.
using System;
using System.Collections.Generic;

namespace UnityEngine.Internal
{
    public static class PlayerInput
    {
        private enum Kind { Click, Key, Type, Hold, Release }

        private struct Pending
        {
            public Kind Kind;
            public Vector2 Point;
            public KeyCode Key;
            public string Text;
        }

        private static readonly List<Pending> queue = new List<Pending>();
        private static readonly HashSet<KeyCode> holds = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressedOnce = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> releaseNext = new HashSet<KeyCode>();
        private static readonly List<Touch> endedNext = new List<Touch>();
        private static readonly List<KeyCode> keyEvents = new List<KeyCode>();
        private static Vector2? click;
        private static string typed;

        // This frame's state, read by Input.
        internal static readonly HashSet<KeyCode> Held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> Down = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> Up = new HashSet<KeyCode>();
        internal static readonly List<Touch> Touches = new List<Touch>();
        internal static string InputString = "";
        // The last mouse point in screen coordinates with the origin at the top left, as GUI rects use.
        internal static Vector2 MousePoint;

        public static Vector3 Acceleration { get; set; } = new Vector3(0f, 0f, -1f);

        public static void Click(float x, float y) => queue.Add(new Pending { Kind = Kind.Click, Point = new Vector2(x, y) });
        public static void Key(KeyCode key) => queue.Add(new Pending { Kind = Kind.Key, Key = key });
        public static void Type(string text) => queue.Add(new Pending { Kind = Kind.Type, Text = text ?? "" });
        public static void Hold(KeyCode key, bool down) => queue.Add(new Pending { Kind = down ? Kind.Hold : Kind.Release, Key = key });

        public static void BeginFrame()
        {
            ClearFrame();
            Up.UnionWith(releaseNext);
            releaseNext.Clear();
            Held.UnionWith(holds);
            Touches.AddRange(endedNext);
            endedNext.Clear();
            // Everything queued is taken, except that a second click waits for the next frame.
            int taken = 0;
            for (; taken < queue.Count; taken++)
            {
                Pending p = queue[taken];
                if (p.Kind == Kind.Click && click != null) break;
                switch (p.Kind)
                {
                    case Kind.Click: TakeClick(p.Point); break;
                    case Kind.Key: Press(p.Key); pressedOnce.Add(p.Key); break;
                    case Kind.Hold: holds.Add(p.Key); Press(p.Key); break;
                    case Kind.Release:
                        holds.Remove(p.Key);
                        if (Held.Remove(p.Key)) Up.Add(p.Key);
                        break;
                    case Kind.Type: TakeText(p.Text); break;
                }
            }
            queue.RemoveRange(0, taken);
        }

        public static void EndFrame()
        {
            foreach (KeyCode key in pressedOnce) if (!holds.Contains(key)) releaseNext.Add(key);
            pressedOnce.Clear();
            foreach (Touch touch in Touches)
            {
                if (touch.phase != TouchPhase.Began) continue;
                Touch ended = touch;
                ended.phase = TouchPhase.Ended;
                endedNext.Add(ended);
            }
            ClearFrame();
        }

        public static void Reset()
        {
            queue.Clear(); holds.Clear(); pressedOnce.Clear(); releaseNext.Clear(); endedNext.Clear();
            ClearFrame();
            MousePoint = Vector2.zero;
            Acceleration = new Vector3(0f, 0f, -1f);
            TouchScreenKeyboard.Current = null;
        }

        private static void ClearFrame()
        {
            Held.Clear(); Down.Clear(); Up.Clear(); Touches.Clear(); keyEvents.Clear();
            InputString = "";
            click = null;
            typed = null;
        }

        private static void TakeClick(Vector2 point)
        {
            click = point;
            MousePoint = point;
            Down.Add(KeyCode.Mouse0); Held.Add(KeyCode.Mouse0); Up.Add(KeyCode.Mouse0);
            // A click also adds a touch, which Unity does not report for mouse clicks.
            int finger = Touches.Exists(t => t.fingerId == 0) ? 1 : 0;
            Touches.Insert(0, new Touch { fingerId = finger, position = new Vector2(point.x, Screen.height - point.y), tapCount = 1, phase = TouchPhase.Began });
        }

        private static void Press(KeyCode key)
        {
            if (!Held.Contains(key)) Down.Add(key);
            Held.Add(key);
            keyEvents.Add(key);
            char c = CharOf(key);
            if (c != '\0') InputString += c;
            else if (key == KeyCode.Backspace) InputString += '\b';
            else if (key == KeyCode.Return || key == KeyCode.KeypadEnter) InputString += '\n';
            TouchScreenKeyboard keyboard = TouchScreenKeyboard.Current;
            if (keyboard != null && keyboard.active)
            {
                if (key == KeyCode.Return || key == KeyCode.KeypadEnter) keyboard.Close(false);
                else if (key == KeyCode.Escape) keyboard.Close(true);
            }
        }

        // Typed text fills an open on-screen keyboard, else goes to the focused text field as a key event.
        private static void TakeText(string text)
        {
            InputString += text;
            TouchScreenKeyboard keyboard = TouchScreenKeyboard.Current;
            if (keyboard != null && keyboard.active) keyboard.text = text;
            else typed = (typed ?? "") + text;
        }

        // The events of this frame's input for the OnGUI passes: the click's MouseDown and MouseUp, then one KeyDown per key
        // and one for the typed text.
        internal static List<Event> FrameEvents()
        {
            var events = new List<Event>();
            if (click != null)
            {
                events.Add(new Event(EventType.MouseDown) { screenPosition = click.Value, button = 0, clickCount = 1 });
                events.Add(new Event(EventType.MouseUp) { screenPosition = click.Value, button = 0, clickCount = 1 });
            }
            foreach (KeyCode key in keyEvents)
                events.Add(new Event(EventType.KeyDown) { keyCode = key, character = CharOf(key), screenPosition = MousePoint });
            if (typed != null)
                events.Add(new Event(EventType.KeyDown) { typedText = typed, character = typed.Length > 0 ? typed[0] : '\0', screenPosition = MousePoint });
            return events;
        }

        internal static char CharOf(KeyCode key)
        {
            int code = (int)key;
            if (code >= 32 && code < 127) return (char)code;
            if (key >= KeyCode.Keypad0 && key <= KeyCode.Keypad9) return (char)('0' + (key - KeyCode.Keypad0));
            switch (key)
            {
                case KeyCode.KeypadPeriod: return '.';
                case KeyCode.KeypadDivide: return '/';
                case KeyCode.KeypadMultiply: return '*';
                case KeyCode.KeypadMinus: return '-';
                case KeyCode.KeypadPlus: return '+';
                case KeyCode.KeypadEquals: return '=';
                default: return '\0';
            }
        }

        private static readonly Dictionary<string, KeyCode> keyNames = new Dictionary<string, KeyCode>
        {
            { "backspace", KeyCode.Backspace }, { "delete", KeyCode.Delete }, { "tab", KeyCode.Tab }, { "clear", KeyCode.Clear },
            { "return", KeyCode.Return }, { "pause", KeyCode.Pause }, { "escape", KeyCode.Escape }, { "space", KeyCode.Space },
            { "up", KeyCode.UpArrow }, { "down", KeyCode.DownArrow }, { "right", KeyCode.RightArrow }, { "left", KeyCode.LeftArrow },
            { "insert", KeyCode.Insert }, { "home", KeyCode.Home }, { "end", KeyCode.End }, { "page up", KeyCode.PageUp },
            { "page down", KeyCode.PageDown }, { "enter", KeyCode.KeypadEnter }, { "equals", KeyCode.KeypadEquals },
            { "numlock", KeyCode.Numlock }, { "caps lock", KeyCode.CapsLock }, { "scroll lock", KeyCode.ScrollLock },
            { "right shift", KeyCode.RightShift }, { "left shift", KeyCode.LeftShift }, { "right ctrl", KeyCode.RightControl },
            { "left ctrl", KeyCode.LeftControl }, { "right alt", KeyCode.RightAlt }, { "left alt", KeyCode.LeftAlt },
            { "right cmd", KeyCode.RightCommand }, { "left cmd", KeyCode.LeftCommand }, { "left super", KeyCode.LeftWindows },
            { "right super", KeyCode.RightWindows }, { "alt gr", KeyCode.AltGr }, { "help", KeyCode.Help }, { "print", KeyCode.Print },
            { "sys req", KeyCode.SysReq }, { "break", KeyCode.Break }, { "menu", KeyCode.Menu },
            { "[.]", KeyCode.KeypadPeriod }, { "[/]", KeyCode.KeypadDivide }, { "[*]", KeyCode.KeypadMultiply },
            { "[-]", KeyCode.KeypadMinus }, { "[+]", KeyCode.KeypadPlus },
        };

        // Reads a key by Unity's input name ("escape", "a", "[5]", "f3", "mouse 0", "joystick 1 button 2") or by its KeyCode name.
        public static bool TryParseKey(string name, out KeyCode key)
        {
            key = KeyCode.None;
            if (string.IsNullOrWhiteSpace(name)) return false;
            string n = name.Trim().ToLowerInvariant();
            if (keyNames.TryGetValue(n, out key)) return true;
            if (n.Length == 1 && Enum.IsDefined(typeof(KeyCode), (int)n[0])) { key = (KeyCode)n[0]; return true; }
            if (n.Length == 3 && n[0] == '[' && n[2] == ']' && char.IsDigit(n[1])) { key = KeyCode.Keypad0 + (n[1] - '0'); return true; }
            string[] words = n.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (n.Length > 1 && n[0] == 'f' && int.TryParse(n.Substring(1), out int f) && f >= 1 && f <= 15) { key = KeyCode.F1 + (f - 1); return true; }
            if (words.Length == 2 && words[0] == "mouse" && int.TryParse(words[1], out int m) && m >= 0 && m <= 6) { key = KeyCode.Mouse0 + m; return true; }
            if (words.Length == 3 && words[0] == "joystick" && words[1] == "button" && int.TryParse(words[2], out int b) && b >= 0 && b < 20)
            {
                key = KeyCode.JoystickButton0 + b;
                return true;
            }
            if (words.Length == 4 && words[0] == "joystick" && words[2] == "button" && int.TryParse(words[1], out int j) && j >= 1 && j <= 8
                && int.TryParse(words[3], out b) && b >= 0 && b < 20)
            {
                key = KeyCode.Joystick1Button0 + (j - 1) * 20 + b;
                return true;
            }
            // KeyCode enum names are accepted too, and an unknown name gives false; Unity's
            // GetKey(string) knows only its input names and throws ArgumentException for others.
            if (char.IsLetter(n[0]) && Enum.TryParse(name.Replace(" ", ""), true, out key) && Enum.IsDefined(typeof(KeyCode), key)) return true;
            key = KeyCode.None;
            return false;
        }
    }
}
