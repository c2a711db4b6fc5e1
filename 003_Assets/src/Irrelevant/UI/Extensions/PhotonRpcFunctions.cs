namespace Irrelevant.UI.Extensions
{
    using global::Assets.Scripts.Utils.Network;

    using UnityEngine;

    /// <summary>
    /// The game's RPCs, sent to every player of the room through the view of PhotonNetworkManager,
    /// whose methods of the same names hand them to the game.
    /// </summary>
    public static class PhotonRpcFunctions
    {
        /// <summary>
        /// A bonus was picked up at that time of the server: every player counts its respawn from it.
        /// </summary>
        public static void BonusObjectPickedUp(int bonusObjectId, double time)
        {
            PhotonNetworkManager.View.RPC("BonusObjectPickedUp", PhotonTargets.All, bonusObjectId, time);
        }

        /// <summary>
        /// The parachute bonus drops at that point for every player.
        /// </summary>
        public static void ParashuteBonusSpawn(Vector3 spawnPosition)
        {
            PhotonNetworkManager.View.RPC("ParashuteBonusSpawn", PhotonTargets.All, spawnPosition);
        }
    }
}
