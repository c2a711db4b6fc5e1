/// <summary>
/// Lists six skin kinds, numbered consecutively from Stock as 0 to Ghost as 5.
/// </summary>
public enum SkinType
{
    Stock,
    Camouflage,
    Individuality,
    Chaos,
    Special,
    Ghost
}
