/// <summary>
/// Holds one control's binding: the joystick axis or button number, whether it is a button (kept as
/// a private enum and exposed as a bool), and whether axis values are negated.
/// </summary>
public class JoystickAxisInfo
{
    private readonly JoystickInputType joystickInputType;

    public JoystickAxisInfo(int axisNumber, bool isButtonNotAxis, bool isInvertedAxis = false)
    {
        joystickInputType = isButtonNotAxis ? JoystickInputType.Button : JoystickInputType.Axis;

        AxisNumber = axisNumber;
        IsInvertedAxis = isInvertedAxis;
    }

    public int AxisNumber { get; set; }

    public bool IsButtonNotAxis
    {
        get { return joystickInputType == JoystickInputType.Button; }
    }

    public bool IsInvertedAxis { get; set; }

    private enum JoystickInputType
    {
        Axis,
        Button
    }
}
