/*
 * Computes helicopter speed from the factory's model data and the armory's passive speed item.
 * MaxValue scans every model once for the highest fully upgraded speed, caches it in a SecureInt32
 * and returns it through GetFullSpeed. The per-model method returns base speed plus cumulative
 * upgrades without the armory bonus.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityUtils.Secure;

public static class SpeedHelper
{
    private static SecureInt32 maxValue = new SecureInt32(0); 

	public static int MaxValue
    {
        get
        {
			// Zero marks the cache as empty, so if the maximum is zero or less, every read
			// rescans.
			if (maxValue.Value == 0)
			{
				foreach (Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType heli in Enum.GetValues(typeof(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType)))
				{
                    HelicopterModelTypeDataBase hdb = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(heli);
                    int upHitPoints=hdb.MaxSpeed+hdb.UpgradeSpeedLevel1+hdb.UpgradeSpeedLevel2+hdb.UpgradeSpeedLevel3;
                    if (upHitPoints > maxValue.Value)
                    {
                        maxValue.Value = upHitPoints;
                    }
				}
			}
                // The cast truncates the boosted float, so 230.9 becomes 230.
                return (int)GetFullSpeed(maxValue.Value);
        }
    }

    public static int GetAdditionalValueForHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int additionalValue;

        HelicopterModelTypeDataBase heliInfo = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                additionalValue = heliInfo.UpgradeSpeedLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                additionalValue = heliInfo.UpgradeSpeedLevel1 + heliInfo.UpgradeSpeedLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                additionalValue = heliInfo.UpgradeSpeedLevel1 + heliInfo.UpgradeSpeedLevel2 + heliInfo.UpgradeSpeedLevel3;
                break;
            default:
                additionalValue = 0;
                break;
        }
        return additionalValue;
    }

    public static int GetSpeedForHelicopterModelAndHelicopterUpgradeLevelForSpeed(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterModelTypeDataBase hdb = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Unlike MaxValue, this skips GetFullSpeed, so the passive speed bonus is not included.
        return hdb.MaxSpeed + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }

    /// <summary>
    /// The armory value is treated as a percentage. With PassiveSpeed selected and a value of 15,
    /// 200 becomes 230 before it is multiplied by modifier, whose default of 1 leaves it unchanged.
    /// </summary>
    public static float GetFullSpeed(float baseMaxSpeed, float modifier = 1f)
    {
        if (ArmoryManager.SelectedPassive == ArmoryItem.PassiveSpeed)
        {
            baseMaxSpeed *= (1f + ArmoryManager.GetValueModifier(ArmoryItem.PassiveSpeed)/100f);
        }
        return baseMaxSpeed*modifier;
    }
}
