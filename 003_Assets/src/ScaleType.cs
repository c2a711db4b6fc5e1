/// <summary>
/// How RectHelper scales a layout rect: the position always follows the screen axes, the size
/// follows the size multiplier unless the type names the axis that should stretch with the screen.
/// </summary>
public enum ScaleType
{
    ScalePosition,
    ScalePositionAndWidth,
    ScalePositionAndHeight,
    ScalePositionAndSize,
}
