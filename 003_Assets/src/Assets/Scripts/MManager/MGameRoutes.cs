/*
 * Component holding route game objects assigned in the Unity inspector.
 */
using UnityEngine;

namespace Assets.Scripts.MManager
{
    class MGameRoutes : MonoBehaviour
    {
        public GameObject[] _routes;
    }
}
