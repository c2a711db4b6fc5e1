// Stands in for NGUI's UIFont, a bitmap font that labels print with (a prefab of its own). Nothing is
// drawn here, so it is only a name.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
