/// <summary>
/// Stored as an integer in UpgradeData; the levels are consecutive because the code steps by one.
/// </summary>
public enum HelicopterUpgradeLevel
{
    WithoutUpgrade,
    Level1,
    Level2,
    Level3
}
