// Stands in for PUN's Photon.MonoBehaviour, the base of scripts that use their object's
// PhotonView.
namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView
        {
            get { return PhotonView.Get(this); }
        }
    }
}
