/*
 * Each public method builds one GET URL and passes it to the shared web request queue without
 * waiting; the reply comes back later through the handler. GetPathWithSecureToken makes the base
 * path with a token over the given values, and each caller then appends the same values as query
 * fields, escaping the strings. The token gets the raw values while the query gets escaped ones,
 * so changing a method's fields means changing both argument lists together, in the same order.
 */
#region

using System;
using Plugins.GameCenter.Web;
using Plugins.LorroBexCenter.Web;
using UnityUtils.Secure;

#endregion

namespace Plugins.Tournament
{
    /// <summary>
    /// Signed GET requests to the tournament service, built the way GameCenterRequests builds them: each
    /// query repeats the values passed to the secure token, in the same order. The lists come back as JSON
    /// arrays of Tournament, the details as one Tournament, the time as a JSON date (UTC) and
    /// (un)registering as an acknowledgement ({"Error":""}, or the reason in Error).
    /// </summary>
    public static class TournamentRequests
    {
        public static void GetAllFinishedTournaments(string deviceId, string pilotName, EndWwwRequestHandler endWebRequestHandler)
        {
            // A null deviceId becomes an empty query value; pilotName must not be null, because
            // Uri.EscapeDataString throws on null.
            StartRequest(
                string.Format("{0}&deviceId={1}&pilotName={2}",
                    GetPathWithSecureToken(TournamentMethod.GetAllFinishedTournaments, deviceId, pilotName),
                    Uri.EscapeDataString(deviceId ?? string.Empty), Uri.EscapeDataString(pilotName)), endWebRequestHandler);
        }

        public static void GetAvailableTournaments(int userId, string pilotName, int region, EndWwwRequestHandler endWebRequestHandler)
        {
            // Integers go into the query unescaped, since their digits need no escaping.
            StartRequest(
                string.Format("{0}&userId={1}&pilotName={2}&region={3}",
                    GetPathWithSecureToken(TournamentMethod.GetAvailableTournaments, userId, pilotName, region),
                    userId, Uri.EscapeDataString(pilotName), region), endWebRequestHandler);
        }

        public static void GetServerUtcDateTime(EndWwwRequestHandler endWebRequestHandler)
        {
            // No values are given, so the token is made over an empty parameter array and the URL
            // carries no other fields.
            StartRequest(GetPathWithSecureToken(TournamentMethod.GetServerUtcDateTime), endWebRequestHandler);
        }

        public static void GetTournamentDetails(int tournamentId, EndWwwRequestHandler endWebRequestHandler)
        {
            // The id appears twice, once in the token and once as the query field.
            StartRequest(
                string.Format("{0}&tournamentId={1}",
                    GetPathWithSecureToken(TournamentMethod.GetTournamentDetails, tournamentId), tournamentId),
                endWebRequestHandler);
        }

        /// <summary>
        /// The tournaments the pilot registered for, the finished ones included.
        /// </summary>
        public static void GetUserTournaments(int userId, string pilotName, EndWwwRequestHandler endWebRequestHandler)
        {
            StartRequest(
                string.Format("{0}&userId={1}&pilotName={2}",
                    GetPathWithSecureToken(TournamentMethod.GetUserTournaments, userId, pilotName),
                    userId, Uri.EscapeDataString(pilotName)), endWebRequestHandler);
        }

        public static void RegisterOnTournament(int tournamentId, int userId, string pilotName, EndWwwRequestHandler endWebRequestHandler)
        {
            // The query fields follow the token's parameter order: tournament, user, then pilot.
            StartRequest(
                string.Format("{0}&tournamentId={1}&userId={2}&pilotName={3}",
                    GetPathWithSecureToken(TournamentMethod.RegisterOnTournament, tournamentId, userId, pilotName),
                    tournamentId, userId, Uri.EscapeDataString(pilotName)), endWebRequestHandler);
        }

        public static void UnregisterFromTournament(int tournamentId, int userId, string pilotName, EndWwwRequestHandler endWebRequestHandler)
        {
            // Builds the same URL as RegisterOnTournament except for the method name in the path.
            StartRequest(
                string.Format("{0}&tournamentId={1}&userId={2}&pilotName={3}",
                    GetPathWithSecureToken(TournamentMethod.UnregisterFromTournament, tournamentId, userId, pilotName),
                    tournamentId, userId, Uri.EscapeDataString(pilotName)), endWebRequestHandler);
        }

        /// <summary>
        /// Example: "Tournament/GetUserTournaments" gives
        /// "&lt;Server&gt;/Tournament/GetUserTournaments?secureToken=&lt;token&gt;".
        /// </summary>
        private static string GetPathWithSecureToken(string methodName, params object[] parameters)
        {
            // Only the values are passed to the token generator; the server and method name are
            // not.
            return string.Format("{0}/{1}?secureToken={2}", Server, methodName,
                SecureUtils.GenerateSecureToken(parameters));
        }

        private static void StartRequest(string url, EndWwwRequestHandler endWebRequestHandler)
        {
            // The handler goes to the manager together with the timeout, and is called when the
            // request ends.
            WebRequestManager.AddWebRequest(url, RequestTimeoutSeconds, endWebRequestHandler);
        }

        /// <summary>
        /// The same limit, in seconds, applies to every request made here.
        /// </summary>
        private const int RequestTimeoutSeconds = 60;

        private const string Server = "https://tournaments.example/TournamentService.svc";
    }
}
