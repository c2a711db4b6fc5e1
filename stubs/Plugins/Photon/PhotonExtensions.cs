// Stands in for the extension methods of PUN (its Extensions class) that the game calls.
using UnityEngine;

public static class PhotonExtensions
{
    public static PhotonView GetPhotonView(this GameObject go)
    {
        return go.GetComponent<PhotonView>();
    }
}
