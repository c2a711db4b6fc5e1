// Part of the engine stand-in (UnityEngine): Input, Touch and TouchPhase, read from the state that PlayerInput gives each frame.
using System.Collections.Generic;
using UnityEngine.Internal;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>
    /// Only six of Unity's Touch properties are here; pressure, radius, type and rawPosition are
    /// absent.
    /// </summary>
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        // The virtual buttons of a default Input Manager; any other name is read as a key name.
        private static readonly Dictionary<string, KeyCode[]> buttons = new Dictionary<string, KeyCode[]>
        {
            { "Fire1", new[] { KeyCode.LeftControl, KeyCode.Mouse0 } },
            { "Fire2", new[] { KeyCode.LeftAlt, KeyCode.Mouse1 } },
            { "Fire3", new[] { KeyCode.LeftShift, KeyCode.Mouse2 } },
            { "Jump", new[] { KeyCode.Space } },
            { "Submit", new[] { KeyCode.Return, KeyCode.KeypadEnter, KeyCode.JoystickButton0 } },
            { "Cancel", new[] { KeyCode.Escape, KeyCode.JoystickButton1 } },
        };

        public static bool GetKey(KeyCode key) => PlayerInput.Held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => PlayerInput.Down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => PlayerInput.Up.Contains(key);
        /// <summary>
        /// An unknown key name gives false in this stub, unlike Unity, which throws an
        /// ArgumentException.
        /// </summary>
        public static bool GetKey(string name) => PlayerInput.TryParseKey(name, out KeyCode key) && GetKey(key);
        public static bool GetKeyDown(string name) => PlayerInput.TryParseKey(name, out KeyCode key) && GetKeyDown(key);
        public static bool GetKeyUp(string name) => PlayerInput.TryParseKey(name, out KeyCode key) && GetKeyUp(key);

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        /// <summary>
        /// A name that is not a default button is tried as a key name here, where Unity throws for
        /// a button it has not set up.
        /// </summary>
        public static bool GetButton(string buttonName) => AnyOf(buttonName, PlayerInput.Held);
        public static bool GetButtonDown(string buttonName) => AnyOf(buttonName, PlayerInput.Down);
        public static bool GetButtonUp(string buttonName) => AnyOf(buttonName, PlayerInput.Up);

        private static bool AnyOf(string buttonName, HashSet<KeyCode> keys)
        {
            if (buttonName != null && buttons.TryGetValue(buttonName, out KeyCode[] mapped))
            {
                foreach (KeyCode key in mapped) if (keys.Contains(key)) return true;
                return false;
            }
            return PlayerInput.TryParseKey(buttonName, out KeyCode named) && keys.Contains(named);
        }

        // The project's axes (Engine.RegisterAxis): their negative, alternative negative, positive and alternative positive keys.
        internal static readonly Dictionary<string, KeyCode[]> axes = new Dictionary<string, KeyCode[]>();

        // Keyboard axes give -1, 0 or 1 from the held keys; mouse and joystick axes rest at 0.
        public static float GetAxis(string axisName)
        {
            if (axisName != null && axes.TryGetValue(axisName, out KeyCode[] keys)) return Axis(keys[0], keys[1], keys[2], keys[3]);
            return axisName != null && buttons.ContainsKey(axisName) && GetButton(axisName) ? 1f : 0f;
        }

        /// <summary>
        /// This gives the same value as GetAxis here, while Unity smooths GetAxis but not
        /// GetAxisRaw.
        /// </summary>
        public static float GetAxisRaw(string axisName) => GetAxis(axisName);

        private static float Axis(KeyCode negative, KeyCode negative2, KeyCode positive, KeyCode positive2) =>
            (GetKey(positive) || GetKey(positive2) ? 1f : 0f) - (GetKey(negative) || GetKey(negative2) ? 1f : 0f);

        public static Vector3 mousePosition => new Vector3(PlayerInput.MousePoint.x, Screen.height - PlayerInput.MousePoint.y, 0f);
        public static int touchCount => PlayerInput.Touches.Count;
        public static Touch[] touches => PlayerInput.Touches.ToArray();
        public static Touch GetTouch(int index) => PlayerInput.Touches[index];
        public static bool multiTouchEnabled { get; set; } = true;
        public static Vector3 acceleration => PlayerInput.Acceleration;
        public static bool anyKey => PlayerInput.Held.Count > 0;
        public static bool anyKeyDown => PlayerInput.Down.Count > 0;
        public static string inputString => PlayerInput.InputString;
        public static string[] GetJoystickNames() => new string[0];
    }
}
