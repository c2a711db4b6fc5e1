// Stands in for PUN's PhotonPlayer: a player in a room, numbered from 1 in the order of joining.
// The local player is -1 outside a room. The other players of a room exist only as its members:
// none of them runs in this process.
using ExitGames.Client.Photon;

public class PhotonPlayer
{
    private readonly Hashtable properties = new Hashtable();

    public PhotonPlayer(bool isLocal, int actorID, string name)
    {
        this.isLocal = isLocal;
        ID = actorID;
        this.name = name;
    }

    public int ID { get; internal set; }

    public string name { get; set; }

    public bool isLocal { get; private set; }

    public Hashtable customProperties
    {
        get { return properties; }
    }

    /// <summary>
    /// The player of that number in the room joined; null outside a room or for an unknown number.
    /// </summary>
    public static PhotonPlayer Find(int ID)
    {
        Room room = PhotonNetwork.room;
        return room != null ? room.FindPlayer(ID) : null;
    }

    public void SetCustomProperties(Hashtable propertiesToSet)
    {
        foreach (var pair in propertiesToSet)
        {
            if (pair.Value == null)
            {
                properties.Remove(pair.Key);
            }
            else
            {
                properties[pair.Key] = pair.Value;
            }
        }
    }

    public override string ToString()
    {
        return string.Format("#{0:00} '{1}'", ID, name);
    }
}
