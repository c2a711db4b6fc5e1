// Stands in for NGUI's UISlider: a value from 0 to 1 along its collider. A click sets the value at the
// clicked point and calls onValueChange. The Player's screen shows it with its value.
using System.Globalization;
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public delegate void OnValueChange(float val);

    public OnValueChange onValueChange;

    private float value;

    public float sliderValue
    {
        get { return value; }
        set { this.value = Mathf.Clamp01(value); }
    }

    protected void Update()
    {
        UIScreen.DispatchClick();
    }

    protected void OnClick()
    {
        Rect rect;
        float z;
        if (collider != null && UIScreen.ColliderRect(collider, out rect, out z) && rect.width > 0f)
        {
            sliderValue = (UIScreen.ClickPoint.x - rect.x) / rect.width;
            if (onValueChange != null)
            {
                onValueChange(sliderValue);
            }
        }
    }

    protected void OnGUI()
    {
        Rect rect;
        float z;
        if (UIScreen.IsRepaint && collider != null && UIScreen.IsShown(this) && UIScreen.ColliderRect(collider, out rect, out z))
        {
            UIScreen.Record(this, rect, value.ToString("0.00", CultureInfo.InvariantCulture), null, Color.white);
        }
    }
}
