/*
 * Component holding zone and target game objects assigned in the inspector.
 */
using UnityEngine;

namespace Assets.Scripts.MManager
{
    class MGameTargets : MonoBehaviour
    {
        public GameObject[] _zones;
        public GameObject[] _targets;
    }
}
