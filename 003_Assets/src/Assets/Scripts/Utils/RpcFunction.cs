/*
 * Two remote call names with implicit values 0 and 1.
 */
namespace Assets.Scripts.Utils
{
    public enum RpcFunction
    {
        RpcTournamentPlayerConnected,
        RpcCanTryToConnentToTournament
    }
}
