/*
 * Runs the game headlessly from text commands and prints what a user would see. The constructor
 * hooks the static Engine events, so scene loads and quit requests are printed and a quit sets
 * Quit. Start loads the menu scene that later commands act on. Execute splits each line into a
 * command and its argument; commands that give input then advance two frames. After every frame,
 * ReportDialog reads the game's current dialog by reflection and prints it only when it changes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Internal;

namespace Player
{
    // Runs the Player's commands against the running game and prints what a user would see.
    public class Session
    {
        private readonly TextWriter output;
        private string lastDialog;

        public bool Quit { get; private set; }

        public Session(TextWriter output)
        {
            this.output = output;
            // The Engine events are static, so these handlers report every scene load and quit
            // request, including ones the game's own scripts start.
            Engine.SceneLoaded += name => output.WriteLine("scene: " + name);
            Engine.QuitRequested += () =>
            {
                output.WriteLine("the game quits");
                // Setting Quit here stops a running Frames loop at its next check.
                Quit = true;
            };
        }

        public void Start()
        {
            Scenes.Register();
            Engine.LoadScene(Scenes.Menu);
            // Prints a dialog that is already open once the menu loads, before any frame runs.
            ReportDialog();
        }

        public void Frames(int count)
        {
            // A count of zero or less runs no frames, and the loop stops early on quit. For
            // example, "frames 100" when the game quits on frame 3 runs only 3 frames.
            for (int i = 0; i < count && !Quit; i++)
            {
                Engine.Frame();
                ReportDialog();
            }
        }

        public void Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return;
            }
            // The line is split at its first space: "click Play Game" gives command "click" and
            // argument "Play Game".
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string argument = space < 0 ? "" : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "frames":
                    // With no argument, one frame runs. A non-numeric count makes int.Parse throw,
                    // and nothing here catches it.
                    Frames(argument.Length == 0 ? 1 : int.Parse(argument, CultureInfo.InvariantCulture));
                    break;
                case "screen":
                    foreach (var control in GuiFrame.LastFrame)
                    {
                        output.WriteLine(Describe(control));
                    }
                    break;
                case "click":
                    Click(argument);
                    break;
                case "key":
                    // The key name is matched case-insensitively, so "key escape" gives
                    // KeyCode.Escape. An unknown name makes Enum.Parse throw.
                    PlayerInput.Key((KeyCode)Enum.Parse(typeof(KeyCode), argument, true));
                    Frames(2);
                    break;
                case "type":
                    PlayerInput.Type(argument);
                    Frames(2);
                    break;
                case "quit":
                    Quit = true;
                    // This only sets the flag and saves the prefs. It does not raise
                    // QuitRequested, so "the game quits" is not printed.
                    PlayerPrefs.Save();
                    break;
                default:
                    output.WriteLine("unknown command: " + command + " (frames N, screen, click X Y, click TEXT, key NAME, type TEXT, quit)");
                    break;
            }
        }

        private void Click(string argument)
        {
            var parts = argument.Split(' ');
            float x, y;
            // "120 45" clicks at (120, 45). "Play 2" also has two parts, but "Play" does not
            // parse, so it falls through to the text search.
            if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
            {
                PlayerInput.Click(x, y);
            }
            else
            {
                // Controls are first searched by text and only then by texture name, each as a
                // case-insensitive substring. The first match in LastFrame order wins, so "play"
                // can pick up "Play Game".
                var control = GuiFrame.LastFrame.FirstOrDefault(c => Holds(c.Text, argument))
                              ?? GuiFrame.LastFrame.FirstOrDefault(c => Holds(c.Texture, argument));
                if (control == null)
                {
                    output.WriteLine("no control shows: " + argument);
                    return;
                }
                // Clicks the centre of the rect: x 100, y 50, width 200, height 40 gives (200,
                // 70).
                PlayerInput.Click(control.Rect.center.x, control.Rect.center.y);
            }
            Frames(2);
        }

        private static bool Holds(string value, string text)
        {
            // A control with null text never matches. An empty search matches any non-null value,
            // so a bare "click" hits the first control that has text.
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static string Describe(RecordedControl control)
        {
            var r = control.Rect;
            // Newlines are escaped so each control stays on one line, e.g. Button (10,20 100x30)
            // "Play" [icon].
            string text = string.IsNullOrEmpty(control.Text) ? "" : " \"" + control.Text.Replace("\n", "\\n") + "\"";
            string texture = string.IsNullOrEmpty(control.Texture) ? "" : " [" + control.Texture + "]";
            return string.Format(CultureInfo.InvariantCulture, "{0} ({1:0},{2:0} {3:0}x{4:0}){5}{6}",
                control.Kind, r.x, r.y, r.width, r.height, text, texture);
        }

        private void ReportDialog()
        {
            var helper = Scenes.GameType("DialogsHelper");
            var property = helper?.GetProperty("CurrentDialog", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            var field = helper?.GetField("CurrentDialog", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            // The property is used in preference to the field. If GameType gives null, or neither
            // member exists, the value is null and nothing is printed.
            object value = property != null ? property.GetValue(null) : field?.GetValue(null);
            string dialog = value?.ToString();
            if (dialog != null && dialog != lastDialog)
            {
                output.WriteLine("dialog: " + dialog);
            }
            // This is also updated to null when the dialog closes, so the same dialog opening
            // again is printed again.
            lastDialog = dialog;
        }
    }
}
