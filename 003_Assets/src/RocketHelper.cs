/*
 * Computes rocket damage from the factory's model data plus the selected armory rocket. The
 * highest fully upgraded base damage across models is scanned once and cached. MaxValue,
 * MaxValueBase and the per-model lookup all pass their value through GetFullDamage on each read,
 * so changing the selected rocket changes every result without a rescan.
 */
using System;

using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

public static class RocketHelper 
{
    /// <summary>
    /// Cached base damage without any armory bonus; zero means it has not been scanned yet.
    /// </summary>
    private static int maxValue;

	public static int MaxValue
    {
        get
        {
			if (maxValue == 0)
			{
				initMaxValue();
			}
			return GetFullDamage(maxValue);
        }
    }

    public static int MaxValueBase 
    {
        get
        {
            if (maxValue == 0)
            {
                initMaxValue();
            }
            return GetFullDamage(maxValue);
        }
    }

    /// <summary>
    /// Adds each model's base damage and its three upgrade steps and keeps the largest total. The
    /// callers run it only while the cache is zero.
    /// </summary>
    private static void initMaxValue()
    {
        foreach (Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType heli in Enum.GetValues(typeof(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType)))
        {
            HelicopterModelTypeDataBase hdb = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(heli);
            int upHitPoints = hdb.RocketDamage + hdb.UpgradeRocketDamageLevel1 + hdb.UpgradeRocketDamageLevel2 + hdb.UpgradeRocketDamageLevel3;
            if (upHitPoints > maxValue)
            {
                maxValue = upHitPoints;
            }
        }
    }

    public static int GetAdditionalValueForHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int additionalValue;

        HelicopterModelTypeDataBase heliInfo = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Cumulative, as for hit points: Level2 adds the first two upgrade steps, and any other
        // level adds nothing.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                additionalValue = heliInfo.UpgradeRocketDamageLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                additionalValue = heliInfo.UpgradeRocketDamageLevel1 + heliInfo.UpgradeRocketDamageLevel2; ;
                break;
            case HelicopterUpgradeLevel.Level3:
                additionalValue = heliInfo.UpgradeRocketDamageLevel1 + heliInfo.UpgradeRocketDamageLevel2 + heliInfo.UpgradeRocketDamageLevel3;
                break;
            default:
                additionalValue = 0;
                break;
        }
        return additionalValue;
    }

    public static int GetFullRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterModelTypeDataBase hdb = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        return GetFullDamage(hdb.RocketDamage + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel));
    }

    public static int GetFullDamage(int baseDamage)
    {
        // Only RocketFire and RocketExplosive add their armory modifier, and any other selection
        // returns the damage unchanged. A base of 40 with a modifier of 10 gives 50.
        switch (ArmoryManager.SelectedRocket)
        {
            case ArmoryItem.RocketFire:
                baseDamage += ArmoryManager.GetValueModifier(ArmoryItem.RocketFire);
                break;
            case ArmoryItem.RocketExplosive:
                baseDamage += ArmoryManager.GetValueModifier(ArmoryItem.RocketExplosive);
                break;
        }
        return baseDamage;
    }
}
