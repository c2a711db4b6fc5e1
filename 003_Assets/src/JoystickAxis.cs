/*
 * Maps each game control to a joystick axis or button, reads its current value, and lets the
 * player rebind it. Reading goes from GetJoystickValue to GetButtonValue (0 or 1) or GetAxisValue
 * (negated if inverted, clamped, then shaped by ApplySensitivity). Rebinding shares
 * isAnyAxisSelected and selectedAxis. SelectControlAxis starts it and snapshots the resting values
 * of axes 1 to 10. Each Update call then binds the first held button, or the axis that moved
 * furthest from its snapshot, and that ends the selection. The text helpers show a prompt for the
 * control being rebound, or the current binding of any other control.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using UnityEngine;

public static class JoystickAxis
{
    public enum ControlAxises
    {
        Forward,            // up/down
        Rotation,           // left/right
        Vertical,           // vertical - depends config
        Strafe,             // horiz
        FireBullet,         // fire
        FireRocket,
        FireAutoRocket      // lock
    };

    /// <summary>
    /// One entry per ControlAxises member; SetAxis swaps entries in place, and readers look them up
    /// on each call, so a new binding takes effect on the next read.
    /// </summary>
    public static readonly Dictionary<ControlAxises, JoystickAxisInfo> Axises = new Dictionary<ControlAxises, JoystickAxisInfo>(7);

    /// <summary>
    /// Resting axis values taken when rebinding starts; slot i holds JoystickAxis(i+1), which is
    /// why Update reads it with changedAxis - 1.
    /// </summary>
    private static readonly float[] AxisesDefaultValues = new float[10];
    private static bool isAnyAxisSelected;
    private static ControlAxises selectedAxis;

    /// <summary>
    /// Button numbers here are zero-based indices, while axis numbers match the 1-based
    /// JoystickAxis input names.
    /// </summary>
    static JoystickAxis()
    {
        // index of the axis from the gamepad
        Axises[ControlAxises.Forward] = new JoystickAxisInfo(2, false, true);
        Axises[ControlAxises.Rotation] = new JoystickAxisInfo(3, false);
        Axises[ControlAxises.Vertical] = new JoystickAxisInfo(4, false, true);
        Axises[ControlAxises.Strafe] = new JoystickAxisInfo(1, false);
        Axises[ControlAxises.FireBullet] = new JoystickAxisInfo(0, true);
        Axises[ControlAxises.FireRocket] = new JoystickAxisInfo(1, true);
        Axises[ControlAxises.FireAutoRocket] = new JoystickAxisInfo(3, true);
    }

    public static bool IsAnyAxisSelected { get { return isAnyAxisSelected; } }

    public static bool IsJoystickConnected { get; set; }

    public static int SelectedAxisIndex { get { return (int)selectedAxis; } }

    public static float Sensitivity
    {
        // Stored on the profile; ApplySensitivity reads it on every axis query, so a change
        // applies to the next value.
        get { return Profile.ProfileData.JoystickSensitivity; }

        set { Profile.ProfileData.JoystickSensitivity = value; }
    }

    public static void Awake()
    {
        // Clears any selection left over, so no control starts out waiting for input.
        isAnyAxisSelected = false;
    }

    public static float GetJoystickValue(ControlAxises axis)
    {
        if (!IsJoystickConnected)
        {
            // Without a joystick every control reads as neutral and Input is not queried.
            return 0;
        }

        return Axises[axis].IsButtonNotAxis ? GetButtonValue(axis) : GetAxisValue(axis);
    }

    public static string GetNameForAxis(ControlAxises controlAxis)
    {
        string axisText = string.Empty;

        switch (controlAxis)
        {
            case ControlAxises.Forward:
                axisText = LocalizationManager.ToLocalizedString(LocalizationKey.Forwad);
                break;
            case ControlAxises.Rotation:
                axisText = LocalizationManager.ToLocalizedString(LocalizationKey.Rotation);
                break;
            case ControlAxises.Vertical:
                axisText = LocalizationManager.ToLocalizedString(LocalizationKey.Vertical);
                break;
            case ControlAxises.Strafe:
                axisText = LocalizationManager.ToLocalizedString(LocalizationKey.Strafe);
                break;
            case ControlAxises.FireBullet:
                axisText = LocalizationManager.ToLocalizedString(LocalizationKey.Bullet);
                break;
            case ControlAxises.FireRocket:
                axisText = LocalizationManager.ToLocalizedString(LocalizationKey.Rocket);
                break;
            case ControlAxises.FireAutoRocket:
                axisText = LocalizationManager.ToLocalizedString(LocalizationKey.AutoLock);
                break;
        }

        return axisText;
    }

    public static string GetStringForAxis(int axisIndex)
    {
        string axisText = string.Empty;

        // Only the control that is still awaiting input gets a prompt; any other index shows its
        // binding through GetValueForAxis.
        if ((SelectedAxisIndex == axisIndex) && isAnyAxisSelected)
        {
            switch ((ControlAxises)axisIndex)
            {
                case ControlAxises.Forward:
                    axisText = LocalizationManager.ToLocalizedString(LocalizationKey.MoveForward);
                    break;
                case ControlAxises.Rotation:
                    axisText = LocalizationManager.ToLocalizedString(LocalizationKey.RotateToTheRight);
                    break;
                case ControlAxises.Vertical:
                    axisText = LocalizationManager.ToLocalizedString(LocalizationKey.MoveUp);
                    break;
                case ControlAxises.Strafe:
                    axisText = LocalizationManager.ToLocalizedString(LocalizationKey.StrafeToTheRight);
                    break;
                case ControlAxises.FireBullet:
                    axisText = LocalizationManager.ToLocalizedString(LocalizationKey.FireBy) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Bullet);
                    break;
                case ControlAxises.FireRocket:
                    axisText = LocalizationManager.ToLocalizedString(LocalizationKey.FireBy) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Rocket);
                    break;
                case ControlAxises.FireAutoRocket:
                    axisText = LocalizationManager.ToLocalizedString(LocalizationKey.FireBy) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.AutoLock);
                    break;
            }
        }
        else
        {
            axisText = GetValueForAxis((ControlAxises)axisIndex);
        }

        return axisText;
    }

    public static string GetValueForAxis(ControlAxises controlAxis)
    {
        // Buttons are shown one-based (binding 0 reads as button 1); axes show their number as is,
        // since axis numbers already start at 1.
        return (Axises[controlAxis].IsButtonNotAxis ?
                LocalizationManager.ToLocalizedString(LocalizationKey.Button) :
                LocalizationManager.ToLocalizedString(LocalizationKey.Axis)) +
                " " +
                (Axises[controlAxis].AxisNumber + (Axises[controlAxis].IsButtonNotAxis ? 1 : 0));
    }

    public static void SelectControlAxis(object[] objects)
    {
        if (objects != null && objects.Length > 0)
        {
            // objects[0] must be a boxed int, or the unboxing cast throws.
            int axisIndex = (int)objects[0];
            // Picking the control that is already waiting cancels. Picking any other control
            // switches to it and takes a fresh snapshot of resting axis values.
            if ((axisIndex == SelectedAxisIndex) && isAnyAxisSelected)
            {
                isAnyAxisSelected = false;
            }
            else
            {
                isAnyAxisSelected = true;
                selectedAxis = (ControlAxises)axisIndex;
                SetDefaultAxises();
            }
        }
    }

    public static void Update()
    {
        if (isAnyAxisSelected)
        {
            // Scans buttons 0 to 19 and binds the first one held, which ends the selection.
            for (int i = 0; i < 20; ++i)
            {
                string buttonName = "joystick button " + i;
                bool isKey = Input.GetKey(buttonName);

                if (isKey)
                {
                    SetAxis(i, true, false);
                    break;
                }
            }

            int changedAxis = GetChangedAxis();
            if (changedAxis != -1)
            {
                float axisValue = Input.GetAxis("JoystickAxis" + changedAxis);

                // Marked inverted when the axis moved below its resting value, so pushing that way
                // later reads as positive.
                SetAxis(changedAxis, false, axisValue < AxisesDefaultValues[changedAxis - 1]);
            }
        }
    }

    private static float ApplySensitivity(float axisValue, ControlAxises axis)
    {
        // Skipping code execution if axis value is zero
        if (axisValue == 0)
        {
            return 0;
        }

        // Upper bound of the exponential curve
        const float X2 = 2f;
        // Sensitivity sets where the exponential window [x1, 2] starts. At 1, x1 = 1.9 and the
        // curve is near linear: input 0.5 gives about 0.49. At 0, x1 is about -6.69 and input 0.5
        // gives about 0.013, so small deflections are damped.
        float x1 = X2 - 0.1f - (Mathf.Exp(1 - Sensitivity) - 1) * 5f;
        float k = X2 - x1;

        float axisValuePositive = Mathf.Abs(axisValue);
        float n = axisValuePositive * k + x1;

        float exp = Mathf.Exp(n);

        // Normalizing the curve value to [0, 1]
        float lerp = (exp - Mathf.Exp(x1)) / (Mathf.Exp(X2) - Mathf.Exp(x1));
        // The curve is built on the magnitude, so the sign is restored here; an input of ±1 gives
        // n = 2 and so ±1.
        return Mathf.Clamp(lerp * Mathf.Sign(axisValue), -1f, 1f);
    }

    private static float GetAxisValue(ControlAxises axis)
    {
        float value = Input.GetAxis("JoystickAxis" + Axises[axis].AxisNumber);
        if (Axises[axis].IsInvertedAxis)
        {
            value *= -1.0f;
        }

        // Raw input is clamped to [-1, 1] so the curve's normalization stays within 0..1 before
        // the sign is applied.
        return ApplySensitivity(Mathf.Clamp(value, -1.0f, 1.0f), axis);
    }

    private static float GetButtonValue(ControlAxises axis)
    {
        string buttonName = "joystick 1 button " + Axises[axis].AxisNumber;
        bool isKey = Input.GetKey(buttonName);
        return isKey ? 1 : 0;
    }

    private static int GetChangedAxis()
    {
        // Starting at 0.5 acts as a dead zone: an axis must move more than 0.5 from its snapshot,
        // and among those the largest move wins. The result -1 means none did.
        float diff = 0.5f;
        int retAxis = -1;
        for (int i = 0; i < 10; ++i)
        {
            float currentAxis = Input.GetAxis("JoystickAxis" + (i + 1));

            if (Mathf.Abs(AxisesDefaultValues[i] - currentAxis) > diff)
            {
                diff = Mathf.Abs(AxisesDefaultValues[i] - currentAxis);
                retAxis = i + 1;
            }
        }

        return retAxis;
    }

    private static void SetAxis(int axisNumber, bool isButton, bool isInverted)
    {
        isAnyAxisSelected = false;
        // Replaces the whole entry for the control being rebound and ends the selection.
        Axises[selectedAxis] = new JoystickAxisInfo(axisNumber, isButton, isInverted);
    }

    private static void SetDefaultAxises()
    {
        for (int i = 0; i < 10; ++i)
        {
            AxisesDefaultValues[i] = Input.GetAxis("JoystickAxis" + (i + 1));
        }
    }
}
