// Stands in for NGUI's UIButton: a clickable object, its collider the area (else the widgets under it). A
// disabled button turns its collider off, so clicks pass it. The Player's screen shows it with the text of
// its label; the click reaches the object's scripts as OnClick (see UIScreen).
using UnityEngine;

public class UIButton : MonoBehaviour
{
    private bool buttonEnabled = true;

    public bool isEnabled
    {
        get { return buttonEnabled; }
        set
        {
            buttonEnabled = value;
            if (collider != null)
            {
                collider.enabled = value;
            }
        }
    }

    public bool GetScreenRect(out Rect rect, out float z)
    {
        if (collider != null)
        {
            return UIScreen.ColliderRect(collider, out rect, out z);
        }
        var found = false;
        rect = new Rect();
        z = 0f;
        foreach (var widget in GetComponentsInChildren<UIWidget>())
        {
            Rect widgetRect;
            float widgetZ;
            if (UIScreen.IsShown(widget) && widget.GetScreenRect(out widgetRect, out widgetZ))
            {
                rect = found ? Rect.MinMaxRect(Mathf.Min(rect.xMin, widgetRect.xMin), Mathf.Min(rect.yMin, widgetRect.yMin),
                    Mathf.Max(rect.xMax, widgetRect.xMax), Mathf.Max(rect.yMax, widgetRect.yMax)) : widgetRect;
                z = found ? Mathf.Min(z, widgetZ) : widgetZ;
                found = true;
            }
        }
        return found;
    }

    protected void Update()
    {
        UIScreen.DispatchClick();
    }

    protected void OnGUI()
    {
        Rect rect;
        float z;
        if (UIScreen.IsRepaint && buttonEnabled && UIScreen.IsShown(this) && GetScreenRect(out rect, out z))
        {
            var label = GetComponentInChildren<UILabel>();
            UIScreen.Record(this, rect, label != null ? label.text : null, null, Color.white);
        }
    }
}
