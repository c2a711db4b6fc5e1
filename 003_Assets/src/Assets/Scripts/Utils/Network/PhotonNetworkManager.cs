namespace Assets.Scripts.Utils.Network
{
    using System;

    using ExitGames.Client.Photon;

    using global::Assets.Scripts.Localization;
    using global::Assets.Scripts.Utils.Price;
    using global::Irrelevant.Assets.Scripts.Menu;
    using global::Irrelevant.Assets.Scripts.Utils.Network;

    using UnityEngine;

    /// <summary>
    /// The game's side of Photon: the connection to the game server of the region in use, the rooms
    /// of the matches, created and joined, and the way into a match once its room is joined. One
    /// object, kept over the scenes, takes Photon's callbacks and the game's RPCs; the first call
    /// makes it.
    /// </summary>
    public class PhotonNetworkManager : UnityBehaviour
    {
        public const int ServerPort = 5055;
        private const string ApplicationName = "LoadBalancing";

        /// <summary>
        /// The room's settings that the lobby lists, for the servers' list.
        /// </summary>
        private static readonly string[] ListedAttributes =
        {
            RoomHelper.ServerTypeAttribute, RoomHelper.NameAttribute, RoomHelper.MapAttribute, RoomHelper.GameTypeAttribute,
            RoomHelper.GameTimeAttribute, RoomHelper.RoundStakeAttribute, RoomHelper.OwnerExperienceAttribute, RoomHelper.GameCost
        };

        private static PhotonNetworkManager instance;

        /// <summary>
        /// Raised when the room asked for by CreateServer is open, with its name.
        /// </summary>
        public static event Action<ServerInformation> ServerCreated;

        /// <summary>
        /// The kind of server of the room joined; General outside a room.
        /// </summary>
        public static ServerType ConnectedToServerType { get; private set; }

        /// <summary>
        /// The view through which the game's RPCs go.
        /// </summary>
        public static PhotonView View
        {
            get { return GetInstance().GetComponent<PhotonView>(); }
        }

        /// <summary>
        /// Connects to the game server of the region in use.
        /// </summary>
        public static void Connect()
        {
            // The manager's object takes the answer.
            GetInstance();
            if (!PhotonNetwork.connected && !PhotonNetwork.connecting)
            {
                PhotonNetwork.ConnectToMaster(GetServerAddress(PingCloudRegions.closestRegion), ServerPort, ApplicationName, Options.Version);
            }
        }

        /// <summary>
        /// The address of each region's server, as the prices give it: Asia and Japan share the
        /// Korean one.
        /// </summary>
        public static string GetServerAddress(CloudServerRegion region)
        {
            switch (region)
            {
                case CloudServerRegion.US:
                    return PriceManager.GetAmericanServerAddress();
                case CloudServerRegion.EU:
                    return PriceManager.GetEuropeServerAddress();
                default:
                    return PriceManager.GetKoreanServerAddress();
            }
        }

        /// <summary>
        /// Asks for a room with the server's settings and a slot for each connection and its
        /// owner. Rooms of friends' games and tournaments are not listed: they are joined by name. A
        /// room without a name gets a new one.
        /// </summary>
        public static bool CreateServer(ServerType serverType, ServerInformation serverInformation, string roomName = null)
        {
            var properties = new Hashtable();
            properties[RoomHelper.ServerTypeAttribute] = (int)serverType;
            properties[RoomHelper.NameAttribute] = serverInformation.Name ?? string.Empty;
            properties[RoomHelper.MapAttribute] = (int)serverInformation.Map;
            properties[RoomHelper.GameTypeAttribute] = (int)serverInformation.GameType;
            properties[RoomHelper.GameTimeAttribute] = serverInformation.GameTime;
            properties[RoomHelper.RoundStakeAttribute] = serverInformation.RoundStake;
            properties[RoomHelper.OwnerExperienceAttribute] = serverInformation.OwnerExperience;
            properties[RoomHelper.GameCost] = serverInformation.GameCost != null ? (int)serverInformation.GameCost : 0;

            bool isListed = serverType == ServerType.General || serverType == ServerType.Personal;
            SetPlayerName();
            return PhotonNetwork.CreateRoom(roomName, isListed, true, serverInformation.MaxConnections + 1, properties, ListedAttributes);
        }

        /// <summary>
        /// Joins a server of the list.
        /// </summary>
        public static void JoinServer(ServerInformation serverInformation)
        {
            JoinPersonGame(serverInformation.RoomName);
        }

        /// <summary>
        /// Joins the room of that name, as a friend's invitation names it.
        /// </summary>
        public static void JoinPersonGame(string roomName)
        {
            if (!PhotonNetwork.insideLobby)
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ConnectingToGamingArea));
                return;
            }

            SetPlayerName();
            PhotonNetwork.JoinRoom(roomName);
        }

        #region Photon callbacks

        protected void OnCreatedRoom()
        {
            if (ServerCreated != null)
            {
                ServerCreated(new ServerInformation(PhotonNetwork.room));
            }
        }

        /// <summary>
        /// The match takes its settings from the room, and its map loads. A room whose map or game
        /// type this version does not know is left at once.
        /// </summary>
        protected void OnJoinedRoom()
        {
            Room room = PhotonNetwork.room;
            var server = new ServerInformation(room);
            if (server.Map == Level.Unknown || server.Map == Level.NotImplemented || !Enum.IsDefined(typeof(Level), server.Map) || server.GameType == GameType.NotImplemented)
            {
                PhotonNetwork.LeaveRoom();
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.UpdateToEnterMultiplayer));
                return;
            }

            ConnectedToServerType = (ServerType)room.GetAttribute<int>(RoomHelper.ServerTypeAttribute);
            Options.GameType = server.GameType;
            Options.GameTime = server.GameTime;
            Options.RoundStake = server.RoundStake;
            Options.GameCost = server.GameCost;
            Chat.ClearMessages();
            PlayerFactory.LoadMultiplayerGame(server.Map);
        }

        protected void OnLeftRoom()
        {
            ConnectedToServerType = ServerType.General;
            NetworkManager.CurrentTournamentGame = null;
        }

        protected void OnPhotonCreateRoomFailed()
        {
            NetworkManager.LastErrors.Push("Photon: the room could not be created");
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.Error));
        }

        protected void OnPhotonJoinRoomFailed()
        {
            NetworkManager.LastErrors.Push("Photon: the room could not be joined");
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive));
        }

        /// <summary>
        /// Losing the server in a match is told; in the menu the connection just comes back.
        /// </summary>
        protected void OnDisconnectedFromPhoton()
        {
            if (PlayerFactory.IsConnected)
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ConnectionLost));
            }
        }

        #endregion

        #region RPCs

        [RPC]
        protected void BonusObjectPickedUp(int bonusObjectId, double time)
        {
            BonusObjectManager.OnBonusObjectPickedUp(bonusObjectId, time);
        }

        [RPC]
        protected void ParashuteBonusSpawn(Vector3 spawnPosition)
        {
            BonusObjectManager.OnCallSpawnParashute(spawnPosition);
        }

        #endregion

        /// <summary>
        /// The menu lies outside every match: back in it, the match's room is left.
        /// </summary>
        protected override void OnLevelWasLoaded(int level)
        {
            if (PhotonNetwork.inRoom && Application.loadedLevelName == PlayerFactory.MenuSceneName)
            {
                PhotonNetwork.LeaveRoom();
            }
        }

        private static PhotonNetworkManager GetInstance()
        {
            if (instance == null)
            {
                var managerObject = new GameObject("PhotonNetworkManager");
                DontDestroyOnLoad(managerObject);
                managerObject.AddComponent<PhotonView>();
                instance = managerObject.AddComponent<PhotonNetworkManager>();
            }

            return instance;
        }

        private static void SetPlayerName()
        {
            PhotonNetwork.playerName = Profile.NoPilots ? string.Empty : Profile.Pilot.Name;
        }
    }
}
