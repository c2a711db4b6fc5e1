using System;
using System.IO;
using Player;
using UnityEngine.Internal;

namespace Game.Tests
{
    // One start of the Player, on its own PlayerPrefs file, driven by the Player's own commands.
    public sealed class GameRun : IDisposable
    {
        private readonly StringWriter output = new StringWriter();
        private readonly Session session;

        public GameRun(string prefsFile = null)
        {
            Engine.Reset();
            PlayerPrefsStore.Path = prefsFile ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
            PlayerPrefsStore.Reload();
            session = new Session(output);
            session.Start();
        }

        public string PrefsFile => PlayerPrefsStore.Path;

        public string Output => output.ToString();

        public string Run(params string[] commands)
        {
            int start = output.GetStringBuilder().Length;
            foreach (var command in commands)
            {
                session.Execute(command);
            }
            return output.ToString().Substring(start);
        }

        public void Dispose()
        {
            session.Execute("quit");
            Engine.Reset();
        }
    }
}
