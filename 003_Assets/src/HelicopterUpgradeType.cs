/// <summary>
/// The value is the icon slot in the hangar and is stored in UpgradeData, so it stays 0-based and
/// contiguous.
/// </summary>
public enum HelicopterUpgradeType
{
    Speed,
    Strength,
    Bullet,
    Rocket,
    AutoAimingRocket
}
