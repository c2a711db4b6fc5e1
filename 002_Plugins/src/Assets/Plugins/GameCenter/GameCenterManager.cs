/*
 * Sends achievement, score and UI calls out to three social backends: Unity's Social API, the
 * GameCircle wrapper and the GooglePlay wrapper. Each public method checks every backend's ready
 * flag on its own and calls only the ones that report ready, so one report can reach none, some or
 * all three. No state is kept here, and readiness is read fresh from each backend on every call.
 * JoinGameCenter is the only method that starts a sign-in.
 */
namespace Assets.Plugins.GameCenter
{
    using Plugins.GameCenter;

    using UnityEngine;
    using UnityEngine.SocialPlatforms;
    using UnityEngine.SocialPlatforms.GameCenter;

    public static class GameCenterManager
    {
        #region Public Properties

        public const string FlightTimeGroup = "grp.flightTime";

        public const string OnlineFragsGroup = "grp.onlineFrags";

        public const string OnlineVictoriesGroup = "grp.onlineVictories";

        public static bool IsJoinedGameCenter
        {
            get
            {
                return Social.localUser.authenticated;
            }
        }

        public static bool IsJoinedGameCircle
        {
            get
            {
                return AGSClient.IsServiceReady();
            }
        }

        public static bool IsJoinedGooglePlay
        {
            get
            {
                return GooglePlay.IsReady();
            }
        }

        #endregion

        #region Public Methods and Operators

        public static void JoinGameCenter()
        {
            if (!IsJoinedGameCenter)
            {
                // Authenticate gets no callback, so success or failure only shows up later through
                // IsJoinedGameCenter. The banner setting is applied at once, without waiting for
                // sign-in to finish.
                Social.localUser.Authenticate(null);

                GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
            }
        }

        /// <summary>
        /// percent defaults to 100, which marks the achievement complete. For example, "ach.first"
        /// reaches the Social API unchanged, reaches GameCircle as "achfirst", and reaches
        /// GooglePlay unchanged but without the percent. The log line is written even when no
        /// backend is joined.
        /// </summary>
        public static void ReportAchievement(string identifier, float percent = 100f)
        {
            if (IsJoinedGameCenter)
            {
                // The null callback means the outcome of this report is never seen.
                Social.ReportProgress(identifier, percent, null);
            }

            Logger.lol("Report Achievement: " + identifier);

            if (IsJoinedGameCircle)
            {
                GameCircle.AddAchievement(identifier.Replace(".", string.Empty), percent);
            }

            if (IsJoinedGooglePlay)
            {
                GooglePlay.AddAchievement(identifier);
            }
        }

        /// <summary>
        /// Routed the same way as ReportAchievement: dots are stripped only from the GameCircle
        /// leaderboard id, and the Social call passes no callback, so its result is not seen.
        /// </summary>
        public static void ReportScore(string identifier, long score)
        {
            if (IsJoinedGameCenter)
            {
                Social.ReportScore(score, identifier, null);
            }

            Logger.lol("Report Score: " + identifier);

            if (IsJoinedGameCircle)
            {
                GameCircle.SubmitPlayerScore(identifier.Replace(".", string.Empty), score);
            }

            if (IsJoinedGooglePlay)
            {
                GooglePlay.PostScore(identifier, score);
            }
        }

        /// <summary>
        /// force bypasses only the GooglePlay ready check, so with force set the GooglePlay UI is
        /// requested even when it is not ready. The other two UIs still open only when their
        /// backend is joined.
        /// </summary>
        public static void ShowAchievements(bool force = false)
        {
            if (IsJoinedGameCenter)
            {
                Social.ShowAchievementsUI();
            }

            if (IsJoinedGameCircle)
            {
                GameCircle.ShowAchievements();
            }

            if (IsJoinedGooglePlay || force)
            {
                GooglePlay.ShowAchievements();
            }
        }

        /// <summary>
        /// Works like ShowAchievements, and force again applies to GooglePlay alone.
        /// </summary>
        public static void ShowLeaderboard(bool force = false)
        {
            if (IsJoinedGameCenter)
            {
                Social.ShowLeaderboardUI();
            }

            if (IsJoinedGameCircle)
            {
                GameCircle.ShowLeaderboards();
            }

            if (IsJoinedGooglePlay || force)
            {
                GooglePlay.ShowLeaderboards();
            }
        }

        #endregion
    }
}
