// Part of the engine stand-in: the platform social service; nobody is signed in and every report answers false.
using System;

namespace UnityEngine.SocialPlatforms
{
    public interface IUserProfile
    {
        string userName { get; }
        string id { get; }
    }

    public interface ILocalUser : IUserProfile
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    internal class LocalUser : ILocalUser
    {
        public string userName { get { return ""; } }
        public string id { get { return "0"; } }
        public bool authenticated { get { return false; } }
        public void Authenticate(Action<bool> callback) { if (callback != null) callback(false); }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
        /// <summary>
        /// This does nothing here, while on iOS Unity sets whether Game Center shows its banner
        /// when an achievement completes.
        /// </summary>
        public static void ShowDefaultAchievementCompletionBanner(bool value) { }
    }
}

namespace UnityEngine
{
    using UnityEngine.SocialPlatforms;

    public static class Social
    {
        private static readonly ILocalUser User = new LocalUser();

        public static ILocalUser localUser { get { return User; } }
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { if (callback != null) callback(false); }
        public static void ReportScore(long score, string board, Action<bool> callback) { if (callback != null) callback(false); }
        public static void ShowAchievementsUI() { }
        public static void ShowLeaderboardUI() { }
    }
}
