// Stands in for PUN's RoomInfo: a room as the lobby lists it. Its custom properties are only those
// the room lists in the lobby.
using ExitGames.Client.Photon;

public class RoomInfo
{
    private readonly Hashtable properties = new Hashtable();

    protected RoomInfo(string roomName)
    {
        name = roomName;
        open = true;
        visible = true;
    }

    /// <summary>
    /// A copy of the room as seen from the lobby now.
    /// </summary>
    internal RoomInfo(Room room) : this(room.name)
    {
        playerCount = room.playerCount;
        maxPlayers = room.maxPlayers;
        open = room.open;
        visible = room.visible;
        foreach (string key in room.propertiesListedInLobby)
        {
            if (room.customProperties.ContainsKey(key))
            {
                properties[key] = room.customProperties[key];
            }
        }
    }

    public string name { get; private set; }

    public int playerCount { get; protected set; }

    /// <summary>
    /// 0 means no limit.
    /// </summary>
    public int maxPlayers { get; set; }

    public bool open { get; set; }

    public bool visible { get; set; }

    public Hashtable customProperties
    {
        get { return properties; }
    }

    public override string ToString()
    {
        return string.Format("Room: '{0}' visible: {1} open: {2} max: {3} count: {4}", name, visible, open, maxPlayers, playerCount);
    }
}
