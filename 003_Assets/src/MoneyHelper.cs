/*
 * Prices and formats the pilot's in-game money, read from Profile.Pilot. Upgrade and repair costs
 * come from the current helicopter model's silver cost, taken from HelicopterModelTypeDataFactory.
 * Upgrade totals are built by calling GetCostOfUpgrade for each level already bought. Gold and
 * silver convert through the two exchange-rate constants, and the string helpers turn money and
 * second counts into display text with localized unit words.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

public static class MoneyHelper
{
    #region Constants

    /// <summary>
    /// Equals 10000. It is the fixed silver-per-gold rate for level 3 gold prices and for
    /// silver-to-gold conversion, and the top of the sliding rate in GoldToSilverExchange.
    /// </summary>
    public const int GoldSilverExchangeRateMax = GoldSilverExchangeRateMin * 2;

    /// <summary>
    /// The rate GoldToSilverExchange uses at 50 gold; it reaches the maximum at 1000 gold.
    /// </summary>
    public const int GoldSilverExchangeRateMin = 5000;

    public static bool CanMakePurchase
    {
        get { return true; }
    }

    public static bool IsPurchasePageAvailable
    {
        // On iOS the purchase page needs at least one loaded StoreKit product; on other platforms
        // it is always available.
        get { return (StoreKitManager.StoreKitProducts.Count > 0 || Version.IsIOs == false); }
    }

    #endregion


    #region Static properties

    public static float MoneyBackPercentage
    {
        // Returns the helicopter's Wear unchanged. GetCostOfRepair treats it as a fraction from 0
        // to 1, where 1 means there is nothing to pay.
        get { return Profile.Pilot.Helicopter.Wear; }
    }

    #endregion

    #region Public methods


    public static int GetCostOfAllUpgradesForCurrentPilot()
    {
        int cost = 0;
        // Sums over every upgrade type in the enum; types GetCostOfUpgrade does not price add 0.
        foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof (HelicopterUpgradeType)))
            cost += GetCostOfAllUpgradesForCurrentPilotForUpgradeType(helicopterUpgradeType);
        return cost;
    }

    public static int GetCostOfAllUpgradesForCurrentPilotForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        int cost = 0;

        // Counts each level up to the one owned, with level 3 at half price. For a vehicle costing
        // 100000 silver with Speed at level 3, half of 47000 is 23500; adding 21000 and 16000
        // gives 60500. Any other level adds nothing.
        switch (UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType))
        {
            case HelicopterUpgradeLevel.Level3:
                cost += Mathf.RoundToInt(
                    GetCostOfUpgrade(
                        Profile.Pilot.HelicopterModelType,
                        helicopterUpgradeType,
                        HelicopterUpgradeLevel.Level3
                    ) * 0.5f
                );
                cost += GetCostOfUpgrade(
                    Profile.Pilot.HelicopterModelType,
                    helicopterUpgradeType,
                    HelicopterUpgradeLevel.Level2
                );
                cost += GetCostOfUpgrade(
                    Profile.Pilot.HelicopterModelType,
                    helicopterUpgradeType,
                    HelicopterUpgradeLevel.Level1
                );
                break;
            case HelicopterUpgradeLevel.Level2:
                cost += GetCostOfUpgrade(
                    Profile.Pilot.HelicopterModelType,
                    helicopterUpgradeType,
                    HelicopterUpgradeLevel.Level2
                );
                cost += GetCostOfUpgrade(
                    Profile.Pilot.HelicopterModelType,
                    helicopterUpgradeType,
                    HelicopterUpgradeLevel.Level1
                );
                break;
            case HelicopterUpgradeLevel.Level1:
                cost += GetCostOfUpgrade(
                    Profile.Pilot.HelicopterModelType,
                    helicopterUpgradeType,
                    HelicopterUpgradeLevel.Level1
                );
                break;
        }
        return cost;
    }

    public static int GetCostOfRepair()
    {
        int vehicleCost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(
                Profile.Pilot.HelicopterModelType
            ).CostInSilver;
        // Wear is subtracted from 1, so a Wear of 0.25 on a 100000 silver helicopter costs 75000
        // before rounding.
        int cost = (int) (vehicleCost*(1f - Profile.Pilot.Helicopter.Wear));
        // Rounds up to the next multiple of 100 with integer division: 12345 becomes 12444 / 100 =
        // 124, then times 100 gives 12400.
        return (cost + 99)/100*100;
    }

    public static int GetCostOfUpgrade(
        HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType,
        HelicopterUpgradeLevel helicopterUpgradeLevel, bool convertToGoldIfNeeded = false
    )
    {
        float price;
        // Each price is a fixed share of this silver cost, cut to a whole number. Within each
        // type, level 3 costs the most.
        int vehicleCost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).CostInSilver;
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        price = (int) (vehicleCost*0.16f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        price = (int) (vehicleCost*0.21f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        price = (int) (vehicleCost*0.47f);
                        break;
                    default:
                        price = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.Strength:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        price = (int) (vehicleCost*0.11f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        price = (int) (vehicleCost*0.14f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        price = (int) (vehicleCost*0.32f);
                        break;
                    default:
                        price = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.Bullet:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        price = (int) (vehicleCost*0.05f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        price = (int) (vehicleCost*0.07f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        price = (int) (vehicleCost*0.16f);
                        break;
                    default:
                        price = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.Rocket:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        price = (int) (vehicleCost*0.08f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        price = (int) (vehicleCost*0.11f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        price = (int) (vehicleCost*0.24f);
                        break;
                    default:
                        price = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        price = (int) (vehicleCost*0.11f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        price = (int) (vehicleCost*0.14f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        price = (int) (vehicleCost*0.32f);
                        break;
                    default:
                        price = 0;
                        break;
                }
                break;
            // Unknown upgrade types or levels are priced at 0.
            default:
                price = 0;
                break;
        }

        // Prices normally round to the nearest 100 silver: 15999 becomes 159.99, then 160, then
        // 16000. Only level 3 with convertToGoldIfNeeded set is turned into gold at the maximum
        // rate and rounded to whole gold, so 47000 silver becomes 4.7 and then 5 gold.
        int precision = 100;
        if (helicopterUpgradeLevel == HelicopterUpgradeLevel.Level3)
            if (convertToGoldIfNeeded)
            {
                price /= GoldSilverExchangeRateMax;
                precision = 1;
            }
        return Mathf.RoundToInt(price/precision)*precision;
    }

    /// <summary>
    /// Splits the absolute value into groups of thousands and pads inner groups to three digits:
    /// 1005 becomes 1,005 and 1234567 becomes 1,234,567. Russian uses an apostrophe instead, so
    /// 1005 shows as 1'005. The minus sign goes back in front after grouping.
    /// </summary>
    public static string GetFormattedMoneyString(int money)
    {
        bool isMoneyNegative = money < 0;
        money = Mathf.Abs(money);
        int first = money%1000;
        int second = (money%1000000)/1000;
        int third = money/1000000;
        string moneyString = string.Empty;
        string delimiter = Profile.ProfileData.Language == Language.Russian ? "'" : ",";
        if (third != 0)
            moneyString = third + delimiter + second.ToString("D3") + delimiter + first.ToString("D3");
        else if (second != 0)
            moneyString = second + delimiter + first.ToString("D3");
        else
            moneyString = first.ToString();
        if (isMoneyNegative)
            moneyString = moneyString.Insert(0, "-");
        return moneyString;
    }

    public static string GetFormattedMoneyString(int money, bool isSilver)
    {
        string formatted = GetFormattedMoneyString(money);
        // Appends a space and the lowercased localized word for silver or gold.
        return isSilver ? formatted + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Silver).ToLower() : formatted + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Gold).ToLower();
    }

    public static string GetFormattedTimeHourMinutesSecondsString(int seconds)
    {
        // 3725 seconds, for example, gives 1 hour, 2 minutes and 5 seconds. The numbers are not
        // padded, and each is followed by its localized unit word.
        int hours = seconds/3600;
        int minutes = (seconds - (hours*3600))/60;
        int sec = seconds - (hours*3600) - (minutes*60);
        return (hours + LocalizationManager.ToLocalizedString(LocalizationKey.Hours) + " " + minutes +
                LocalizationManager.ToLocalizedString(LocalizationKey.Minutes) + " " + sec +
                LocalizationManager.ToLocalizedString(LocalizationKey.Seconds));
    }

    public static string GetFormattedTimeHourMinutesString(
        int seconds, bool drawLetters = false, bool drawDays = false, bool onlyHours = false
    )
    {
        // Take 93784 seconds: minutes is 1563, hours 26, minut 3, hour 2 and day 1. onlyHours
        // gives 26, the plain form gives 26:03, and with drawDays it becomes 1:02:03. Hours only
        // wrap at 24 when days are shown.
        int minutes = seconds/60;
        int hours = minutes/60;
        int minut = minutes%60;
        int hour = hours%24;
        int day = hours/24;
        if (onlyHours)
            return hours + (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Hours) : string.Empty);
        var add = (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Hours) + " " : ":");
        if (!drawDays || day == 0)
            return
                hours + add + minut.ToString("D2") +
                (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Minutes) : string.Empty);
        return
            day + (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Days) + " " : ":") +
            hour.ToString("D2") + add + minut.ToString("D2") +
            (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Minutes) : string.Empty);
    }

    public static int GoldToSilverExchange(int gold)
    {
        //y=5000+(10000-5000)/(1000-50)*(x-50) 
        var preOut = ((float) GoldSilverExchangeRateMin*gold/(1000 - 50) - GoldSilverExchangeRateMin*50/(1000f - 50) + GoldSilverExchangeRateMin);
        // 100 gold, for example, gives a rate of about 5263.16, so 526316 silver; the next line
        // cuts that down to 526000.
        int pre = Mathf.RoundToInt(gold*preOut);
        return pre/1000*1000;
    }

    public static bool IsEnoughMoneyToBuyHelicopter(HelicopterModelType helicopterModelType, int discountInPercentages = 0)
    {
        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(
            helicopterModelType
        );
        bool isGold = helicopterModelTypeData.IsGold;
        // PriceManager applies the discount before the comparison, and the model's IsGold flag
        // decides whether the gold or the silver balance is checked.
        int cost = PriceManager.GetPriceWithDiscount(helicopterModelTypeData.Cost, discountInPercentages);
        if (isGold)
            return Profile.Pilot.Gold >= cost;

        return Profile.Pilot.Money >= cost;
    }

    public static bool IsEnoughGoldToBuy(int goldValue)
    {
        return Profile.Pilot.Gold >= goldValue;
    }

    public static int SilverToGoldExchange(int silver)
    {
        // Integer division at the fixed maximum rate drops any remainder: 19999 silver gives 1
        // gold.
        return silver / GoldSilverExchangeRateMax;
    }

    #endregion
}
