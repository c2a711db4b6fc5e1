/*
 * Computes bullet damage for helicopter models: the base damage and cumulative upgrade bonuses
 * come from the model data factory, and the currently selected armory gun's modifier is added
 * last. A lazily filled static cache holds the highest fully upgraded damage across every model
 * type; MaxValue returns it with the gun modifier added, MaxValueBase without.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

using UnityEngine;

using System;

/**
Class of help methods with bullets.
*/
public static class BulletHelper {
	
	/// <summary>
	/// Zero means not computed yet, so the first read of either property fills it. If every model's
	/// upgraded damage were zero, it would be recomputed on each read.
	/// </summary>
	private static int maxValue;

	public static int MaxValue {
		get {
			if (maxValue == 0) {
				initMaxValue();
			}
			// The gun modifier is applied at read time, so a change of selected gun shows up
			// without recomputing the cache.
			return BulletHelper.GetFullDamage( maxValue );
		}
	}
	
	public static int MaxValueBase {
		get {
			if (maxValue == 0) {
				initMaxValue();
			}
			return maxValue;
		}
	}
	
	private static void initMaxValue()
	{
		foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType))) {
			HelicopterModelTypeDataBase modelData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
			int fullyUpgradedDamage = modelData.BulletDamage + modelData.UpgradeBulletDamageLevel1 + modelData.UpgradeBulletDamageLevel2 + modelData.UpgradeBulletDamageLevel3;
			if (fullyUpgradedDamage > maxValue)
			{
				maxValue = fullyUpgradedDamage;
			}
		}
	}
	
	/**
	returns additional damage for bullet
	*/
	public static int GetAdditionalValueForHelicopterUpgradeLevel(
		HelicopterModelType helicopterModelType,
		HelicopterUpgradeLevel helicopterUpgradeLevel)
	{
		HelicopterModelTypeDataBase helicopterModelTypeDataBase =
			HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
		switch (helicopterUpgradeLevel)
		{
			case HelicopterUpgradeLevel.Level1:
				return helicopterModelTypeDataBase.UpgradeBulletDamageLevel1;
			case HelicopterUpgradeLevel.Level2:
				// Upgrade bonuses accumulate: Level2 returns the Level1 and Level2 bonuses
				// together, and Level3 returns all three.
				return helicopterModelTypeDataBase.UpgradeBulletDamageLevel1 + helicopterModelTypeDataBase.UpgradeBulletDamageLevel2;
			case HelicopterUpgradeLevel.Level3:
				return helicopterModelTypeDataBase.UpgradeBulletDamageLevel1 + helicopterModelTypeDataBase.UpgradeBulletDamageLevel2 + helicopterModelTypeDataBase.UpgradeBulletDamageLevel3;
		}
		// Any other upgrade level value adds no bonus.
		return 0;
	}

	/**
	returns damage for bullet
	*/
	public static int GetFullBulletDamageForHelicopterModelAndHelicopterUpgradeLevel(
		HelicopterModelType helicopterModelType,
		HelicopterUpgradeLevel helicopterUpgradeLevel)
	{
		HelicopterModelTypeDataBase helicopterModelTypeDataBase =
				HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
		return BulletHelper.GetFullDamage( 
			helicopterModelTypeDataBase.BulletDamage + BulletHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel)
		);
	}

	/**
	returns damage with gun coefs
	*/
	public static int GetFullDamage(int baseDamage) {
		// Only GunFire and GunPiercing add a modifier; any other selected gun leaves the damage
		// unchanged. For example, a base of 9 with a modifier of 3 gives 12.
		switch (ArmoryManager.SelectedGun) {
			case ArmoryItem.GunFire: 
				baseDamage = baseDamage + ArmoryManager.GetValueModifier(ArmoryItem.GunFire);
				break;
			case ArmoryItem.GunPiercing: 
				baseDamage = baseDamage + ArmoryManager.GetValueModifier(ArmoryItem.GunPiercing);
				break;
		}
		return baseDamage;
	}
}
