// Stands in for PUN's Room: a room of the Photon server this process connects to. Its players are
// numbered from 1 in the order of joining; the first is its master client until it leaves, then
// the one with the lowest number. A room closes when its last player leaves.
using System.Collections.Generic;
using ExitGames.Client.Photon;

public class Room : RoomInfo
{
    private readonly List<PhotonPlayer> players = new List<PhotonPlayer>();
    private int lastActorID;

    internal Room(string serverAddress, string roomName, bool isVisible, bool isOpen, int maxPlayers, Hashtable customProperties, string[] propsToListInLobby)
        : base(roomName)
    {
        ServerAddress = serverAddress;
        visible = isVisible;
        open = isOpen;
        this.maxPlayers = maxPlayers;
        propertiesListedInLobby = propsToListInLobby ?? new string[0];
        if (customProperties != null)
        {
            SetCustomProperties(customProperties);
        }
    }

    public string[] propertiesListedInLobby { get; private set; }

    public PhotonPlayer masterClient { get; private set; }

    internal string ServerAddress { get; private set; }

    internal List<PhotonPlayer> Players
    {
        get { return players; }
    }

    internal bool IsFull
    {
        get { return maxPlayers > 0 && playerCount >= maxPlayers; }
    }

    /// <summary>
    /// Sets or, for a null value, removes the custom properties given; the others stay.
    /// </summary>
    public void SetCustomProperties(Hashtable propertiesToSet)
    {
        foreach (var pair in propertiesToSet)
        {
            if (pair.Value == null)
            {
                customProperties.Remove(pair.Key);
            }
            else
            {
                customProperties[pair.Key] = pair.Value;
            }
        }
    }

    internal PhotonPlayer FindPlayer(int actorID)
    {
        return players.Find(p => p.ID == actorID);
    }

    internal void Add(PhotonPlayer player)
    {
        player.ID = ++lastActorID;
        players.Add(player);
        playerCount = players.Count;
        if (masterClient == null)
        {
            masterClient = player;
        }
    }

    internal void Remove(PhotonPlayer player)
    {
        players.Remove(player);
        playerCount = players.Count;
        if (masterClient == player)
        {
            masterClient = null;
            foreach (PhotonPlayer other in players)
            {
                if (masterClient == null || other.ID < masterClient.ID)
                {
                    masterClient = other;
                }
            }
        }
    }
}
