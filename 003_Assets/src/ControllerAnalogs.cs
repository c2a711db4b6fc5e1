/// <summary>
/// The sticks and triggers of a game pad, as JoystickGameController reads them from its
/// ControllerPacket.
/// </summary>
public enum ControllerAnalogs
{
    LEFTX,
    LEFTY,
    RIGHTX,
    RIGHTY,
    LEFTTRIGGER,
    RIGHTTRIGGER
}
