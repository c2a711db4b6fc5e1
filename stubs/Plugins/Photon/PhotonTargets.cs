// Stands in for PUN's PhotonTargets: who an RPC goes to. The buffered ones are kept for players
// who join later; here no one else ever joins, so they reach the same players as the plain ones.
public enum PhotonTargets
{
    All,
    Others,
    MasterClient,
    AllBuffered,
    OthersBuffered
}
