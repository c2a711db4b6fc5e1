using System;
using System.Collections.Generic;
using UnityUtils;

namespace TournamentUtils.Models
{
    /// <summary>
    /// A tournament as the tournament service sends it. Times are UTC. The lists of the user's and the
    /// available tournaments leave Games and Players out (null); GetTournamentDetails fills them.
    /// </summary>
    public class Tournament : JsonBase
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public TournamentStatus Status { get; set; }

        public DateTime RegistrationTillTime { get; set; }

        public DateTime StartTime { get; set; }

        public TournamentRequirements Requirements { get; set; }

        public List<TournamentGame> Games { get; set; }

        public List<TournamentPlayer> Players { get; set; }
    }
}
