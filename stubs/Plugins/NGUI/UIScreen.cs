// Stands in for what NGUI's UIRoot, UICamera and draw calls do for the widgets: where a widget sits on the
// screen, whether it is shown, and which collider the frame's click reaches. The root of a widget's
// hierarchy is UIRoot's pixel space: its origin at the screen centre, y up, one unit a pixel; a widget's
// pivot is its centre. A widget is shown while it is active, its nearest UIPanel is enabled, the UI camera
// of its root (a Camera under the root, if there is one) is enabled, and it lies on the screen. Shown
// widgets are recorded into the engine's GUI record during the OnGUI repaint, so the Player lists them.
// A click goes to the nearest (lowest z) shown collider or UIButton under a UIPanel that holds the point,
// which gets OnClick by SendMessage, as UICamera sends it.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.Internal;

internal static class UIScreen
{
    private static readonly Dictionary<Transform, Camera> Cameras = new Dictionary<Transform, Camera>();
    private static int camerasFrame = -1;
    private static int clickFrame = -1;

    public static Rect Bounds
    {
        get { return new Rect(0f, 0f, Screen.width, Screen.height); }
    }

    /// <summary>
    /// The click point of this frame in screen coordinates (origin top left).
    /// </summary>
    public static Vector2 ClickPoint
    {
        get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); }
    }

    public static bool IsRepaint
    {
        get { return Event.current != null && Event.current.type == EventType.Repaint; }
    }

    public static UIPanel NearestPanel(Transform t)
    {
        for (; t != null; t = t.parent)
        {
            var panel = t.GetComponent<UIPanel>();
            if (panel != null)
            {
                return panel;
            }
        }
        return null;
    }

    public static bool IsShown(Component component)
    {
        if (component == null || !component.gameObject.activeInHierarchy)
        {
            return false;
        }
        var panel = NearestPanel(component.transform);
        if (panel == null || !panel.enabled)
        {
            return false;
        }
        var camera = UICameraOf(component.transform.root);
        return camera == null || camera.enabled;
    }

    /// <summary>
    /// The screen rect of a box of the given size around a point, both in t's local space, cut to the
    /// screen; z is the depth relative to the root (nearer is lower). False when it lies off the screen.
    /// </summary>
    public static bool ScreenRect(Transform t, Vector3 localCenter, Vector2 localSize, out Rect rect, out float z)
    {
        var root = t.root;
        var p = root.InverseTransformPoint(t.TransformPoint(localCenter));
        var scale = t.lossyScale;
        var rootScale = root.lossyScale;
        var w = Mathf.Abs(localSize.x * scale.x / rootScale.x);
        var h = Mathf.Abs(localSize.y * scale.y / rootScale.y);
        var full = new Rect(Screen.width * 0.5f + p.x - w * 0.5f, Screen.height * 0.5f - p.y - h * 0.5f, w, h);
        z = p.z;
        var xMin = Mathf.Max(full.xMin, 0f);
        var yMin = Mathf.Max(full.yMin, 0f);
        var xMax = Mathf.Min(full.xMax, Screen.width);
        var yMax = Mathf.Min(full.yMax, Screen.height);
        rect = Rect.MinMaxRect(xMin, yMin, xMax, yMax);
        return xMax > xMin && yMax > yMin;
    }

    public static void Record(Component component, Rect rect, string text, string texture, Color color)
    {
        var kind = component.GetType().Name;
        if (color != Color.white)
        {
            kind += " #" + Hex(color.r) + Hex(color.g) + Hex(color.b) + (color.a < 1f ? Hex(color.a) : string.Empty);
        }
        GuiFrame.Record(kind, rect, text, texture);
    }

    /// <summary>
    /// Runs once a frame, from the first widget, panel or button that updates.
    /// </summary>
    public static void DispatchClick()
    {
        if (clickFrame == Time.frameCount)
        {
            return;
        }
        clickFrame = Time.frameCount;
        if (!GuiFrame.ClickedIn(Bounds))
        {
            return;
        }

        GameObject target = null;
        var nearest = float.MaxValue;
        Rect rect;
        float z;
        foreach (var collider in Object.FindObjectsOfType<Collider>())
        {
            if (collider.enabled && IsShown(collider) && ColliderRect(collider, out rect, out z) && GuiFrame.ClickedIn(rect) && z <= nearest)
            {
                nearest = z;
                target = collider.gameObject;
            }
        }
        foreach (var button in Object.FindObjectsOfType<UIButton>())
        {
            if (button.collider == null && button.isEnabled && IsShown(button) && button.GetScreenRect(out rect, out z)
                && GuiFrame.ClickedIn(rect) && z <= nearest)
            {
                nearest = z;
                target = button.gameObject;
            }
        }
        if (target != null)
        {
            target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }
    }

    public static bool ColliderRect(Collider collider, out Rect rect, out float z)
    {
        var box = collider as BoxCollider;
        if (box == null)
        {
            return ScreenRect(collider.transform, Vector3.zero, Vector2.one, out rect, out z);
        }
        return ScreenRect(collider.transform, box.center, new Vector2(box.size.x, box.size.y), out rect, out z);
    }

    private static Camera UICameraOf(Transform root)
    {
        if (camerasFrame != Time.frameCount)
        {
            Cameras.Clear();
            camerasFrame = Time.frameCount;
        }
        Camera camera;
        if (!Cameras.TryGetValue(root, out camera))
        {
            camera = root.GetComponentInChildren<Camera>();
            Cameras[root] = camera;
        }
        return camera;
    }

    private static string Hex(float value)
    {
        return Mathf.RoundToInt(Mathf.Clamp01(value) * 255f).ToString("X2", CultureInfo.InvariantCulture);
    }
}
