using UnityEngine;

/// <summary>
/// Base of the game's scripts on objects that Photon instantiates: Photon calls
/// OnPhotonInstantiate once the object exists in the room, with who made it.
/// </summary>
public abstract class PhotonUnityBehaviour : UnityBehaviour
{
    /// <summary>
    /// The object's PhotonView; null on an object that is not networked.
    /// </summary>
    public PhotonView NetworkView
    {
        get { return PhotonView.Get(this); }
    }

    protected virtual void OnPhotonInstantiate(PhotonMessageInfo info)
    {
    }
}
