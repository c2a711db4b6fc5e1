/// <summary>
/// Font sizes of the 960 x 640 layout, in points; Normal is the size of running text.
/// </summary>
public enum FontSize
{
    Normal,
    NormalBold,
    Pt18,
    Pt20,
    Pt24,
    Pt25,
    Pt28,
    Pt30,
    Pt36,
    Pt72,
}
