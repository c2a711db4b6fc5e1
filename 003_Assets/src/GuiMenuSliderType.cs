/// <summary>
/// The direction in which a GuiMenuSlider scrolls.
/// </summary>
public enum GuiMenuSliderType
{
    Horizontal,
    Vertical,
}
