/*
 * Lists the tournament service paths in "Tournament/Action" form, to be appended to a server base
 * address just as GameCenterMethod's paths are. Every member is a constant, so the class holds no
 * state, and each value can be used wherever a constant is required.
 */
namespace Plugins.GameCenter.Web
{
    public class TournamentMethod
    {
        public const string GetServerUtcDateTime = "Tournament/" + "GetServerUtcDateTime";
        public const string GetAllFinishedTournaments = "Tournament/" + "GetAllFinishedTournaments";
        public const string GetAvailableTournaments = "Tournament/" + "GetAvailableTournaments";
        public const string GetGameDetails = "Tournament/" + "GetGameDetails";
        public const string GetTournamentDetails = "Tournament/" + "GetTournamentDetails";
        public const string GetUserTournaments = "Tournament/" + "GetUserTournaments";
        public const string GetVideoFile = "Tournament/" + "GetVideoFile";
        public const string MarkGameServerAsStarted = "Tournament/" + "MarkGameServerAsStarted";
        public const string RegisterOnTournament = "Tournament/" + "RegisterOnTournament";
        public const string StoreGameResults = "Tournament/" + "StoreGameResults";
        public const string UnregisterFromTournament = "Tournament/" + "UnregisterFromTournament";
        public const string GetTournamentsGameInfo = "Tournament/" + "GetTournamentsGameInfo";
    }
}
