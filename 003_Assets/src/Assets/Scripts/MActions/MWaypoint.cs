using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// A point of a route being drawn in the mission editor, a child of its MRoute, linked to the
    /// points before and after it.
    /// </summary>
    [ExecuteInEditMode]
    public class MWaypoint : MonoBehaviour
    {
        public MWaypoint Next;
        public MWaypoint Prev;
        public int _id;
    }
}
