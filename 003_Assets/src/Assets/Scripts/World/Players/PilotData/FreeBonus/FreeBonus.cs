/*
 * Thirteen free bonus kinds with implicit values 0 to 12 in declaration order, so inserting a
 * member shifts every later value.
 */
namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    public enum FreeBonus
    {
        HdVersion,
        DailyFlight,
        DailyOnlineFrags,
        Daily,
        OnlineWins,
        Crashes,
        OnlineFragsOnAT99,
        OnlineFragsOnX2,
        NormalMissions,
        HardMissions,
        Facebook,
        ShareInSocialNetwork,
        NewRank
    }
}
