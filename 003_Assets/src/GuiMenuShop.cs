using System;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.StoreKit;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The helicopter shop of the hangar: the models the pilot does not own are shown one at a time
/// on the hangar stand, with their parameters, price and rank limit, and can be bought. It also
/// holds the buying steps that the shop tab of the purchase screen shares.
/// </summary>
public static class GuiMenuShop
{
    private const int ArrowTop = 250;
    private const int LeftArrowLeft = 280;
    private const int RightArrowLeft = 900;

    private static int selectedIndex;

    /// <summary>
    /// The pilot the shop was last woken for.
    /// </summary>
    private static Pilot awakenPilot;

    /// <summary>
    /// A model whose purchase waits for money from the bank or for the store.
    /// </summary>
    private static HelicopterModelType waitingHelicopter = HelicopterModelType.Undefined;

    /// <summary>
    /// True while the description of the model replaces the stand; the hangar uses it too.
    /// </summary>
    public static bool IsShowingAdditionalInfo { get; set; }

    private static HelicopterModelType SelectedHelicopter
    {
        get
        {
            var helicopters = ProfileHelicopterHelper.HelicoptersForShop;
            return helicopters.Count > 0 ? helicopters[Mathf.Clamp(selectedIndex, 0, helicopters.Count - 1)] : HelicopterModelType.Undefined;
        }
    }

    public static void Awake()
    {
        awakenPilot = Profile.Pilot;
        IsShowingAdditionalInfo = false;
        ProfileHelicopterHelper.GetHelicoptersAvailableForSale();
        // The count of pre-orders shown for a pre-purchase model is asked anew.
        PriceManager.GetHelicopterZ10OrderCount();

        // The shop opens on the first model the pilot's rank allows.
        var helicopters = ProfileHelicopterHelper.HelicoptersForShop;
        selectedIndex = helicopters.FindIndex(h => RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, h));
        if (selectedIndex < 0)
        {
            selectedIndex = 0;
        }

        ShowSelectedHelicopter();
        GuiMenuCommon.Draw.ResetDescriptionScroll();
    }

    /// <summary>
    /// The first Back closes the description. A pilot without a helicopter stays in the shop.
    /// </summary>
    public static void Back()
    {
        if (IsShowingAdditionalInfo)
        {
            IsShowingAdditionalInfo = false;
            return;
        }

        if (Profile.Pilot.NoHelicopters)
        {
            return;
        }

        // The pilot's own helicopter goes back on the stand.
        GuiMenuCommon.Helicopter.InitializeHelicopter();
        GuiMenuCommon.Click.OnBackClick(null);
    }

    public static void OnGui()
    {
        // The manager forces the shop on a pilot without helicopters, a new pilot among them,
        // without waking it.
        if (Profile.Pilot != awakenPilot)
        {
            Awake();
        }

        DrawDialogName();

        HelicopterModelType helicopterModelType = SelectedHelicopter;
        if (helicopterModelType == HelicopterModelType.Undefined)
        {
            return;
        }

        if (IsShowingAdditionalInfo)
        {
            ShowAdditionalInfo(helicopterModelType);
            return;
        }

        GuiMenuCommon.Draw.DrawHelicopterName(helicopterModelType, 40);
        DrawInfoButton();
        DrawHelicopterParameters(helicopterModelType);
        DrawPrice(helicopterModelType);
        DrawArrows();
    }

    public static void Update()
    {
        if (IsShowingAdditionalInfo)
        {
            GuiMenuCommon.Draw.UpdateDescriptionSlider();
        }
        else if (DialogsHelper.CurrentDialog == GameDialog.Shop)
        {
            GuiMenuCommon.RotateHelicopterTouch.UpdateTouchForRotation();
        }
    }

    /// <summary>
    /// The description window of a model, drawn in place of the stand by this shop and the hangar.
    /// </summary>
    public static void ShowAdditionalInfo(HelicopterModelType helicopterModelType)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        GuiMenuCommon.Draw.DrawMainWindow();
        GuiMenuCommon.Draw.DrawWindowCaption(data.FullName.ToUpper());

        string description = data.Description;
        if (data.IsPrePurchase)
        {
            description = LocalizationManager.ToLocalizedString(LocalizationKey.MessagePrePurchaseZ10) + "\n\n" + description;
        }
        GuiMenuCommon.Draw.DrawDescriptionAtWindowBig(description);
    }

    /// <summary>
    /// The button that opens the description, at the right of the helicopter name.
    /// </summary>
    public static void DrawInfoButton()
    {
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuInfoNewDark"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 950 - texture.width, 100, texture.width, texture.height, 960, 0);
        if (ButtonHelper.Button(rect, OnInfoClick))
        {
            texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuInfoNewLight"];
        }
        GUI.DrawTexture(rect, texture);
    }

    /// <summary>
    /// The store product of a pre-purchase model adds the model, wherever its purchase began;
    /// money products finish a purchase of this shop that waited for money by asking again.
    /// </summary>
    public static void PurchaseSuccessful(string productIdentifier, string receipt, int quantity)
    {
        foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType)))
        {
            if (helicopterModelType != HelicopterModelType.Undefined
                && HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).IsPrePurchase)
            {
                StoreKitProduct product = GetStoreProduct(helicopterModelType);
                if (product != null && product.ProductIdentifier == productIdentifier)
                {
                    // A model already owned is not added again.
                    ProfileHelicopterHelper.BuyHelicopter(helicopterModelType, false, false);
                }
            }
        }

        waitingHelicopter = CompleteWaitingPurchase(waitingHelicopter, productIdentifier);
    }

    /// <summary>
    /// The first buying step, shared with the shop tab: the rank limit, then for a pre-purchase
    /// model the store, otherwise the money, and at last the confirmation. Gives the model when it
    /// now waits for money or for the store, or Undefined.
    /// </summary>
    internal static HelicopterModelType StartBuyingHelicopter(HelicopterModelType helicopterModelType)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        if (!RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterModelType))
        {
            GuiMenuCommon.Draw.ShowHelicopterAvailableWithRankMessage(helicopterModelType);
            return HelicopterModelType.Undefined;
        }

        if (data.IsPrePurchase)
        {
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                LocalizationManager.ToLocalizedString(LocalizationKey.MessagePrePurchaseZ10), true,
                OnPrePurchaseConfirmClick, new object[] { helicopterModelType });
            return helicopterModelType;
        }

        int cost = GetCost(helicopterModelType);
        if (!MoneyHelper.IsEnoughMoneyToBuyHelicopter(helicopterModelType, VipStatusHelper.HelicopterDiscountInPercentages))
        {
            GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { data.IsGold, cost });
            return helicopterModelType;
        }

        ShowBuyConfirmation(helicopterModelType);
        return HelicopterModelType.Undefined;
    }

    /// <summary>
    /// Continues the purchase of a waiting model after the store reported productIdentifier as
    /// paid. Gives the model that still waits, or Undefined.
    /// </summary>
    internal static HelicopterModelType CompleteWaitingPurchase(HelicopterModelType helicopterModelType, string productIdentifier)
    {
        if (helicopterModelType == HelicopterModelType.Undefined || ProfileHelicopterHelper.HasHelicopter(helicopterModelType))
        {
            return HelicopterModelType.Undefined;
        }

        if (HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).IsPrePurchase)
        {
            StoreKitProduct product = GetStoreProduct(helicopterModelType);
            if (product != null && product.ProductIdentifier == productIdentifier)
            {
                // A pre-purchase is a pre-order: the model is added but not put on the stand.
                ProfileHelicopterHelper.BuyHelicopter(helicopterModelType, false, false);
                return HelicopterModelType.Undefined;
            }
            return helicopterModelType;
        }

        if (StoreKitManager.MoneyProductIdentifiers.Contains(productIdentifier)
            && MoneyHelper.IsEnoughMoneyToBuyHelicopter(helicopterModelType, VipStatusHelper.HelicopterDiscountInPercentages))
        {
            ShowBuyConfirmation(helicopterModelType);
            return HelicopterModelType.Undefined;
        }

        return helicopterModelType;
    }

    /// <summary>
    /// The price with the pilot's VIP helicopter discount, in the model's currency.
    /// </summary>
    internal static int GetCost(HelicopterModelType helicopterModelType)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        return PriceManager.GetPriceWithDiscount(data.Cost, VipStatusHelper.HelicopterDiscountInPercentages);
    }

    private static void DrawDialogName()
    {
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), Back, !Profile.Pilot.NoHelicopters || IsShowingAdditionalInfo);

        string title = LocalizationManager.ToLocalizedString(LocalizationKey.HeliShop);
        string description = "<" + LocalizationManager.ToLocalizedString(LocalizationKey.SelectHelicopter) + ">";
        GuiMenuCommon.Draw.DrawTitle(title, description);
    }

    /// <summary>
    /// The model's parameters without upgrades, on the same scales as the hangar.
    /// </summary>
    private static void DrawHelicopterParameters(HelicopterModelType helicopterModelType)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        FontHelper.SetFontSize(FontSize.Pt24);
        int index = 0;
        foreach (HelicopterUpgradeType helicopterUpgradeType in new[] { HelicopterUpgradeType.Speed, HelicopterUpgradeType.Strength })
        {
            int value = UpgradeHelper.GetParameterInitialValue(helicopterModelType, helicopterUpgradeType);
            GuiMenuCommon.Draw.DrawHelicopterParameter(index, helicopterUpgradeType.GetNameForUpgradeTypeParameter(), value.ToString(),
                value / (float)UpgradeHelper.GetParameterMaxValue(helicopterUpgradeType), 0, null, false);
            index++;
        }

        int bullet = UpgradeHelper.GetParameterInitialValue(helicopterModelType, HelicopterUpgradeType.Bullet);
        int rocket = UpgradeHelper.GetParameterInitialValue(helicopterModelType, HelicopterUpgradeType.Rocket);
        int autoAimingRocket = UpgradeHelper.GetParameterInitialValue(helicopterModelType, HelicopterUpgradeType.AutoAimingRocket);
        // The damage bar weighs bullets 6, rockets 2 and missiles 1, as in the hangar.
        int maxDamage = UpgradeHelper.GetParameterMaxValue(HelicopterUpgradeType.Bullet) * 6
                        + UpgradeHelper.GetParameterMaxValue(HelicopterUpgradeType.Rocket) * 2
                        + UpgradeHelper.GetParameterMaxValue(HelicopterUpgradeType.AutoAimingRocket);
        GuiMenuCommon.Draw.DrawHelicopterParameter(index, LocalizationManager.ToLocalizedString(LocalizationKey.Damage), string.Empty,
            (bullet * 6 + rocket * 2 + autoAimingRocket) / (float)maxDamage, 0, null, true, bullet.ToString(), rocket.ToString(), autoAimingRocket.ToString(), true);
        index++;

        string counts = string.Format("{0}/{1}/{2}", data.MaxBulletCount, data.MaxRocketCount, data.MaxAutoAimingRocketCount);
        GuiMenuCommon.Draw.DrawHelicopterParameter(index, LocalizationManager.ToLocalizedString(LocalizationKey.BulletsRocketsAutoLocks), counts,
            data.MaxRocketCount / ProfileHelicopterHelper.MaxRocketCountOfAllHelicopter, 0, null, true,
            data.MaxBulletCount.ToString(), data.MaxRocketCount.ToString(), data.MaxAutoAimingRocketCount.ToString(), true);
    }

    /// <summary>
    /// The price, or the rank the model needs, above the buy button; a pre-purchase model shows
    /// how many pre-orders it has.
    /// </summary>
    private static void DrawPrice(HelicopterModelType helicopterModelType)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        bool canHave = RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterModelType);

        string text;
        if (!canHave)
        {
            text = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.HelicopterAvailableWithRank),
                RankHelper.GetRankString(RankHelper.GetMinRankForHelicopter(helicopterModelType)));
        }
        else if (data.IsPrePurchase)
        {
            text = string.Format("{0}/{1}", PriceManager.HelicopterZ10OrderCount, data.PrePurchasePrice);
        }
        else
        {
            text = MoneyHelper.GetFormattedMoneyString(GetCost(helicopterModelType), !data.IsGold);
        }

        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.MiddleCenter;
        style.normal.textColor = !canHave ? ColorHelper.LightGreyColor : data.IsGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 470, 600, 40, 480, 640);
        LabelHelper.GuiLabel(rect, text, style);

        string label = data.IsPrePurchase
            ? LocalizationManager.ToLocalizedString(LocalizationKey.ButtonPrePurchase)
            : LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper();
        // VIP pilots see their helicopter discount on the button.
        if (!data.IsPrePurchase && Profile.Pilot.HasVipStatus)
        {
            label += string.Format(" -{0}%", VipStatusHelper.HelicopterDiscountInPercentages);
        }
        GuiMenuCommon.Draw.DrawBottomCentralButton(label, OnBuyClick, -1, -1, -1, -1, canHave);
    }

    private static void DrawArrows()
    {
        int count = ProfileHelicopterHelper.HelicoptersForShop.Count;
        bool isFirst = selectedIndex <= 0;
        bool isLast = selectedIndex >= count - 1;
        GuiMenuCommon.Draw.DrawArrows(OnPrevClick, null, OnNextClick, null, false, ref isFirst, ref isLast, LeftArrowLeft, RightArrowLeft, ArrowTop, 514);
    }

    private static void ShowSelectedHelicopter()
    {
        HelicopterModelType helicopterModelType = SelectedHelicopter;
        if (helicopterModelType != HelicopterModelType.Undefined)
        {
            GuiMenuCommon.Helicopter.InitializeHelicopter(helicopterModelType);
        }
    }

    private static void ShowBuyConfirmation(HelicopterModelType helicopterModelType)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        string text = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSureBuyHelicopter), data.FullName,
            MoneyHelper.GetFormattedMoneyString(GetCost(helicopterModelType), !data.IsGold)) + "?";
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), text, true,
            OnBuyConfirmClick, new object[] { helicopterModelType });
    }

    private static StoreKitProduct GetStoreProduct(HelicopterModelType helicopterModelType)
    {
        int productId = (int)HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).Product;
        return StoreKitManager.StoreKitProducts.FirstOrDefault(p => p.ProductId == productId);
    }

    private static void OnBuyClick(object[] objects)
    {
        waitingHelicopter = StartBuyingHelicopter(SelectedHelicopter);
    }

    /// <summary>
    /// Buys the model with the VIP discount. From this shop the new helicopter goes straight to
    /// the hangar; on the shop tab the list just loses it.
    /// </summary>
    private static void OnBuyConfirmClick(object[] objects)
    {
        var helicopterModelType = (HelicopterModelType)objects[0];
        ProfileHelicopterHelper.BuyHelicopter(helicopterModelType, true, true, HelicopterUpgradeLevel.WithoutUpgrade, VipStatusHelper.HelicopterDiscountInPercentages);

        if (ProfileHelicopterHelper.HasHelicopter(helicopterModelType) && DialogsHelper.CurrentDialog == GameDialog.Shop)
        {
            IsShowingAdditionalInfo = false;
            GuiMenuCommon.Helicopter.InitializeHelicopter();
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Helicopter, 0.3f);
        }
    }

    private static void OnPrePurchaseConfirmClick(object[] objects)
    {
        StoreKitProduct product = GetStoreProduct((HelicopterModelType)objects[0]);
        if (product == null)
        {
            // The store has not listed the product yet: its prices are asked again.
            PriceManager.QueuePricesReloading();
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet));
            return;
        }
        product.Purchase();
    }

    private static void OnInfoClick()
    {
        IsShowingAdditionalInfo = true;
        GuiMenuCommon.Draw.ResetDescriptionScroll();
    }

    private static void OnPrevClick(object[] objects)
    {
        if (selectedIndex > 0)
        {
            selectedIndex--;
            ShowSelectedHelicopter();
        }
    }

    private static void OnNextClick(object[] objects)
    {
        if (selectedIndex < ProfileHelicopterHelper.HelicoptersForShop.Count - 1)
        {
            selectedIndex++;
            ShowSelectedHelicopter();
        }
    }
}
