namespace TournamentUtils.Models
{
    /// <summary>
    /// Where a tournament stands, as the service numbers it.
    /// </summary>
    public enum TournamentStatus
    {
        /// <summary>Open for registration until RegistrationTillTime.</summary>
        Registration = 1,
        /// <summary>Registration closed: the registered players wait for the start.</summary>
        Entered = 2,
        /// <summary>Started: its games are played.</summary>
        Playing = 3,
        Finished = 4,
        /// <summary>Cancelled or closed by the service; it no longer changes.</summary>
        Closed = 5
    }
}
