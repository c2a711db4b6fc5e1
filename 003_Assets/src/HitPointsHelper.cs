/*
 * Derives helicopter hit points from the factory's model data. It gives the highest fully upgraded
 * value across all models, and the value for one model at a given upgrade level, where upgrade
 * bonuses add up level by level.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

public static class HitPointsHelper
{
    /// <summary>
    /// Caches the result of the scan; zero means it has not been computed yet.
    /// </summary>
    private static int maxValue; 

    public static int MaxValue
    {
        get
        {
			// If every model's total is zero or less, the cache stays zero and the scan repeats on
			// each read.
			if (maxValue == 0)
			{
				// Enumerates every enum value, including Undefined, which the factory answers with
				// Md500 data. The scan therefore builds every model's data object.
				foreach (Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType heli in Enum.GetValues(typeof(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType)))
				{
                    HelicopterModelTypeDataBase hdb = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(heli);
                    int upHitPoints=hdb.MaxHitPoints+hdb.UpgradeHitPointsLevel1+hdb.UpgradeHitPointsLevel2+hdb.UpgradeHitPointsLevel3;
                    if (upHitPoints > maxValue)
                    {
                        maxValue = upHitPoints;
                    }
				}
			}
			return maxValue;
        }
    }

    public static int GetAdditionalValueForHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int additionalValue;

        HelicopterModelTypeDataBase heliInfo = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Bonuses are cumulative. With upgrades of 20, 30 and 50, Level2 adds 50 and Level3 adds
        // 100; any other level adds nothing.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                additionalValue = heliInfo.UpgradeHitPointsLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                additionalValue = heliInfo.UpgradeHitPointsLevel1 + heliInfo.UpgradeHitPointsLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                additionalValue = heliInfo.UpgradeHitPointsLevel1 + heliInfo.UpgradeHitPointsLevel2 + heliInfo.UpgradeHitPointsLevel3;
                break;
            default:
                additionalValue = 0;
                break;
        }
        return additionalValue;
    }

    public static int GetHitPointsForHelicopterModelAndHelicopterUpgradeLevelForStrength(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterModelTypeDataBase hdb = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        return hdb.MaxHitPoints + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }
}
