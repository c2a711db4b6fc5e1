/*
 * Turns one touch near a fixed anchor into a two-axis value in position, each axis clamped to
 * -2..2 in units of JoystickSize. Start derives sizes, the anchor, the knob clamp rectangle and
 * the touch radius from DeviceMultipliers.SizeMultiplier, and creates the knob and background
 * textures. Update adopts a touch inside the radius, follows it by fingerId until it ends, and
 * otherwise calls Reset to ease position back to zero.
 */
using UnityEngine;

public class Joystick : MonoBehaviour
{
    #region Static constants
    /// <summary>
    /// DELTA is the snap-to-zero threshold; EXP is the fraction removed per Reset call.
    /// </summary>
    const float DELTA = 0.01f;
    const float EXP = 0.2f;
    #endregion
    #region interface
    public bool Visible
    {
        get
        {
            return gameObject.active;
        }
        set
        {
            if (gameObject.active != value)
            {
                gameObject.active = value;
                gui.IsEnabled = value;
                guiBg.IsEnabled = value;
            }
        }
    }
    #endregion
    #region Parameters
    /// <summary>
    /// Replaced in Start by the squared radius used against sqrMagnitude.
    /// </summary>
    float touchSqrRadius = 40000;
    #endregion
    #region Public fields
    public Vector2 position;
    #endregion
    #region Member fields
    private GuiTexture gui;
    private GuiTexture guiBg;
    private Vector2 JoyInitialPosition;
    private Vector2 JoystickSize;
    private Rect JoystickBounds;
    private float scale;
    /// <summary>
    /// fingerId of the tracked touch, or -1 when none is tracked.
    /// </summary>
    int touchIndex;
    #endregion
    #region Unity messages
    /// <summary>
    /// Removes 20% of each axis per call and snaps it to zero below 0.01, e.g. 1.0, 0.8, 0.64; the
    /// knob follows unclamped.
    /// </summary>
    void Reset()
    {
        if (position.x != 0 || position.y != 0)
        {
            if (Mathf.Abs(position.x) < DELTA)
                position.x = 0;
            else
                position.x -= position.x * EXP;

            if (Mathf.Abs(position.y) < DELTA)
                position.y = 0;
            else
                position.y -= position.y * EXP;

            Vector2 pos;
            pos.x = JoyInitialPosition.x + position.x * JoystickSize.x;
            pos.y = JoyInitialPosition.y + position.y * JoystickSize.y;
            gui.Position = pos;
        }
    }
    void Start()
    {
        // Quarter of the shorter screen side, then squared: on 1280x720 that is 180, so 32400.
        touchSqrRadius = Mathf.Min(Screen.width, Screen.height) / 4f;
        touchSqrRadius *= touchSqrRadius;
        scale = DeviceMultipliers.SizeMultiplier;

        JoystickSize = new Vector2(  105 * scale / 2, 105 * scale / 2  );
        // With scale 1, JoystickSize is 52.5 each way and the anchor is (160.5, 152.5).
        JoyInitialPosition = new Vector2(108 * scale + JoystickSize.x, 100* scale + JoystickSize.y);

        JoystickBounds.xMin = JoyInitialPosition.x - JoystickSize.x * 1.5f;
        JoystickBounds.xMax = JoyInitialPosition.x + JoystickSize.x * 1.5f;
        // The y pair comes out inverted here; the swaps below restore min <= max for Mathf.Clamp.
        JoystickBounds.yMin = JoyInitialPosition.y + JoystickSize.y * 1.5f;
        JoystickBounds.yMax = JoyInitialPosition.y - JoystickSize.y * 1.5f;

        if (JoystickBounds.xMin > JoystickBounds.xMax)
        {
            var tmp = JoystickBounds.xMin;
            JoystickBounds.xMin = JoystickBounds.xMax;
            JoystickBounds.xMax = tmp;
        }
        if (JoystickBounds.yMin > JoystickBounds.yMax)
        {
            var tmp = JoystickBounds.yMin;
            JoystickBounds.yMin = JoystickBounds.yMax;
            JoystickBounds.yMax = tmp;
        }

        gui = GuiTexture.Instantiate();
        gui.Init(JoyInitialPosition, new Color(0.5f, 0.5f, 0.5f, 0.5f), (Texture)Resources.Load("Textures/ggui movie button inner"), new Vector2(scale, scale));
        guiBg = GuiTexture.Instantiate();
        // At scale 1 the background centre is (159.5, 151.5), near but not on the anchor.
        guiBg.Init(new Vector2(76*scale + 167 * scale / 2, 68* scale + 167 * scale / 2), new Color(0.5f, 0.5f, 0.5f, 0.5f), (Texture)Resources.Load("Textures/ggui movie button outer"), new Vector2(scale, scale));

        touchIndex = -1;
    }

    void Update()
    {
        int touchCount = Input.touchCount;
        bool touched = false;
        for (int i = 0; i < touchCount; ++i)
        {
            Touch touch = Input.GetTouch(i);
            Vector2 pos = touch.position;
            // The first touch inside the radius is adopted and the loop breaks, so later touches
            // aren't examined this frame.
            if (touchIndex == -1)
            {
                if ((pos - JoyInitialPosition).sqrMagnitude <= touchSqrRadius)
                {
                    touchIndex = touch.fingerId;
                    gui.Position = new Vector2(Mathf.Clamp(pos.x, JoystickBounds.xMin, JoystickBounds.xMax),
                        Mathf.Clamp(pos.y, JoystickBounds.yMin, JoystickBounds.yMax));

                    // At scale 1 a touch 105 px right of the anchor gives x = 105/52.5 = 2.
                    position.x = Mathf.Clamp((pos.x - JoyInitialPosition.x) / JoystickSize.x, -2, 2);
                    position.y = Mathf.Clamp((pos.y - JoyInitialPosition.y) / JoystickSize.y, -2, 2);
                    touched = true;
                    break;
                }
            }
            else if (touch.fingerId == touchIndex)
            {
                position.x = Mathf.Clamp((pos.x - JoyInitialPosition.x) / JoystickSize.x, -2, 2);
                position.y = Mathf.Clamp((pos.y - JoyInitialPosition.y) / JoystickSize.y, -2, 2);
                touched = true;
                gui.Position = new Vector2(Mathf.Clamp(pos.x, JoystickBounds.xMin, JoystickBounds.xMax),
                        Mathf.Clamp(pos.y, JoystickBounds.yMin, JoystickBounds.yMax));
                // Clearing touched lets the check below call Reset in this same frame.
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    touchIndex = -1;
                    touched = false;
                }
            }
        }

        // Also catches a tracked finger no longer reported, so position can't stay stuck.
        if (touchCount == 0 || !touched)
        {
            touchIndex = -1;
            Reset();
        }
    }
    #endregion
}
