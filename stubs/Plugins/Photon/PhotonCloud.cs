// Part of the Photon stand-in, not of PUN: the Photon servers of this process. Each server
// address keeps its own rooms, as each region's server does; nothing is sent to the address. The
// tests open rooms here as if other clients had made them (the Player has no command for it):
// their players are members of the room that run nowhere.
using System.Collections.Generic;
using ExitGames.Client.Photon;

public static class PhotonCloud
{
    private static readonly Dictionary<string, List<Room>> Servers = new Dictionary<string, List<Room>>();

    /// <summary>
    /// The open rooms of the server at that address.
    /// </summary>
    public static List<Room> RoomsOf(string serverAddress)
    {
        List<Room> rooms;
        if (!Servers.TryGetValue(serverAddress ?? string.Empty, out rooms))
        {
            rooms = new List<Room>();
            Servers[serverAddress ?? string.Empty] = rooms;
        }

        return rooms;
    }

    public static Room FindRoom(string serverAddress, string roomName)
    {
        return RoomsOf(serverAddress).Find(r => r.name == roomName);
    }

    /// <summary>
    /// Opens a room made by other clients, with that many players in it, on the server at that
    /// address (null: the one this process connects to). Its lobby lists every custom property.
    /// </summary>
    public static Room OpenRoom(string serverAddress, string roomName, int maxPlayers, int playerCount, Hashtable customProperties, bool isVisible = true)
    {
        string address = serverAddress ?? PhotonNetwork.ServerAddress;
        var keys = new List<string>();
        if (customProperties != null)
        {
            foreach (object key in customProperties.Keys)
            {
                keys.Add(key.ToString());
            }
        }

        var room = new Room(address, roomName, isVisible, true, maxPlayers, customProperties, keys.ToArray());
        for (int i = 0; i < playerCount; i++)
        {
            room.Add(new PhotonPlayer(false, 0, "Player" + (i + 1)));
        }

        RoomsOf(address).Add(room);
        return room;
    }

    /// <summary>
    /// The other clients leave the room; it closes once no one is left in it.
    /// </summary>
    public static void CloseRoom(Room room)
    {
        foreach (PhotonPlayer player in room.Players.ToArray())
        {
            if (!player.isLocal)
            {
                room.Remove(player);
            }
        }

        if (room.playerCount == 0)
        {
            Remove(room);
        }
    }

    public static void Clear()
    {
        Servers.Clear();
    }

    internal static void Remove(Room room)
    {
        RoomsOf(room.ServerAddress).Remove(room);
    }
}
