namespace GameEngine.Data
{
    /// <summary>
    /// Team1 is 0 and Team2 is 1: respawn points and mission fractions are indexed by these values.
    /// </summary>
    public enum Team
    {
        Team1,
        Team2,
        Undefined
    }
}
