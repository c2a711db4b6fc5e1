namespace Scripts.Utils
{
    using System;
    using System.Globalization;

    using global::Assets.Scripts.Utils.Network;
    using global::Irrelevant.Assets.Scripts.Menu;
    using global::Irrelevant.Assets.Scripts.Utils.Network;

    /// <summary>
    /// A game started by the tournament service to host one tournament game, whose id it is given
    /// on the command line ("-tournamentGameId 12"). Such a game shows no tournaments of its own:
    /// it keeps its connection to the game server and opens the game's room, on a map drawn as the
    /// maps of other servers are and named after the id, which the game's players join by name.
    /// </summary>
    public static class AutoLoadedServer
    {
        private const string TournamentGameIdArgument = "-tournamentGameId";

        private static bool isRoomAskedFor;

        static AutoLoadedServer()
        {
            string[] arguments = Environment.GetCommandLineArgs();
            for (int i = 0; i < arguments.Length - 1; i++)
            {
                int id;
                if (arguments[i] == TournamentGameIdArgument && int.TryParse(arguments[i + 1], NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    TournamentGameId = id;
                }
            }
        }

        /// <summary>
        /// The tournament game hosted; 0 in a player's game.
        /// </summary>
        public static int TournamentGameId { get; private set; }

        public static bool IsAutoLoadedServer
        {
            get { return TournamentGameId > 0; }
        }

        public static string RoomName
        {
            get { return "Tournament" + TournamentGameId.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Run every frame: connects when the connection is down, and once in the lobby asks for
        /// the game's room; losing the connection asks for it again.
        /// </summary>
        public static void Update()
        {
            if (!PhotonNetwork.connected)
            {
                isRoomAskedFor = false;
                PhotonNetworkManager.Connect();
                return;
            }

            if (!isRoomAskedFor && PhotonNetwork.insideLobby)
            {
                var serverInformation = new ServerInformation
                {
                    Name = RoomName,
                    Map = LevelHelper.GetNewMap(),
                    GameType = GameType.DeathMatch,
                    GameTime = Options.GameTime,
                    MaxConnections = Options.MaxPlayersWithoutServer
                };
                isRoomAskedFor = PhotonNetworkManager.CreateServer(ServerType.Tournament, serverInformation, RoomName);
            }
        }
    }
}
