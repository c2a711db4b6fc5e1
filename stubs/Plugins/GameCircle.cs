// Stands in for GameCircle, the Amazon GameCircle wrapper (achievements, leaderboards): no service
// here, so each call does nothing.
public static class GameCircle
{
    public static void Initialize()
    {
    }

    public static void AddAchievement(string achievementId, float percent)
    {
    }

    public static void SubmitPlayerScore(string leaderboardId, long score)
    {
    }

    public static void ShowAchievements()
    {
    }

    public static void ShowLeaderboards()
    {
    }
}
