// Stands in for NGUI's UIPanel: the widgets under it (up to the next panel) are drawn only while it is
// enabled.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    protected void Update()
    {
        UIScreen.DispatchClick();
    }
}
