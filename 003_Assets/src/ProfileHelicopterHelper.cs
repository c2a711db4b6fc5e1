using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.Helicopters;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

/// <summary>
/// The current pilot's helicopters: buying, selling, repairing, and stepping through the hangar
/// collection in the order the helicopters were bought.
/// </summary>
public static class ProfileHelicopterHelper
{
    private static readonly List<HelicopterModelType> helicoptersForShop = new List<HelicopterModelType>();
    private static float maxRocketCountOfAllHelicopter;

    /// <summary>
    /// The models the pilot does not own yet, as GetHelicoptersAvailableForSale found them last.
    /// </summary>
    public static List<HelicopterModelType> HelicoptersForShop
    {
        get { return helicoptersForShop; }
    }

    public static bool IsHelicopterFirstInCollection
    {
        get { return CurrentIndex <= 0; }
    }

    public static bool IsHelicopterLastInCollection
    {
        get { return CurrentIndex >= Profile.Pilot.HelicoptersCount - 1; }
    }

    /// <summary>
    /// The largest rocket load of any model, the full length of the hangar's ammunition bar.
    /// </summary>
    public static float MaxRocketCountOfAllHelicopter
    {
        get
        {
            if (maxRocketCountOfAllHelicopter == 0)
            {
                foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType)))
                {
                    int maxRocketCount = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).MaxRocketCount;
                    if (maxRocketCount > maxRocketCountOfAllHelicopter)
                    {
                        maxRocketCountOfAllHelicopter = maxRocketCount;
                    }
                }
            }
            return maxRocketCountOfAllHelicopter;
        }
    }

    private static int CurrentIndex
    {
        get { return Profile.Pilot.Helicopters.IndexOf(Profile.Pilot.Helicopter); }
    }

    public static bool HasHelicopter(HelicopterModelType helicopterModelType)
    {
        return Profile.Pilot.Helicopters.Exists(h => h.HelicopterModelType == helicopterModelType);
    }

    /// <summary>
    /// Adds the model to the pilot's helicopters with every upgrade at the given level. With
    /// needToPay the discounted price is taken in gold or silver as the model is priced, and a
    /// balance short of it buys nothing and shows the not-enough-money message. A model already
    /// owned is not bought again.
    /// </summary>
    public static void BuyHelicopter(HelicopterModelType helicopterModelType, bool needToPay = true, bool selectHelicopter = true, HelicopterUpgradeLevel helicopterUpgradeLevel = HelicopterUpgradeLevel.WithoutUpgrade, int discount = 0)
    {
        if (helicopterModelType == HelicopterModelType.Undefined || HasHelicopter(helicopterModelType))
        {
            return;
        }

        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        if (needToPay)
        {
            bool isGold = helicopterModelTypeData.IsGold;
            int cost = PriceManager.GetPriceWithDiscount(helicopterModelTypeData.Cost, discount);
            if (!MoneyHelper.IsEnoughMoneyToBuyHelicopter(helicopterModelType, discount))
            {
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { isGold, cost });
                return;
            }

            if (isGold)
            {
                Profile.Pilot.Gold -= cost;
            }
            else
            {
                Profile.Pilot.Money -= cost;
            }
            NetworkManager.LogMoney(Enums.MoneyHistoryType.BuyHelicopterForMoney, helicopterModelType.ToString(), -cost, isGold, false, string.Format("Discount={0}%", discount));
        }

        var helicopter = new PilotHelicopter(helicopterModelType);
        if (helicopterUpgradeLevel != HelicopterUpgradeLevel.WithoutUpgrade)
        {
            foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
            {
                helicopter.Upgrades.Add(new UpgradeData(helicopterUpgradeType, helicopterUpgradeLevel));
            }
        }

        Profile.Pilot.Helicopters.Add(helicopter);
        if (selectHelicopter)
        {
            Profile.Pilot.Helicopter = helicopter;
        }
        GetHelicoptersAvailableForSale();
        Profile.SynchronizeWithPlayerPrefs();
    }

    /// <summary>
    /// Sells the current helicopter for its price and the upgrades paid on it, both scaled by its
    /// wear, in gold for a gold model and in silver otherwise. The last helicopter is kept.
    /// </summary>
    public static void SellHelicopter()
    {
        if (Profile.Pilot.HelicoptersCount <= 1)
        {
            return;
        }

        HelicopterModelType helicopterModelType = Profile.Pilot.HelicopterModelType;
        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        int refund = (int)((MoneyHelper.GetCostOfAllUpgradesForCurrentPilot() + helicopterModelTypeData.Cost) * MoneyHelper.MoneyBackPercentage);
        if (helicopterModelTypeData.IsGold)
        {
            Profile.Pilot.Gold += refund;
        }
        else
        {
            Profile.Pilot.Money += refund;
        }

        int index = CurrentIndex;
        Profile.Pilot.Helicopters.RemoveAt(index);
        Profile.Pilot.Helicopter = Profile.Pilot.Helicopters[index > 0 ? index - 1 : 0];
        GetHelicoptersAvailableForSale();
        Profile.SynchronizeWithPlayerPrefs();
        NetworkManager.LogMoney(Enums.MoneyHistoryType.BuyHelicopterForMoney, string.Format("Sell_{0}", helicopterModelType), refund, helicopterModelTypeData.IsGold, false, string.Empty);
    }

    /// <summary>
    /// Refills HelicoptersForShop with every model the pilot does not own. Rah66Shambi is left
    /// out, as RankHelper leaves it out of the models a rank unlocks.
    /// </summary>
    public static void GetHelicoptersAvailableForSale()
    {
        helicoptersForShop.Clear();
        foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType)))
        {
            if (helicopterModelType != HelicopterModelType.Undefined && helicopterModelType != HelicopterModelType.Rah66Shambi && !HasHelicopter(helicopterModelType))
            {
                helicoptersForShop.Add(helicopterModelType);
            }
        }
    }

    public static void SelectNextHelicopter()
    {
        if (!IsHelicopterLastInCollection)
        {
            Profile.Pilot.Helicopter = Profile.Pilot.Helicopters[CurrentIndex + 1];
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    public static void SelectPrevHelicopter()
    {
        if (!IsHelicopterFirstInCollection)
        {
            Profile.Pilot.Helicopter = Profile.Pilot.Helicopters[CurrentIndex - 1];
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    /// <summary>
    /// While the repair boost is active, every worn helicopter of the pilot is made new for free.
    /// Called every frame by the menu.
    /// </summary>
    public static void AutoRepairAllHelicopters()
    {
        if (Profile.NoPilots || !UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Repair))
        {
            return;
        }

        bool repaired = false;
        foreach (PilotHelicopter helicopter in Profile.Pilot.Helicopters)
        {
            if (helicopter.NeedToRepair)
            {
                helicopter.Wear = 1f;
                repaired = true;
            }
        }

        if (repaired)
        {
            Profile.SynchronizeWithPlayerPrefs();
        }
    }
}
