using System;
using System.Collections.Generic;

namespace TournamentUtils.Models
{
    /// <summary>
    /// One game of a tournament round. RoundLevel 1 is the final, 2 the semifinal and so on; StartTime is
    /// UTC and Duration in minutes. Results holds a row per player once the game is processed.
    /// </summary>
    public class TournamentGame
    {
        public int Id { get; set; }

        public TournamentGameStatus Status { get; set; }

        public int RoundLevel { get; set; }

        public DateTime StartTime { get; set; }

        public int Duration { get; set; }

        public List<TournamentPlayer> Players { get; set; }

        public List<TournamentGameResult> Results { get; set; }
    }
}
