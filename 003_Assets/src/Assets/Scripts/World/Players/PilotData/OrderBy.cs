/*
 * Fifteen sort keys numbered 0 to 14. Blank lines pair related keys, usually a ratio and an hourly
 * rate, with FlightTime standing alone last as 14.
 */
namespace Assets.Scripts.World.Players.PilotData
{
    public enum OrderBy
    {
        FragsOnBots,
        FragsOnPlayers,

        BulletsAccuracy,
        BulletHitsPerHour,

        AutoRocketsAccuracy,
        AutoRocketHitsPerHour,

        RocketsAccuracy,
        RocketHitsPerHour,

        WonPercent,
        WonPerHour,

        FragsPerGame,
        FragsPerHour,

        DeathsPerHour,
        CrashesPerHour,

        FlightTime
    }
}
