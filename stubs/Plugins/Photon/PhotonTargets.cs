// Stands in for PUN's PhotonTargets: who an RPC goes to. All is everyone in the room, of whom only
// this client runs in this process.
public enum PhotonTargets
{
    All
}
