using System;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The boosts screen, opened from the hangar on the boost it chose. The small window shows the
/// boost with its time left and offers it for a day, a week or a month in gold, with the VIP
/// discount; the row of icons below picks another boost.
/// </summary>
public static class GuiMenuUpgradeBonus
{
    private static Duration currentDuration = Duration.Day;

    /// <summary>
    /// The boost shown; the hangar sets it before opening the screen.
    /// </summary>
    public static UpgradeBonus CurrentUpgradeBonus { get; set; }

    public static void Awake()
    {
        currentDuration = Duration.Day;
        GuiMenuCommon.Draw.ResetDescriptionScroll();
    }

    public static void Back()
    {
        GuiMenuCommon.Click.OnBackClick(null);
    }

    public static void OnGui()
    {
        DrawDialogName();

        GuiMenuCommon.Draw.DrawMainWindowSmall(UpgradeBonusHelper.GetNameForUpgradeBonus(CurrentUpgradeBonus).ToUpper(), false);
        GuiMenuCommon.Draw.DrawDescriptionAtWindowSmall(GetDescription());

        DrawDurations();
        DrawBuyButton();
        DrawIcons();
    }

    public static void Update()
    {
        GuiMenuCommon.Draw.UpdateDescriptionSlider();
    }

    private static void DrawDialogName()
    {
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), Back, true);

        string title = LocalizationManager.ToLocalizedString(LocalizationKey.Boosts);
        string description = "<" + LocalizationManager.ToLocalizedString(LocalizationKey.BuyUpgradeBonuses).ToLower() + ">";
        GuiMenuCommon.Draw.DrawTitle(title, description);
    }

    /// <summary>
    /// The boost's description, then how long it still runs and whether it renews itself.
    /// </summary>
    private static string GetDescription()
    {
        string state;
        if (CurrentUpgradeBonus.IsUpgradeBonusInstalled())
        {
            int secondsLeft = (int)UpgradeBonusHelper.GetSecondsLeftForUpgradeBonusInstalled(CurrentUpgradeBonus);
            state = string.Format("{0}: {1}", LocalizationManager.ToLocalizedString(LocalizationKey.Installed),
                MoneyHelper.GetFormattedTimeHourMinutesString(secondsLeft, true, true));

            int autoBuyPeriod = UpgradeBonusHelper.GetAutoBuyPeriod(CurrentUpgradeBonus);
            if (autoBuyPeriod > 0)
            {
                state += string.Format("\n{0}: {1} {2}", LocalizationManager.ToLocalizedString(LocalizationKey.AutoRenew), autoBuyPeriod,
                    LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong));
            }
        }
        else
        {
            state = LocalizationManager.ToLocalizedString(LocalizationKey.NotInstalled);
        }

        return UpgradeBonusHelper.GetDescriptionForUpgradeBonus(CurrentUpgradeBonus) + "\n\n" + state;
    }

    /// <summary>
    /// The three offers in the places of the mission difficulties, each with its length and
    /// price; the one chosen is framed.
    /// </summary>
    private static void DrawDurations()
    {
        Texture icon = CurrentUpgradeBonus.GetIconForUpgradeBonus();
        int index = 0;
        foreach (Duration duration in Enum.GetValues(typeof(Duration)))
        {
            string label = string.Format("{0}\n{1}", GetDurationText(duration), MoneyHelper.GetFormattedMoneyString(GetPrice(duration), false));
            GuiMenuCommon.Draw.DrawComplexityIconAtWindowSmall(icon, label, OnDurationClick, new object[] { duration }, index, duration == currentDuration);
            index++;
        }
    }

    private static void DrawBuyButton()
    {
        string label = LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper();
        // VIP pilots see their boost discount on the button.
        if (Profile.Pilot.HasVipStatus)
        {
            label += string.Format(" -{0}%", VipStatusHelper.BoostDiscountInPercentages);
        }

        GuiMenuCommon.Draw.DrawBottomCentralButton(label, OnBuyClick, Consts.MainWindowSmallLeft + 426, 414,
            Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true);
    }

    /// <summary>
    /// The six boosts in the hangar's icon row.
    /// </summary>
    private static void DrawIcons()
    {
        var upgradeBonuses = (UpgradeBonus[])Enum.GetValues(typeof(UpgradeBonus));
        for (int index = 0; index < upgradeBonuses.Length; index++)
        {
            UpgradeBonus upgradeBonus = upgradeBonuses[index];
            GuiMenuCommon.Draw.DrawIcon(upgradeBonus.GetIconForUpgradeBonus(), UpgradeBonusHelper.GetNameForUpgradeBonus(upgradeBonus),
                () => SelectUpgradeBonus(upgradeBonus), index, upgradeBonuses.Length, upgradeBonus == CurrentUpgradeBonus);
        }
    }

    private static string GetDurationText(Duration duration)
    {
        return UpgradeBonusHelper.GetDurationText(duration.ToString().ToLower());
    }

    /// <summary>
    /// The gold price with the pilot's VIP boost discount.
    /// </summary>
    private static int GetPrice(Duration duration)
    {
        int discount = VipStatusHelper.BoostDiscountInPercentages;
        switch (duration)
        {
            case Duration.Week:
                return UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek(CurrentUpgradeBonus, discount);
            case Duration.Month:
                return UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneMonth(CurrentUpgradeBonus, discount);
            default:
                return UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(CurrentUpgradeBonus, discount);
        }
    }

    private static void SelectUpgradeBonus(UpgradeBonus upgradeBonus)
    {
        CurrentUpgradeBonus = upgradeBonus;
        GuiMenuCommon.Draw.ResetDescriptionScroll();
    }

    private static void OnDurationClick(object[] objects)
    {
        currentDuration = (Duration)objects[0];
    }

    /// <summary>
    /// Without enough gold only the shortage is shown; otherwise the purchase is confirmed first,
    /// with the choice to renew it automatically.
    /// </summary>
    private static void OnBuyClick(object[] objects)
    {
        int price = GetPrice(currentDuration);
        if (Profile.Pilot.Gold < price)
        {
            GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, price });
            return;
        }

        UpgradeBonusHelper.ShowBuyUpgradeBonusMessage(CurrentUpgradeBonus, price, OnBuyConfirmClick, new object[] { CurrentUpgradeBonus, currentDuration });
    }

    /// <summary>
    /// The confirmation passes back the boost and the duration, followed by the state of its
    /// auto-renew switch.
    /// </summary>
    private static void OnBuyConfirmClick(object[] objects)
    {
        var upgradeBonus = (UpgradeBonus)objects[0];
        var duration = (Duration)objects[1];
        bool turnOnAutoBuy = objects.Length > 2 && objects[2] is bool && (bool)objects[2];
        int discount = VipStatusHelper.BoostDiscountInPercentages;

        switch (duration)
        {
            case Duration.Week:
                UpgradeBonusHelper.BuyUpgradeBonusForOneWeek(upgradeBonus, turnOnAutoBuy, discount);
                break;
            case Duration.Month:
                UpgradeBonusHelper.BuyUpgradeBonusForOneMonth(upgradeBonus, turnOnAutoBuy, discount);
                break;
            default:
                UpgradeBonusHelper.BuyUpgradeBonusForOneDay(upgradeBonus, turnOnAutoBuy, discount);
                break;
        }
    }
}
