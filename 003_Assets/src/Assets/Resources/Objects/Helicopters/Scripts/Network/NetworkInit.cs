/*
 * When Photon instantiates this object, this turns its NetworkRigidbody on only for copies owned
 * by another client, and off for the local copy or when there is no view.
 */
using UnityEngine;

using Assets.Scripts.Utils;

namespace Assets.Resources.Objects.Helicopters.Scripts.Network
{
    [RequireComponent(typeof(PhotonView))]
    public class NetworkInit : PhotonUnityBehaviour
    {
        protected override void OnPhotonInstantiate(PhotonMessageInfo info)
        {
            NetworkRigidbody networkRigidbody 	= GetComponent<NetworkRigidbody>();
            PhotonView view = NetworkView;
            networkRigidbody.enabled = view != null && !view.isMine;
        }
    }
}
