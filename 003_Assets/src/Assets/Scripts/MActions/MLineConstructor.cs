using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Class MLineConstructor.
    /// </summary>
    [ExecuteInEditMode]
    public class MLineConstructor : MonoBehaviour
    {
        /// <summary>
        /// The _link
        /// </summary>
        public MRouteConstructor _link;
        /// <summary>
        /// The _line
        /// </summary>
        public MLine _line;
        /// <summary>
        /// The _game object
        /// </summary>
        public GameObject _gameObject;
        /// <summary>
        /// The road
        /// </summary>
        public float road;

        /// <summary>
        /// Sets the selected.
        /// </summary>
        public void SetSelected()
        {
            // Only marks the line as selected; nothing here clears the flag.
            if (_line != null)
            {
                _line.selected = true;
            }
        }
    }
}
