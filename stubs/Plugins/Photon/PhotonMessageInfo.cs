// Stands in for PUN's PhotonMessageInfo: who sent an RPC or an instantiation, when (in
// PhotonNetwork.time) and through which view.
public class PhotonMessageInfo
{
    public PhotonMessageInfo(PhotonPlayer sender, double timestamp, PhotonView photonView)
    {
        this.sender = sender;
        this.timestamp = timestamp;
        this.photonView = photonView;
    }

    public PhotonPlayer sender { get; private set; }

    public double timestamp { get; private set; }

    public PhotonView photonView { get; private set; }

    public override string ToString()
    {
        return string.Format("[PhotonMessageInfo: sender={0} timestamp={1}]", sender, timestamp);
    }
}
