namespace TournamentUtils.Models
{
    /// <summary>
    /// Where a tournament game stands, as the service numbers it.
    /// </summary>
    public enum TournamentGameStatus
    {
        /// <summary>Announced: waits for its StartTime.</summary>
        Progress = 1,
        /// <summary>Its game server runs and the players fly.</summary>
        Running = 2,
        /// <summary>Being played out: ends Duration minutes after its start.</summary>
        Finishing = 3,
        /// <summary>Over, its results stored.</summary>
        Processed = 4
    }
}
