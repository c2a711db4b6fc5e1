using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The MISSION_EDITOR object of the mission editor. Its children hold what is drawn for the
    /// mission: "Camera" and "Cameras" the camera curves that MEditorController turns into cinema
    /// routes.
    /// </summary>
    [ExecuteInEditMode]
    public class MRouteConstructor : MonoBehaviour
    {
    }
}
