// Stands in for the push-notification plug-in: no push service here, so registration never
// answers and the game is never started by a notification.
using System;

namespace Assets.Plugins.PushPlugin
{
    public static class PushPlugin
    {
        public static event Action<string> PushRegisterSuccess;

        public static event Action<string> PushRegisterFailed;

        public static void Register()
        {
        }

        /// <summary>
        /// The name of the PushCommand the game was started with; null when no notification
        /// started it.
        /// </summary>
        public static string getRunCommand()
        {
            return null;
        }
    }
}
