// Stands in for GooglePlay, the Google Play game services plug-in: the player is never signed in
// and each call does nothing.
public static class GooglePlay
{
    public static bool IsReady()
    {
        return false;
    }

    public static void Login()
    {
    }

    public static void Shutdown()
    {
    }

    public static void AddAchievement(string achievementId)
    {
    }

    public static void PostScore(string leaderboardId, long score)
    {
    }

    public static void ShowAchievements()
    {
    }

    public static void ShowLeaderboards()
    {
    }
}
