using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Network
{
    /// <summary>
    /// The network movement component of a helicopter; NetworkInit enables it only on copies owned
    /// by other players.
    /// </summary>
    public class NetworkRigidbody : MonoBehaviour
    {
    }
}
