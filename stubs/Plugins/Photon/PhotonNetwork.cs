// Stands in for PUN's PhotonNetwork, the face of the Photon multiplayer service. There is no
// network: ConnectToMaster never calls the address it is given and succeeds at once, and the rooms
// live in this process (PhotonCloud), one list per server address. Rooms are created, listed,
// joined and left here; RPCs reach the scripts of this process. The callbacks (OnConnectedToPhoton,
// OnJoinedLobby, OnCreatedRoom, OnJoinedRoom, OnLeftRoom, ...) reach every game object by
// SendMessage, as Photon sends them, on the frame after the call, as an answer of the server would.
using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using UnityEngine;

public static class PhotonNetwork
{
    /// <summary>
    /// Each player numbers its views from its player number times this.
    /// </summary>
    public const int MAX_VIEW_IDS = 1000;

    private static readonly PhotonPlayer LocalPlayer = new PhotonPlayer(true, -1, string.Empty);
    private static readonly List<PhotonView> Views = new List<PhotonView>();
    private static int lastUsedViewSubId;

    static PhotonNetwork()
    {
        autoJoinLobby = true;
    }

    /// <summary>
    /// Whether connecting also enters the lobby, whose room list the client then gets.
    /// </summary>
    public static bool autoJoinLobby { get; set; }

    public static bool connected { get; private set; }

    public static bool connecting { get; private set; }

    public static bool insideLobby { get; private set; }

    /// <summary>
    /// The address of the master server asked for by the last ConnectToMaster.
    /// </summary>
    public static string ServerAddress { get; private set; }

    public static Room room { get; private set; }

    public static bool inRoom
    {
        get { return room != null; }
    }

    public static PhotonPlayer player
    {
        get { return LocalPlayer; }
    }

    public static string playerName
    {
        get { return LocalPlayer.name; }
        set { LocalPlayer.name = value ?? string.Empty; }
    }

    public static PhotonPlayer[] playerList
    {
        get { return room != null ? room.Players.ToArray() : new[] { LocalPlayer }; }
    }

    /// <summary>
    /// The client that runs the game of the room; outside a room the client runs its own game.
    /// </summary>
    public static bool isMasterClient
    {
        get { return room == null || room.masterClient == LocalPlayer; }
    }

    public static bool isNonMasterClientInRoom
    {
        get { return room != null && room.masterClient != LocalPlayer; }
    }

    /// <summary>
    /// The server's clock in seconds; it runs on whatever the game's time scale.
    /// </summary>
    public static double time
    {
        get { return Time.realtimeSinceStartup; }
    }

    /// <summary>
    /// The players on the server: those in its rooms, and this client while it is outside them.
    /// </summary>
    public static int countOfPlayers
    {
        get
        {
            if (!connected)
            {
                return 0;
            }

            int count = room == null ? 1 : 0;
            foreach (Room serverRoom in PhotonCloud.RoomsOf(ServerAddress))
            {
                count += serverRoom.playerCount;
            }

            return count;
        }
    }

    /// <summary>
    /// Takes a connection to the master server at that address; the address is kept and never
    /// called. False while connected or connecting.
    /// </summary>
    public static bool ConnectToMaster(string masterServerAddress, int port, string appID, string gameVersion)
    {
        if (connected || connecting)
        {
            Debug.LogWarning("ConnectToMaster() failed. Can only connect while disconnected. Already connected to the master server " + ServerAddress);
            return false;
        }

        connecting = true;
        ServerAddress = masterServerAddress;
        PhotonHandler.Enqueue(() =>
        {
            if (!connecting)
            {
                return;
            }

            connecting = false;
            connected = true;
            SendMonoMessage("OnConnectedToPhoton");
            if (autoJoinLobby)
            {
                insideLobby = true;
                SendMonoMessage("OnJoinedLobby");
                SendMonoMessage("OnReceivedRoomListUpdate");
            }
            else
            {
                SendMonoMessage("OnConnectedToMaster");
            }
        });
        return true;
    }

    /// <summary>
    /// Leaves the room, if any, and the server.
    /// </summary>
    public static void Disconnect()
    {
        if (!connected && !connecting)
        {
            return;
        }

        bool wasInRoom = room != null;
        ExitRoom();
        connecting = false;
        connected = false;
        insideLobby = false;
        PhotonHandler.Enqueue(() =>
        {
            if (wasInRoom)
            {
                SendMonoMessage("OnLeftRoom");
            }

            SendMonoMessage("OnDisconnectedFromPhoton");
        });
    }

    /// <summary>
    /// The rooms the lobby lists: the visible rooms of the server, as they are now.
    /// </summary>
    public static RoomInfo[] GetRoomList()
    {
        var list = new List<RoomInfo>();
        if (connected)
        {
            foreach (Room serverRoom in PhotonCloud.RoomsOf(ServerAddress))
            {
                if (serverRoom.visible)
                {
                    list.Add(new RoomInfo(serverRoom));
                }
            }
        }

        return list.ToArray();
    }

    public static bool CreateRoom(string roomName)
    {
        return CreateRoom(roomName, true, true, 0, null, null);
    }

    /// <summary>
    /// Creates the room and joins it as its master client: OnCreatedRoom and OnJoinedRoom follow,
    /// or OnPhotonCreateRoomFailed when the server has a room of that name. A null name gets a new
    /// one. False when the client is not on the server outside a room.
    /// </summary>
    public static bool CreateRoom(string roomName, bool isVisible, bool isOpen, int maxPlayers, Hashtable customRoomProperties, string[] propsToListInLobby)
    {
        if (!connected || room != null)
        {
            Debug.LogError("CreateRoom() failed. Client is not on the master server outside a room.");
            return false;
        }

        string name = string.IsNullOrEmpty(roomName) ? Guid.NewGuid().ToString() : roomName;
        PhotonHandler.Enqueue(() =>
        {
            if (!connected || room != null)
            {
                return;
            }

            if (PhotonCloud.FindRoom(ServerAddress, name) != null)
            {
                SendMonoMessage("OnPhotonCreateRoomFailed");
                return;
            }

            var created = new Room(ServerAddress, name, isVisible, isOpen, maxPlayers, customRoomProperties, propsToListInLobby);
            PhotonCloud.RoomsOf(ServerAddress).Add(created);
            EnterRoom(created);
            SendMonoMessage("OnCreatedRoom");
            SendMonoMessage("OnJoinedRoom");
        });
        return true;
    }

    /// <summary>
    /// Joins the room of that name on the server: OnJoinedRoom follows, or OnPhotonJoinRoomFailed
    /// when there is no such room or it is closed or full.
    /// </summary>
    public static bool JoinRoom(string roomName)
    {
        if (!connected || room != null)
        {
            Debug.LogError("JoinRoom() failed. Client is not on the master server outside a room.");
            return false;
        }

        PhotonHandler.Enqueue(() =>
        {
            if (!connected || room != null)
            {
                return;
            }

            Room joined = PhotonCloud.FindRoom(ServerAddress, roomName);
            if (joined == null || !joined.open || joined.IsFull)
            {
                SendMonoMessage("OnPhotonJoinRoomFailed");
                return;
            }

            EnterRoom(joined);
            SendMonoMessage("OnJoinedRoom");
        });
        return true;
    }

    /// <summary>
    /// Leaves the room for the lobby: OnLeftRoom follows. The objects this client instantiated in
    /// it go with it.
    /// </summary>
    public static bool LeaveRoom()
    {
        if (room == null)
        {
            return false;
        }

        ExitRoom();
        insideLobby = autoJoinLobby;
        PhotonHandler.Enqueue(() =>
        {
            SendMonoMessage("OnLeftRoom");
            if (insideLobby)
            {
                SendMonoMessage("OnJoinedLobby");
            }
        });
        return true;
    }

    /// <summary>
    /// Instantiates the prefab under Resources for everyone in the room, owned by this client,
    /// and sends it OnPhotonInstantiate. Null outside a room.
    /// </summary>
    public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, int group)
    {
        if (room == null)
        {
            Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Client should be in a room.");
            return null;
        }

        var prefab = Resources.Load(prefabName, typeof(GameObject)) as GameObject;
        if (prefab == null)
        {
            Debug.LogError("Failed to Instantiate prefab: " + prefabName + ". Verify the Prefab is in a Resources folder.");
            return null;
        }

        var instance = (GameObject)UnityEngine.Object.Instantiate(prefab, position, rotation);
        PhotonView view = instance.GetComponent<PhotonView>() ?? instance.AddComponent<PhotonView>();
        view.viewID = AllocateViewID();
        view.ownerId = LocalPlayer.ID;
        view.group = group;
        instance.SendMessage("OnPhotonInstantiate", new PhotonMessageInfo(LocalPlayer, time, view), SendMessageOptions.DontRequireReceiver);
        return instance;
    }

    /// <summary>
    /// Destroys an object for everyone: the client's own ones, or any as the master client.
    /// </summary>
    public static void Destroy(GameObject targetGo)
    {
        if (targetGo == null)
        {
            return;
        }

        PhotonView view = targetGo.GetComponent<PhotonView>();
        if (view != null && !view.isMine && !isMasterClient)
        {
            Debug.LogError("Failed to Destroy " + targetGo.name + ": only its owner or the master client may destroy it.");
            return;
        }

        UnityEngine.Object.Destroy(targetGo);
    }

    public static void Destroy(PhotonView targetView)
    {
        if (targetView != null)
        {
            Destroy(targetView.gameObject);
        }
    }

    /// <summary>
    /// Drops the buffered RPCs of the view, which players joining later would get. No other
    /// player joins from this process, so none are kept.
    /// </summary>
    public static void RemoveRPCs(PhotonView targetPhotonView)
    {
    }

    internal static void Register(PhotonView view)
    {
        if (!Views.Contains(view))
        {
            Views.Add(view);
        }
    }

    internal static void Unregister(PhotonView view)
    {
        Views.Remove(view);
    }

    /// <summary>
    /// Sends a Photon callback to every game object, as PUN does.
    /// </summary>
    internal static void SendMonoMessage(string methodName, params object[] parameters)
    {
        foreach (UnityEngine.Object found in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
        {
            var gameObject = (GameObject)found;
            if (parameters != null && parameters.Length > 0)
            {
                gameObject.SendMessage(methodName, parameters[0], SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                gameObject.SendMessage(methodName, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    private static int AllocateViewID()
    {
        int owner = Math.Max(LocalPlayer.ID, 0);
        lastUsedViewSubId = lastUsedViewSubId % (MAX_VIEW_IDS - 1) + 1;
        return owner * MAX_VIEW_IDS + lastUsedViewSubId;
    }

    private static void EnterRoom(Room joined)
    {
        insideLobby = false;
        joined.Add(LocalPlayer);
        room = joined;
    }

    /// <summary>
    /// Takes the local player out of the room at once; the room closes when no one is left, and the
    /// objects this client instantiated are destroyed.
    /// </summary>
    private static void ExitRoom()
    {
        if (room == null)
        {
            return;
        }

        Room left = room;
        int actorID = LocalPlayer.ID;
        left.Remove(LocalPlayer);
        if (left.playerCount == 0)
        {
            PhotonCloud.Remove(left);
        }

        room = null;
        LocalPlayer.ID = -1;
        foreach (PhotonView view in Views.ToArray())
        {
            if (view != null && view.ownerId == actorID && actorID > 0)
            {
                UnityEngine.Object.Destroy(view.gameObject);
            }
        }
    }
}
