/// <summary>
/// From no reflection to the full one; stored as an integer in the profile settings.
/// </summary>
public enum WaterReflectionLevel
{
    Off,
    Sky,
    Simple,
    Full
}
