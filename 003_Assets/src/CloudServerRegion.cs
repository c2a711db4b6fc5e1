/// <summary>
/// Four server regions; EU is the zero value and so the default.
/// </summary>
public enum CloudServerRegion
{
    EU,
    US,
    Asia,
    Japan
}
