// Stands in for NGUI's UIWidget, the base of the drawn widgets: its colour and transform. Its localScale is
// its size in pixels, as in NGUI 2. A shown widget is recorded each frame for the Player's screen (see
// UIScreen).
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
    private Color widgetColor = Color.white;

    public Color color
    {
        get { return widgetColor; }
        set { widgetColor = value; }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    public virtual void MakePixelPerfect()
    {
    }

    /// <summary>
    /// The size around the centre, in units of localScale.
    /// </summary>
    protected virtual Vector2 RelativeSize
    {
        get { return Vector2.one; }
    }

    protected virtual string RecordedText
    {
        get { return null; }
    }

    protected virtual string RecordedTexture
    {
        get { return null; }
    }

    public bool GetScreenRect(out Rect rect, out float z)
    {
        return UIScreen.ScreenRect(transform, Vector3.zero, RelativeSize, out rect, out z);
    }

    protected virtual void Update()
    {
        UIScreen.DispatchClick();
    }

    protected virtual void OnGUI()
    {
        Rect rect;
        float z;
        if (UIScreen.IsRepaint && UIScreen.IsShown(this) && GetScreenRect(out rect, out z))
        {
            UIScreen.Record(this, rect, RecordedText, RecordedTexture, color);
        }
    }
}
