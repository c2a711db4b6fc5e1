/// <summary>
/// The overlay that explains the Apple game controller. While it is shown, the menus take no pad
/// or keyboard navigation.
/// </summary>
public static class AppleControllerInstruction
{
    public static bool IsActive { get; set; }
}
