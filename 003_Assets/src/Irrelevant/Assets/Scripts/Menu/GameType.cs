namespace Irrelevant.Assets.Scripts.Menu
{
    /// <summary>
    /// NotImplemented is 0, so a room that carries no game type reads as one this build cannot
    /// join.
    /// </summary>
    public enum GameType
    {
        NotImplemented,
        DeathMatch,
        FreeForAllMode,
        Mission
    }
}
