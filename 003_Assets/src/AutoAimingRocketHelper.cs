/*
 * Works out homing-rocket damage from each helicopter model's data. The full damage at an upgrade
 * level is the model's base damage plus the stacked upgrade bonuses. MaxValue scans every model
 * once for the largest fully upgraded damage and caches it in a static field shared by all
 * callers.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityUtils.Secure;

/// <summary>
/// Homing-rocket damage per model and upgrade level. No armory missile changes the damage, so the
/// full damage is the model's base plus its upgrade steps.
/// </summary>
public static class AutoAimingRocketHelper
{
    /// <summary>
    /// Zero means not computed yet, so if every model's full damage were 0, the scan would run
    /// again on each read.
    /// </summary>
    private static SecureInt32 maxValue = new SecureInt32(0);

    /// <summary>
    /// The largest damage of any model with all three upgrade steps bought.
    /// </summary>
    public static int MaxValue
    {
        get
        {
            if (maxValue.Value == 0)
            {
                // Every value of the model enum is checked; with full damages of 70 and 120, the
                // cache ends at 120.
                foreach (Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType modelType in Enum.GetValues(typeof(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType)))
                {
                    HelicopterModelTypeDataBase modelData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(modelType);
                    // Example: a base of 40 plus steps of 5, 10 and 15 gives 70.
                    int fullyUpgradedDamage = modelData.AutoAimingRocketDamage + modelData.UpgradeAutoAimingRocketDamageLevel1 + modelData.UpgradeAutoAimingRocketDamageLevel2 + modelData.UpgradeAutoAimingRocketDamageLevel3;
                    if (fullyUpgradedDamage > maxValue.Value)
                    {
                        maxValue.Value = fullyUpgradedDamage;
                    }
                }
            }
            return maxValue.Value;
        }
    }

    /// <summary>
    /// Upgrade bonuses stack: Level2 is steps 1 and 2, and unknown levels add 0.
    /// </summary>
    public static int GetAdditionalValueForHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int additionalValue;

        HelicopterModelTypeDataBase heliInfo = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Example: Level2 with steps of 5 and 10 adds 15; Level3 would add the third step too.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                additionalValue = heliInfo.UpgradeAutoAimingRocketDamageLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                additionalValue = heliInfo.UpgradeAutoAimingRocketDamageLevel1 + heliInfo.UpgradeAutoAimingRocketDamageLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                additionalValue = heliInfo.UpgradeAutoAimingRocketDamageLevel1 + heliInfo.UpgradeAutoAimingRocketDamageLevel2 + heliInfo.UpgradeAutoAimingRocketDamageLevel3;
                break;
            default:
                additionalValue = 0;
                break;
        }
        return additionalValue;
    }

    public static int GetFullAutoAimingRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterModelTypeDataBase modelData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Example: a base of 40 at Level2 with steps of 5 and 10 returns 55; an unknown level
        // returns the base alone.
        return modelData.AutoAimingRocketDamage + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }
}
