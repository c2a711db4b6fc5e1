// Stands in for NGUI's UIAnchor, which keeps an object at a side of the screen. Here the screen keeps its
// size, so it only holds the depth offset that the code sets.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public int depthOffset;
}
