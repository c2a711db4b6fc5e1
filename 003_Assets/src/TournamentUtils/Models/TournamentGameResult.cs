namespace TournamentUtils.Models
{
    /// <summary>
    /// A player's result in one game: place (1 is the winner), rating, frags and deaths.
    /// </summary>
    public class TournamentGameResult
    {
        public int UserId { get; set; }

        public int Place { get; set; }

        public float Rating { get; set; }

        public int Frags { get; set; }

        public int Deaths { get; set; }
    }
}
