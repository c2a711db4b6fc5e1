/*
 * Static helpers for the current pilot's helicopter upgrades: buying and selling levels, reading
 * the current level, and turning an upgrade type and level into display names, icons, star counts
 * and numeric stats. State is shared through Profile.Pilot: purchases append UpgradeData entries
 * to Profile.Pilot.Helicopter.Upgrades, and both GetUpgradeLevel and the private Upgrade lookup
 * treat the last matching entry as the current one. A stat value is the model's base stat plus a
 * level bonus taken from a per-type helper class. Level3 is priced in gold, every other level in
 * money, and refunds are paid in money.
 */
using System;
using Assets.Plugins.Analytics;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;

/// <summary>
/// Upgrade helper.
/// </summary>
public static class UpgradeHelper
{
    #region Public methods

    /// <summary>
    /// Buies the upgrade.
    /// </summary>
    /// <returns><c>true</c> if upgrade bought successfully, <c>false</c> overwise.</returns>
    /// <param name="helicopterUpgradeType">Type of helicopter upgrade.</param>
    /// <param name="helicopterUpgradeLevel">Upgrade level.</param>
    public static bool BuyUpgrade(HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        bool buySuccessfully = false;
        // The cost is computed for the model stored on Profile.Pilot.Helicopter. A cost of zero or
        // less skips the whole purchase, and the method returns false without touching the
        // balances or the upgrade list.
        int upgradeCost = MoneyHelper.GetCostOfUpgrade(Profile.Pilot.Helicopter.HelicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel, true);
        if (upgradeCost > 0)
        {
            // Level3 is the gold tier, paid from Profile.Pilot.Gold and logged with the gold flag
            // set. All other levels draw on Profile.Pilot.Money.
            bool isGoldUpgrade = helicopterUpgradeLevel == HelicopterUpgradeLevel.Level3;
            // IsEnoughMoneyToBuyUpgrade recomputes the same cost and checks the same currency
            // rule, so the balance check and the deduction below agree on price and currency.
            if (UpgradeHelper.IsEnoughMoneyToBuyUpgrade(helicopterUpgradeType, helicopterUpgradeLevel))
            {
                buySuccessfully = true;
                if (isGoldUpgrade)
                {
                    Profile.Pilot.Gold -= upgradeCost;
                }
                else
                {
                    Profile.Pilot.Money -= upgradeCost;
                }

                // A new entry is appended and no existing entry is edited. Because GetUpgradeLevel
                // takes the last matching entry, the new level becomes the current one even when
                // older entries for this type remain in the list.
                Profile.Pilot.Helicopter.Upgrades.Add(new UpgradeData(helicopterUpgradeType, helicopterUpgradeLevel));
                // This runs after both the balance change and the list change, so the
                // synchronization sees the completed purchase.
                Profile.SynchronizeWithPlayerPrefs(false);
                // The description is the upgrade type, then "Upgrade_", then the model. For
                // example, a Speed upgrade on a model named X gives "SpeedUpgrade_X".
                var moneyHistoryDescription = string.Format("{0}Upgrade_{1}",
                                                            helicopterUpgradeType,
                                                            Profile.Pilot.Helicopter.HelicopterModelType);
                // The amount is negated so the log records the purchase as an outflow. The gold
                // flag and the level name are logged with it.
                NetworkManager.LogMoney(Enums.MoneyHistoryType.Buy,
                                        moneyHistoryDescription,
                                        -upgradeCost,
                                        isGoldUpgrade,
                                        false,
                                        helicopterUpgradeLevel.ToString());

                string itemName = "acbuy_" + Profile.Pilot.Helicopter.HelicopterModelType.ToString();
                // The package combines the upgrade type with the pilot's rank as an integer, not
                // with the upgrade level. For example, Rocket at rank value 4 gives "Rocket_lvl4".
                string package = helicopterUpgradeType.ToString() + "_lvl" + ((int)Profile.Pilot.Rank).ToString();
                // Gold prices are converted with MoneyHelper.GoldToSilverExchange before
                // reporting, so both currencies reach the analytics event on the converted scale.
                int cost = isGoldUpgrade ? MoneyHelper.GoldToSilverExchange(upgradeCost) : upgradeCost;
                Analytics.LogEvent("Shop Armament", itemName, package, cost);
            }
        }

        // This is true only when the cost was positive and the balance check passed.
        return buySuccessfully;
    }
    
    /// <summary>
    /// Gets the name for upgrade type.
    /// </summary>
    /// <returns>The name.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static string GetNameForUpgradeType(this HelicopterUpgradeType helicopterUpgradeType)
    {
        // This extension method maps each upgrade type to a localized display name, and Speed is
        // shown with the Control text. Any value outside the five handled cases throws
        // ArgumentException.
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.Control);
            }

            case HelicopterUpgradeType.Strength:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.Strength);
            }

            case HelicopterUpgradeType.Bullet:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.Machinegun);
            }            

            case HelicopterUpgradeType.Rocket:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.Rocket);
            }

            case HelicopterUpgradeType.AutoAimingRocket:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.AutoLock);
            }

            default:
            {
                throw new ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeType);
            }
        }
    }

    /// <summary>
    /// Gets the name for upgrade type parameter.
    /// </summary>
    /// <returns>The name for upgrade type parameter.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static string GetNameForUpgradeTypeParameter(this HelicopterUpgradeType helicopterUpgradeType)
    {
        // For Speed and Strength this matches GetNameForUpgradeType. The three weapon types
        // instead resolve to their damage texts: bullet damage, rocket damage and auto-lock
        // damage.
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.Control);
            }

            case HelicopterUpgradeType.Strength:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.Strength);
            }

            case HelicopterUpgradeType.Bullet:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.BulletDamage);
            }            

            case HelicopterUpgradeType.Rocket:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.RocketDamage);
            }

            case HelicopterUpgradeType.AutoAimingRocket:
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.AutoLockDamage);
            }

            default:
            {
                throw new ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeType);
            }
        }
    }

    /// <summary>
    /// Gets the next upgrade level.
    /// </summary>
    /// <returns>The next upgrade level.</returns>
    /// <param name="helicopterUpgradeLevel">Helicopter upgrade level.</param>
    public static HelicopterUpgradeLevel GetNextUpgradeLevel(HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        // Advances one level. Level3 wraps around to WithoutUpgrade instead of failing, so a
        // caller that needs to detect the top level must check for Level3 itself.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.WithoutUpgrade:
            {
                return HelicopterUpgradeLevel.Level1;
            }

            case HelicopterUpgradeLevel.Level1:
            {
                return HelicopterUpgradeLevel.Level2;
            }

            case HelicopterUpgradeLevel.Level2:
            {
                return HelicopterUpgradeLevel.Level3;
            }

            case HelicopterUpgradeLevel.Level3:
            {
                return HelicopterUpgradeLevel.WithoutUpgrade;
            }

            default:
            {
                throw new ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeLevel);
            }
        }
    }
    
    /// <summary>
    /// Gets the number of stars for upgrade level.
    /// </summary>
    /// <returns>The number of stars for upgrade level.</returns>
    /// <param name="helicopterUpgradeLevel">Helicopter upgrade level.</param>
    public static int GetNumberOfStarsForUpgradeLevel(this HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        // The star count equals the level number, from 0 for WithoutUpgrade up to 3 for Level3.
        // Any other value throws.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.WithoutUpgrade:
            {
                return 0;
            }

            case HelicopterUpgradeLevel.Level1:
            {
                return 1;
            }

            case HelicopterUpgradeLevel.Level2:
            {
                return 2;
            }

            case HelicopterUpgradeLevel.Level3:
            {
                return 3;
            }

            default:
            {
                throw new ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeLevel);
            }
        }
    }

    /// <summary>
    /// Gets the parameter additional value.
    /// </summary>
    /// <returns>The parameter additional value.</returns>
    /// <param name="helicopterModelType">Helicopter model type.</param>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    /// <param name="helicopterUpgradeLevel">Helicopter upgrade level.</param>
    public static int GetParameterAdditionalValue(HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        // Only the bonus over the base stat is returned, and each type delegates to its own helper
        // with the model and level. GetParameterValue adds this bonus to GetParameterInitialValue.
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
            {
                return SpeedHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
            }

            case HelicopterUpgradeType.Strength:
            {
                return HitPointsHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
            }

            case HelicopterUpgradeType.Bullet:
            {
                return BulletHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
            }            

            case HelicopterUpgradeType.Rocket:
            {
                return RocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
            }

            case HelicopterUpgradeType.AutoAimingRocket:
            {
                return AutoAimingRocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
            }

            default:
            {
                throw new ArgumentException("HelicopterUpgradeType is not supported: " + helicopterUpgradeType);
            }
        }
    }
    
    /// <summary>
    /// Gets the parameter additionla value.
    /// </summary>
    /// <returns>The parameter additionla value.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static int GetParameterAdditionlaValue(HelicopterUpgradeType helicopterUpgradeType)
    {
        // The model type is read from Profile.Pilot and the level from the pilot's upgrade list.
        HelicopterModelType helicopterModelType = Profile.Pilot.HelicopterModelType;
        HelicopterUpgradeLevel currentUpgradeLevel = UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType);
        // At Level3 the next level wraps to WithoutUpgrade, so for a fully upgraded type the
        // result is the WithoutUpgrade bonus minus the Level3 bonus.
        HelicopterUpgradeLevel nextUpgradeLevel = GetNextUpgradeLevel(currentUpgradeLevel);
        // The result is the next level's bonus minus the current one, which is what buying the
        // next level adds. For example, if the helper gives 10 at Level1 and 25 at Level2, a pilot
        // at Level1 gets 15.
        int parameterAdditionalValue = UpgradeHelper.GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, nextUpgradeLevel) - UpgradeHelper.GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, currentUpgradeLevel); 
        return parameterAdditionalValue;
    }
    
    /// <summary>
    /// Gets the parameter initial value.
    /// </summary>
    /// <returns>The parameter initial value.</returns>
    /// <param name="helicopterModelType">Helicopter model type.</param>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static int GetParameterInitialValue(HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType)
    {
        // Base stats come from the model's data object, and the upgrade type only selects which of
        // its five properties is returned.
        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
            {
                return helicopterModelTypeData.MaxSpeed;
            }

            case HelicopterUpgradeType.Strength:
            {
                return helicopterModelTypeData.MaxHitPoints;
            }

            case HelicopterUpgradeType.Bullet:
            {
                return helicopterModelTypeData.BulletDamage;
            }            

            case HelicopterUpgradeType.Rocket:
            {
                return helicopterModelTypeData.RocketDamage;
            }

            case HelicopterUpgradeType.AutoAimingRocket:
            {
                return helicopterModelTypeData.AutoAimingRocketDamage;
            }

            default:
            {
                throw new ArgumentException("HelicopterUpgradeType is not supported: " + helicopterUpgradeType);
            }
        }
    }
    
    /// <summary>
    /// Gets the parameter max value.
    /// </summary>
    /// <returns>The parameter max value.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static int GetParameterMaxValue(HelicopterUpgradeType helicopterUpgradeType)
    {
        // Bullet and Rocket read MaxValueBase from their helpers, while Speed, Strength and
        // AutoAimingRocket read MaxValue.
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
            {
                return SpeedHelper.MaxValue;
            }

            case HelicopterUpgradeType.Strength:
            {
                return HitPointsHelper.MaxValue;
            }

            case HelicopterUpgradeType.Bullet:
            {
                return BulletHelper.MaxValueBase;
            }            

            case HelicopterUpgradeType.Rocket:
            {
                return RocketHelper.MaxValueBase;
            }

            case HelicopterUpgradeType.AutoAimingRocket:
            {
                return AutoAimingRocketHelper.MaxValue;
            }

            default:
            {
                throw new ArgumentException("HelicopterUpgradeType is not supported: " + helicopterUpgradeType);
            }
        }
    }

    /// <summary>
    /// Gets the parameter value.
    /// </summary>
    /// <returns>The parameter value.</returns>
    /// <param name="helicopterModelType">Helicopter model type.</param>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    /// <param name="helicopterUpgradeLevel">Helicopter upgrade level.</param>
    public static int GetParameterValue(HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        // The final stat is base plus level bonus. For example, a base of 100 and a Level2 bonus
        // of 20 give 120. An unsupported type throws from the first call.
        int parameterInitialValue = UpgradeHelper.GetParameterInitialValue(helicopterModelType, helicopterUpgradeType);
        int parameterAdditionalValue = UpgradeHelper.GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel);
        int parameterValue = parameterInitialValue + parameterAdditionalValue;
        return parameterValue;
    }
     
    /// <summary>
    /// Gets the parameter value for current helicopter.
    /// </summary>
    /// <returns>The parameter value for current helicopter.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static int GetParameterValueForCurrentHelicopter(HelicopterUpgradeType helicopterUpgradeType)
    {
        // This is the same sum as GetParameterValue, except that the model and level are read from
        // Profile.Pilot instead of being passed in.
        HelicopterModelType helicopterModelType = Profile.Pilot.HelicopterModelType;
        HelicopterUpgradeLevel currentUpgradeLevel = UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType);

        int parameterInitialValue = UpgradeHelper.GetParameterInitialValue(helicopterModelType, helicopterUpgradeType);
        int parameterAdditionalValue = UpgradeHelper.GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, currentUpgradeLevel);
        int parameterValue = parameterInitialValue + parameterAdditionalValue;
        return parameterValue;
    }

    /// <summary>
    /// Gets the texture for upgrade type.
    /// </summary>
    /// <returns>The texture for upgrade type.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static Texture GetTextureForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        // Each type maps to a fixed resource path used as a key into
        // GuiMenuManager.Instance.MainMenuTextures, so that collection must already hold the path
        // when this is called.
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
            {
                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeControl"];
            }

            case HelicopterUpgradeType.Strength:
            {
                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeArmor"];
            }

            case HelicopterUpgradeType.Bullet:
            {
                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGun"];
            }            

            case HelicopterUpgradeType.Rocket:
            {
                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocket"];
            }

            case HelicopterUpgradeType.AutoAimingRocket:
            {
                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLock"];
            }

            default:
            {
                throw new ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeType);
            }
        }
    }

    /// <summary>
    /// Gets the upgrade level for upgrade type.
    /// </summary>
    /// <returns>The upgrade level.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static HelicopterUpgradeLevel GetUpgradeLevel(this HelicopterUpgradeType helicopterUpgradeType)
    {
        // The level starts at WithoutUpgrade, so a type with no entry in the list reports no
        // upgrade.
        HelicopterUpgradeLevel helicopterUpgradeLevel = HelicopterUpgradeLevel.WithoutUpgrade;
        
        // The whole list is scanned without stopping at the first match, so the last matching
        // entry wins. This is what lets BuyUpgrade append new entries instead of replacing old
        // ones.
        foreach (var upgrade in Profile.Pilot.Helicopter.Upgrades)
        {
            if (upgrade.UpgradeType == helicopterUpgradeType)
            {
                helicopterUpgradeLevel = upgrade.UpgradeLevel;
            }
        }

        return helicopterUpgradeLevel;
    }
    
    /// <summary>
    /// Determines whether is enough money to buy upgrade the specified helicopterUpgradeType helicopterUpgradeLevel.
    /// </summary>
    /// <returns><c>true</c> if there is enough money to buy upgrade the specified helicopterUpgradeType helicopterUpgradeLevel; otherwise, <c>false</c>.</returns>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    /// <param name="helicopterUpgradeLevel">Helicopter upgrade level.</param>
    public static bool IsEnoughMoneyToBuyUpgrade(HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        bool isEnough = false;
        // This is the same cost call as BuyUpgrade, so the check matches what will be charged.
        int upgradeCost = MoneyHelper.GetCostOfUpgrade(Profile.Pilot.Helicopter.HelicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel, true);
        bool isGoldUpgrade = helicopterUpgradeLevel == HelicopterUpgradeLevel.Level3;

        // The two checks exclude each other through isGoldUpgrade: levels below Level3 compare
        // against money and Level3 compares against gold. A balance equal to the cost counts as
        // enough.
        if (Profile.Pilot.Money >= upgradeCost && isGoldUpgrade == false)
        {
            isEnough = true;
        }

        if (Profile.Pilot.Gold >= upgradeCost && isGoldUpgrade)
        {
            isEnough = true;
        }

        return isEnough;
    }

    /// <summary>
    /// Sells all upgrades of the current helicopter.
    /// </summary>
    public static void SellAllUpgrades()
    {
        // Every upgrade type is paired with every level value in the order Enum.GetValues returns
        // them. The current level is re-read on each pass because a sale changes it.
        foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            foreach (HelicopterUpgradeLevel helicopterUpgradeLevel in Enum.GetValues(typeof(HelicopterUpgradeLevel)))
            {
                HelicopterUpgradeLevel currentHelicopterUpgradeLevel = UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType);
                // This comparison relies on the numeric order of the level enum. Assuming it
                // ascends from WithoutUpgrade to Level3, a type at Level2 runs as follows.
                // WithoutUpgrade passes the check, but the sell call ignores it. Level1 passes and
                // sells, which lowers the level to WithoutUpgrade. Level2 and Level3 then fail the
                // check. So each upgraded type ends at WithoutUpgrade after a single refund.
                if (currentHelicopterUpgradeLevel >= helicopterUpgradeLevel)
                {
                    UpgradeHelper.SellHelicopterUpgradeForCurrentPilot(helicopterUpgradeLevel, helicopterUpgradeType);
                }
            }
        }
    }

    /// <summary>
    /// Sell the upgrade with minimal helicopterUpgradeLevel for helicopterUpgradeType.
    /// </summary>
    /// <returns><c>true</c> if saled successfully, <c>false</c> otherwise.</returns>
    /// <param name="currentHelicopterUpgradeLevel">Current helicopter upgrade level.</param>
    /// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
    public static bool SellHelicopterUpgradeForCurrentPilot(HelicopterUpgradeLevel currentHelicopterUpgradeLevel, HelicopterUpgradeType helicopterUpgradeType)
    {
        bool saleSuccessfull = false;

        // WithoutUpgrade means there is nothing to sell, so the call returns false and changes
        // nothing.
        if (currentHelicopterUpgradeLevel != HelicopterUpgradeLevel.WithoutUpgrade)
        {
            // The refund is based on MoneyHelper's cost total for this upgrade type for the
            // current pilot. It is added to Money even when the level was bought with gold.
            int allUpgradesCosts = MoneyHelper.GetCostOfAllUpgradesForCurrentPilotForUpgradeType(helicopterUpgradeType);
            saleSuccessfull = true;
            // The int cast truncates the product. For example, a total of 1251 with a percentage
            // of 0.3 gives 375.3, so 375 is added.
            Profile.Pilot.Money += (int)(allUpgradesCosts * MoneyHelper.MoneyBackPercentage);
            // An entry for this type is expected to exist. The last matching entry is edited in
            // place, which is the same entry GetUpgradeLevel reads.
            UpgradeData upgrade = UpgradeHelper.Upgrade(helicopterUpgradeType);
            // The new level is one below the argument, not one below the stored level, and this
            // relies on the levels having consecutive numeric values.
            upgrade.UpgradeLevel = currentHelicopterUpgradeLevel - 1;
        }

        return saleSuccessfull;
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Returns the last UpgradeData in the pilot's helicopter list whose type matches, or null when
    /// none does. It uses the same last-wins rule as GetUpgradeLevel, so a sale edits the entry
    /// that defines the current level.
    /// </summary>
    private static UpgradeData Upgrade(HelicopterUpgradeType helicopterUpgradeType)
    {
        UpgradeData helicopterUpgrade = null;

        foreach (var upgrade in Profile.Pilot.Helicopter.Upgrades)
        {
            if (upgrade.UpgradeType == helicopterUpgradeType)
            {
                helicopterUpgrade = upgrade;
            }
        }

        return helicopterUpgrade;
    }

    #endregion
}
