using UnityUtils;

namespace TournamentUtils.Models
{
    /// <summary>
    /// The game server of a tournament game, as the tournament service describes it.
    /// </summary>
    public class TournamentServer : JsonBase
    {
    }
}
