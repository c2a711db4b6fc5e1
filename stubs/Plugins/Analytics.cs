// Stands in for the analytics plug-in (events, screens, exceptions): calls are accepted and
// nothing is sent.
namespace Assets.Plugins.Analytics
{
    public static class Analytics
    {
        public static void Init()
        {
        }

        public static void LogEvent(string category, string action, string label, long value)
        {
        }

        public static void LogScreen(string screenName)
        {
        }

        public static void LogException(string description, bool isFatal)
        {
        }
    }
}
