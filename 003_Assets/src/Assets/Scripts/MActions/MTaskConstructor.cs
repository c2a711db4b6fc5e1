using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// The mission editor's object that holds the tasks being edited, each an MTaskInstance child.
    /// </summary>
    [ExecuteInEditMode]
    public class MTaskConstructor : MonoBehaviour
    {
    }
}
