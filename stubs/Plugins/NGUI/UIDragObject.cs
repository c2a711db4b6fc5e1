// Stands in for NGUI's UIDragObject: dragging its collider moves the target. The Player clicks and does
// not drag, so the target only moves when the code moves it.
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
    public Transform target;
}
