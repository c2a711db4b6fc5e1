/*
 * Runs the shop screen: a set of static tab states, per-frame drawing and input, and the purchase
 * and currency-exchange flows behind them. The menu system calls OnGui each frame to draw the
 * title, the back button and the box for the current tab, and calls Update to forward per-frame
 * work to the active tab's helper screen. Tab clicks change currentTab and call the target
 * screen's Awake. The bonus tabs get their own two-button bar and the other tabs get a five-button
 * bar. When MoneyHelper.CanMakePurchase is false, a silver-to-gold exchange slider replaces every
 * shop tab. Gold, silver and fuel products go through StoreKit and fuel helpers; boosts and
 * exchanges use a two-step confirm through alerts. SubscribeForPurchasingEvents and
 * UnsubscribeForPurchasingEvents must be called in pairs.
 */
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.StoreKit;
using Assets.Scripts.World.GuiOther;
using Assets.Scripts.World.Players.PilotData.UPVPstatisticsSchema;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Irrelevant.Assets.Scripts.GuiMenu;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// All state is static, so it lasts between openings of the screen. Awake resets the exchange
/// amounts, the bank sub-tab and the unlock window, but keeps currentTab, so a caller can choose
/// the starting tab by setting CurrentTab before the screen opens.
/// </summary>
public static class GuiMenuPurchase
{
    /// <summary>
    /// The value 50 is used in several places: as the starting gold amount to exchange, as the
    /// height of several price and label rects, as a horizontal offset in the unlock-all button and
    /// the gas-service label, and as the bonus for product row 5 in GetBonusByIndex. Changing it
    /// affects all of these.
    /// </summary>
    private const int GoldStep = 50;
    /// <summary>
    /// Gold amount for the gold-to-silver exchange. Awake sets it to GoldStep, and
    /// OnExchangeGoldClickConfirm sets it to 1 after a conversion. OnExchangeGoldClick ignores
    /// values of zero or less.
    /// </summary>
    private static int goldToConvert;
    /// <summary>
    /// Silver amount picked on the exchange slider. DrawExchangeSliderSilver keeps it a multiple of
    /// 10000. Awake and a confirmed exchange set it back to 10000.
    /// </summary>
    private static int silverToConvert;
    /// <summary>
    /// Number of rows in each column of the boost grid. GetAbsoluteIndex uses it as the column
    /// stride, so a cell's slot is column * 5 + row.
    /// </summary>
    private const int ItemsPerPage = 5;
    /// <summary>
    /// While true, DrawBox sets ButtonHelper.NeedToDrawButton to false for the tab content and tab
    /// bar, then sets it back to true just before drawing the unlock window on top. OnBuyUnlockAll
    /// and OnBuyUnlockAllCancel clear it.
    /// </summary>
    private static bool isUnlockAllWindowShowing = false;
    /// <summary>
    /// Sub-mode shown by the two buttons in DrawInAppAndDownloadButtons. OnBuyGoldClick and
    /// OnGetGoldClick set it, and Awake resets it to BuyGoldAndSilver.
    /// </summary>
    private static GuiMenuPurchase.InBankAndroidTabs inBankAndroidTabs = GuiMenuPurchase.InBankAndroidTabs.BuyGoldAndSilver;
    /// <summary>
    /// One slider instance serves the product list, the boost grid and the fuel service. Its scroll
    /// state therefore carries across them; OnBuyGoldClick and OnGetGoldClick call Reset when the
    /// sub-mode changes.
    /// </summary>
    private static readonly GuiMenuSliderWithPaging Slider = new GuiMenuSliderWithPaging();
    /// <summary>
    /// Origin of the tab bars, in unscaled screen units. Tabs are drawn at Top + 5 (68), and the
    /// boost grid starts at Left + 5, Top + 56 (125, 119).
    /// </summary>
    private static readonly int Left = 120;
    private static readonly int Top = 63;
    /// <summary>
    /// Reference point passed to RectHelper.CreateScaledRect for the tab buttons, the boost slider
    /// and the bank buttons, so they are laid out around the same anchor as the main window.
    /// </summary>
    private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
    private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
    /// <summary>
    /// Shared by the day, week and month boost handlers. A first click with enough gold sets it and
    /// opens a confirmation whose accept callback is the same handler. The second call sees it set,
    /// makes the purchase and clears it. OnBuyRefuse clears it when the player declines.
    /// </summary>
    private static bool isConfirmToBuyShowed = false;
    /// <summary>
    /// Only the CurrentTab setter updates previousTab. The click handlers and Awake assign
    /// currentTab directly, so those changes do not move previousTab.
    /// </summary>
    private static GuiMenuPurchase.Tab currentTab = GuiMenuPurchase.Tab.Bank;
    private static GuiMenuPurchase.Tab previousTab = GuiMenuPurchase.Tab.Bank;
    /// <summary>
    /// Horizontal stride of a boost-grid column and the page width given to the slider. ItemWidth
    /// is the visible slider width, and ItemFullHeight is the vertical stride of a grid row.
    /// </summary>
    private static readonly int ItemFullWidth = 720;
    private static readonly int ItemWidth = 705;
    private static readonly int ItemFullHeight = 89;
    /// <summary>
    /// Cache of boost slots built once by GetUpgradeBonus. It holds 18 entries, each UpgradeBonus
    /// value three times in a row (day, week, month).
    /// </summary>
    private static UpgradeBonus[] upgrade;

    public static GuiMenuPurchase.Tab CurrentTab
    {
        get
        {
            return GuiMenuPurchase.currentTab;
        }
        set
        {
            // The old value is saved before it is overwritten, so previousTab is always the tab
            // that was active before the last external assignment.
            GuiMenuPurchase.previousTab = GuiMenuPurchase.currentTab;
            GuiMenuPurchase.currentTab = value;
        }
    }

    /// <summary>
    /// Read by Back. After the normal back navigation, a true value is cleared and the VIP market
    /// page is opened, so the flag takes effect once per Back.
    /// </summary>
    public static bool NeedOpenVipMarket { get; set; }

    /// <summary>
    /// True only on the two bonus tabs (DailyBonus and OtherBonuses). DrawBox then draws the bonus
    /// content and the two-tab bonus bar instead of the shop.
    /// </summary>
    private static bool IsBonusesDialog
    {
        get
        {
            if (GuiMenuPurchase.currentTab != GuiMenuPurchase.Tab.OtherBonuses)
                return GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.DailyBonus;
            else
                return true;
        }
    }

    private static bool IsSupermarketDialog
    {
        get
        {
            // In effect this is true for Bank, DownloadApps, Promo, Shop and VipMarket. The final
            // comparison can only be reached for a tab outside that list, so it returns false,
            // which means the two bonus tabs give false.
            if (GuiMenuPurchase.currentTab != GuiMenuPurchase.Tab.Bank && GuiMenuPurchase.currentTab != GuiMenuPurchase.Tab.DownloadApps && (GuiMenuPurchase.currentTab != GuiMenuPurchase.Tab.Promo && GuiMenuPurchase.currentTab != GuiMenuPurchase.Tab.Shop) && GuiMenuPurchase.currentTab != GuiMenuPurchase.Tab.VipMarket)
                return GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.VipMarket;
            else
                return true;
        }
    }

    /// <summary>
    /// Prepares the screen each time it opens: it resets exchange amounts and sub-mode, applies
    /// offline fallbacks to the starting tab, and calls the Awake of the Promo or VIP helper when
    /// one of those tabs is active.
    /// </summary>
    public static void Awake()
    {
        GuiMenuPurchase.goldToConvert = GuiMenuPurchase.GoldStep;
        GuiMenuPurchase.silverToConvert = 10000;
        GuiMenuPurchase.ResetExchangeTextBoxes();
        GuiMenuPurchase.inBankAndroidTabs = GuiMenuPurchase.InBankAndroidTabs.BuyGoldAndSilver;
        GuiMenuPurchase.isUnlockAllWindowShowing = false;
        // Offline fallbacks: Bank and VipMarket change to DownloadApps, and DailyBonus changes to
        // OtherBonuses. The VipMarket case calls GuiMenuVipMarket.Awake even after switching to
        // DownloadApps. Shop and OtherBonuses keep their tab and call no Awake here.
        switch (GuiMenuPurchase.currentTab)
        {
            case GuiMenuPurchase.Tab.Bank:
                GuiMenuPurchase.currentTab = !NetworkManager.IsInternetAvailable ? GuiMenuPurchase.Tab.DownloadApps : GuiMenuPurchase.Tab.Bank;
                break;
            case GuiMenuPurchase.Tab.VipMarket:
                GuiMenuPurchase.currentTab = !NetworkManager.IsInternetAvailable ? GuiMenuPurchase.Tab.DownloadApps : GuiMenuPurchase.Tab.VipMarket;
                GuiMenuVipMarket.Awake();
                break;
            case GuiMenuPurchase.Tab.Promo:
                GuiMenuPromotion.Awake();
                break;
            case GuiMenuPurchase.Tab.DailyBonus:
                GuiMenuPurchase.currentTab = !NetworkManager.IsInternetAvailable ? GuiMenuPurchase.Tab.OtherBonuses : GuiMenuPurchase.Tab.DailyBonus;
                break;
        }
        // This test runs after the fallback, so the profile check runs for every supermarket tab,
        // including a tab reached by fallback, and is skipped for the bonus tabs.
        if (!GuiMenuPurchase.IsSupermarketDialog)
            return;
        PlayerProfileHelper.CheckIfProfileInGame();
    }

    public static void Back()
    {
        // The normal back navigation runs first, so when NeedOpenVipMarket is set, the VIP market
        // page replaces whatever page Back led to.
        GuiMenuCommon.Click.OnBackClick((object[]) null);
        if (!GuiMenuPurchase.NeedOpenVipMarket)
            return;
        GuiMenuPurchase.NeedOpenVipMarket = false;
        GuiMenuCommon.Draw.GoToVipMarketPage((object[]) null);
    }

    /// <summary>
    /// Draws a full-screen 960x640 overlay at 80% opacity with the localized "connecting" text
    /// centered in large orange type.
    /// </summary>
    public static void DrawBackground()
    {
        Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1);
        ColorHelper.SetOpacity(0.8f);
        GUI.DrawTexture(altNotScale, texture);
        // Opacity is reset straight after the texture is drawn, so the label and any later GUI
        // drawing are at full opacity.
        ColorHelper.ResetOpacity();
        string localizedString = LocalizationManager.ToLocalizedString(LocalizationKey.ConnectingToItunes);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.OrangeColor;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        FontHelper.SetFontSize(FontSize.Pt72);
        LabelHelper.GuiLabel(altNotScale, localizedString, guiStyle);
    }

    /// <summary>
    /// Called each GUI pass. The box comes last, so tab content and any unlock window are drawn
    /// over the title and back button.
    /// </summary>
    public static void OnGui()
    {
        GuiMenuPurchase.DrawDialogName();
        GuiMenuPurchase.DrawBackButton();
        GuiMenuPurchase.DrawBox();
    }

    public static void SubscribeForPurchasingEvents()
    {
        // Each call adds another handler. Without a matching Unsubscribe, PurchaseSuccessful, and
        // so Back, would run once for each extra subscription.
        StoreKitManager.PurchaseSuccessful += new StoreKitManager.ProductPurchasedEventHandler(GuiMenuPurchase.PurchaseSuccessful);
    }

    public static void UnsubscribeForPurchasingEvents()
    {
        // Removing through a new delegate works because C# delegate equality compares the target
        // and the method, and here the method is the same static method.
        StoreKitManager.PurchaseSuccessful -= new StoreKitManager.ProductPurchasedEventHandler(GuiMenuPurchase.PurchaseSuccessful);
    }

    /// <summary>
    /// Forwards per-frame work to the helper for the active tab. Bank and DailyBonus have no
    /// per-frame update here. DownloadApps updates only the shared slider.
    /// </summary>
    public static void Update()
    {
        switch (GuiMenuPurchase.currentTab)
        {
            case GuiMenuPurchase.Tab.Promo:
                GuiMenuPromotion.Update();
                break;
            case GuiMenuPurchase.Tab.Shop:
                GuiMenuShopHelicopters.Update();
                break;
            case GuiMenuPurchase.Tab.OtherBonuses:
                GuiMenuOtherBonus.Update();
                break;
            case GuiMenuPurchase.Tab.VipMarket:
                GuiMenuVipMarket.Update();
                break;
            case GuiMenuPurchase.Tab.DownloadApps:
                GuiMenuPurchase.UpdateBoosts();
                break;
        }
    }

    /// <summary>
    /// Advances the shared slider, the same work UpdateBoosts does.
    /// </summary>
    private static void UpdateFuel()
    {
        GuiMenuPurchase.Slider.Update();
    }

    private static void UpdateBoosts()
    {
        GuiMenuPurchase.Slider.Update();
    }

    private static void DrawBackButton()
    {
        string localizedString = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        // Back is passed as the click callback, so pressing this button also handles
        // NeedOpenVipMarket.
        GuiMenuCommon.Draw.DrawMainTopButton(localizedString, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.Back), true);
    }

    /// <summary>
    /// Chooses one of three layouts: the bonus tabs with their bar; the shop when purchases are
    /// allowed; otherwise only the silver-to-gold exchange box. In the shop layout, Shop, VipMarket
    /// and Promo hand drawing to their helpers. Any other shop tab draws the main window here, with
    /// the boost grid for DownloadApps or the product list, pay-by-mobile and unlock-all for Bank.
    /// </summary>
    private static void DrawBox()
    {
        if (GuiMenuPurchase.IsBonusesDialog)
        {
            if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.OtherBonuses)
                GuiMenuOtherBonus.OnGui();
            if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.DailyBonus)
                GuiMenuDailyBonus.OnGui();
            GuiMenuPurchase.DrawBonusesTabs();
        }
        else if (MoneyHelper.CanMakePurchase)
        {
            // While the unlock window is open, buttons are turned off for everything drawn before
            // it. They are turned back on only after the tab bar, just before the window.
            if (GuiMenuPurchase.isUnlockAllWindowShowing)
                ButtonHelper.NeedToDrawButton = false;
            if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Shop)
            {
                GuiMenuShopHelicopters.OnGui();
            }
            else
            {
                if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.VipMarket)
                {
                    GuiMenuVipMarket.OnGui();
                }
                else
                {
                    if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Promo)
                    {
                        GuiMenuPromotion.OnGui();
                    }
                    else
                    {
                        GuiMenuCommon.Draw.DrawMainWindow((object[]) null);
                        FontHelper.SetFontSize(FontSize.Pt30);
                        // Only DownloadApps reaches the else branch and draws the boost grid. Any
                        // other tab that reaches here (Bank) draws the gold and silver products.
                        if (GuiMenuPurchase.currentTab != GuiMenuPurchase.Tab.DownloadApps)
                        {
                            GuiMenuPurchase.DrawProducts(true);
                            GuiMenuPurchase.DrawPayByMobileButton();
                            bool flag = true;
                            if (flag)
                                GuiMenuPurchase.DrawBuyUnlockAllButton(LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAll));
                        }
                        else
                        {
                            GuiMenuPurchase.DrawDownloadItems();
                        }
                    }
                }
            }
            // The tab bar is drawn after the tab content, so it appears on top of it.
            GuiMenuPurchase.DrawSupermarketTabs();
            // When no unlock window is showing, the method returns here and leaves
            // ButtonHelper.NeedToDrawButton as it is.
            if (!GuiMenuPurchase.isUnlockAllWindowShowing)
                return;
            ButtonHelper.NeedToDrawButton = true;
            GuiMenuPurchase.DrawUnlockAllWindow();
        }
        else
        {
            // With purchases not allowed, no tab bar is drawn, and the player can only exchange
            // silver for gold.
            GuiMenuPurchase.DrawBoxForSilverSlider();
        }
    }

    private static void DrawDialogName()
    {
        string localizedString = LocalizationManager.ToLocalizedString(LocalizationKey.Shop);
        GuiMenuCommon.Draw.DrawTitle(localizedString, (object[]) null);
    }

    /// <summary>
    /// Draws five tabs at Top + 5 = 68, at x 125, 268, 415, 562 and 709 (Left 120 plus the
    /// offsets). The "Boosts" tab selects DownloadApps. The literal label "VIP" makes DrawTabButton
    /// use black text.
    /// </summary>
    private static void DrawSupermarketTabs()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        int top = GuiMenuPurchase.Top + 5;
        GuiMenuPurchase.DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopLeftDark2"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopLeftLight2"], GuiMenuPurchase.Left + 5, top, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnPromoClick), LocalizationManager.ToLocalizedString(LocalizationKey.Promo), GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Promo);
        GuiMenuPurchase.DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterDark2"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterLight2"], GuiMenuPurchase.Left + 148, top, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnShopClick), LocalizationManager.ToLocalizedString(LocalizationKey.Helicopters), GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Shop);
        string localizedString = LocalizationManager.ToLocalizedString(LocalizationKey.Boosts);
        GuiMenuPurchase.DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterDark2"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterLight2"], GuiMenuPurchase.Left + 148 + 147, top, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnDownloadAppsClick), localizedString, GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.DownloadApps);
        GuiMenuPurchase.DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterDark2"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopCenterLight2"], GuiMenuPurchase.Left + 148 + 147 + 147, top, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnBankClick), LocalizationManager.ToLocalizedString(LocalizationKey.Bank), GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Bank);
        GuiMenuPurchase.DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopVip"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonShopVip"], GuiMenuPurchase.Left + 148 + 147 + 147 + 147, top, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnVipClick), "VIP", GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.VipMarket);
    }

    /// <summary>
    /// Draws two tabs, Daily Bonus at x 132 and Other Bonuses at x 463, both at y 68.
    /// </summary>
    private static void DrawBonusesTabs()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        int top = GuiMenuPurchase.Top + 5;
        GuiMenuPurchase.DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonBonusLeftDark"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonBonusLeftLight"], GuiMenuPurchase.Left + 12, top, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnDailyBonusClick), LocalizationManager.ToLocalizedString(LocalizationKey.DailyBonus), GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.DailyBonus);
        GuiMenuPurchase.DrawTabButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonBonusRightDark"], GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonBonusRightLight"], GuiMenuPurchase.Left + 343, top, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnOtherBonusesClick), LocalizationManager.ToLocalizedString(LocalizationKey.OtherBonuses), GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.OtherBonuses);
    }

    /// <summary>
    /// Callers pass the dark texture as onHover and the light one as texture. When
    /// ButtonHelper.Button returns true, the dark texture replaces the light one. The label rect is
    /// 2 units higher than the button and uses the size of the texture in use. Text is grey for the
    /// current tab and white otherwise, and a "VIP" label is always black.
    /// </summary>
    private static void DrawTabButton(Texture onHover, Texture texture, int left, int top, Delegates.DelegateWithoutParameters onClick, string label, bool isCurrent)
    {
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, GuiMenuPurchase.LeftNotScaleFrom, GuiMenuPurchase.TopNotScaleFrom);
        if (ButtonHelper.Button(rect, onClick, new Rect?(), new Vector2?(), true, false, (string) null))
            texture = onHover;
        GUI.DrawTexture(rect, texture);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = !isCurrent ? Color.white : ColorHelper.GreyColor;
        if (label == "VIP")
            guiStyle.normal.textColor = ColorHelper.BlackColor;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top - 2, texture.width, texture.height, GuiMenuPurchase.LeftNotScaleFrom, GuiMenuPurchase.TopNotScaleFrom);
        LabelHelper.GuiLabel(altNotScale, label, guiStyle);
    }

    /// <summary>
    /// Clicking the tab that is already active does nothing, so the helper's Awake runs only on a
    /// real switch.
    /// </summary>
    private static void OnPromoClick()
    {
        if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Promo)
            return;
        GuiMenuPurchase.currentTab = GuiMenuPurchase.Tab.Promo;
        GuiMenuPromotion.Awake();
    }

    private static void OnShopClick()
    {
        if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Shop)
            return;
        GuiMenuPurchase.currentTab = GuiMenuPurchase.Tab.Shop;
        GuiMenuShopHelicopters.Awake();
    }

    /// <summary>
    /// Besides switching the tab, it calls OnGetGoldClick, which sets the sub-mode to DownloadApps,
    /// resets the shared slider and starts loading the recommended applications.
    /// </summary>
    private static void OnDownloadAppsClick()
    {
        if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.DownloadApps)
            return;
        GuiMenuPurchase.currentTab = GuiMenuPurchase.Tab.DownloadApps;
        GuiMenuPurchase.OnGetGoldClick((object[]) null);
    }

    /// <summary>
    /// Bank needs a network connection. When offline, a notification appears and the tab stays as
    /// it is. No helper Awake is called for this tab.
    /// </summary>
    private static void OnBankClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.Bank)
                return;
            GuiMenuPurchase.currentTab = GuiMenuPurchase.Tab.Bank;
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet), false, 0.0f, true);
        }
    }

    /// <summary>
    /// Same connectivity rule as Bank, but a real switch also calls GuiMenuVipMarket.Awake.
    /// </summary>
    private static void OnVipClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.VipMarket)
                return;
            GuiMenuPurchase.currentTab = GuiMenuPurchase.Tab.VipMarket;
            GuiMenuVipMarket.Awake();
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet), false, 0.0f, true);
        }
    }

    /// <summary>
    /// The same-tab check comes before the connectivity check, so clicking the active Daily Bonus
    /// tab while offline shows no notice. When offline, the NoNetwork notification is shown with a
    /// 5-second setting.
    /// </summary>
    private static void OnDailyBonusClick()
    {
        if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.DailyBonus)
            return;
        if (NetworkManager.IsInternetAvailable)
        {
            GuiMenuPurchase.currentTab = GuiMenuPurchase.Tab.DailyBonus;
            GuiMenuDailyBonus.Awake();
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f, true);
        }
    }

    /// <summary>
    /// Has no connectivity check and calls GuiMenuDailyBonus.Awake, the same helper the Daily Bonus
    /// tab uses.
    /// </summary>
    private static void OnOtherBonusesClick()
    {
        if (GuiMenuPurchase.currentTab == GuiMenuPurchase.Tab.OtherBonuses)
            return;
        GuiMenuPurchase.currentTab = GuiMenuPurchase.Tab.OtherBonuses;
        GuiMenuDailyBonus.Awake();
    }

    /// <summary>
    /// Draws two bank sub-mode buttons at x 303, with the second 160 units further. The two flags
    /// derived from inBankAndroidTabs are passed in opposite positions for the two buttons, so the
    /// buttons always get opposite states.
    /// </summary>
    private static void DrawInAppAndDownloadButtons()
    {
        int left = 303;
        int buttonSpacing = 160;
        int width = 130;
        string buyGoldLabel = LocalizationManager.ToLocalizedString(LocalizationKey.BuyGold);
        string getGoldLabel = LocalizationManager.ToLocalizedString(LocalizationKey.GetGold);
        GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyGoldClick), (object[]) null, buyGoldLabel, left, width, GuiMenuPurchase.LeftNotScaleFrom, GuiMenuPurchase.TopNotScaleFrom, 0, 0, false, TextAnchor.UpperCenter, false, false, GuiMenuPurchase.inBankAndroidTabs != GuiMenuPurchase.InBankAndroidTabs.BuyGoldAndSilver, false, GuiMenuPurchase.inBankAndroidTabs == GuiMenuPurchase.InBankAndroidTabs.BuyGoldAndSilver, true, false, false);
        GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnGetGoldClick), (object[]) null, getGoldLabel, left, width, GuiMenuPurchase.LeftNotScaleFrom, GuiMenuPurchase.TopNotScaleFrom, buttonSpacing, 0, true, TextAnchor.UpperCenter, false, false, GuiMenuPurchase.inBankAndroidTabs == GuiMenuPurchase.InBankAndroidTabs.BuyGoldAndSilver, false, GuiMenuPurchase.inBankAndroidTabs != GuiMenuPurchase.InBankAndroidTabs.BuyGoldAndSilver, true, false, false);
    }

    /// <summary>
    /// Selects the gold-and-silver sub-mode and resets the shared slider, so the list starts from
    /// the top.
    /// </summary>
    private static void OnBuyGoldClick(object[] empty)
    {
        GuiMenuPurchase.inBankAndroidTabs = GuiMenuPurchase.InBankAndroidTabs.BuyGoldAndSilver;
        GuiMenuPurchase.Slider.Reset();
    }

    private static void OnGetGoldClick(object[] empty)
    {
        GuiMenuPurchase.inBankAndroidTabs = GuiMenuPurchase.InBankAndroidTabs.DownloadApps;
        GuiMenuPurchase.Slider.Reset();
        RecommendedApplicationsHelper.StartLoadingRecommendedApplications();
    }

    /// <summary>
    /// Places the gas-service panel and the fuel buy buttons in a vertical slider at (110, 119),
    /// 960 wide and 540 high (90 * 6). The fuel info is drawn after EndSlider, so it sits outside
    /// the scrolled area.
    /// </summary>
    private static void DrawFuelService()
    {
        int rowHeight = 90;
        int width = 960;
        int left = 110;
        int top = 119;
        int height = rowHeight * 6;
        GuiMenuPurchase.Slider.BeginSlider(left, top, width, height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, width, height, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition, 1, GuiMenuPurchase.ItemFullWidth);
        GuiMenuPurchase.DrawGasService();
        GuiMenuPurchase.DrawFuelBuyButtons();
        GuiMenuPurchase.Slider.EndSlider();
        GuiMenuMain.DrawFuelInfo(519);
    }

    /// <summary>
    /// Draws the right-hand panel at x 376 (25 + 376 - 25), 331 wide and 464 high, then one button
    /// per fuel product whose ProductId is 400 to 404. That is at most five products when the IDs
    /// are unique.
    /// </summary>
    private static void DrawFuelBuyButtons()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        int left = 25;
        int width = 331;
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxHeigth"];
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 376 - 25, 0, width, 464, 0, 0);
        GUI.DrawTexture(altNotScale, texture);
        List<StoreKitProduct> fuelProducts = FuelManager.GetFuelProducts().Where<StoreKitProduct>((Func<StoreKitProduct, bool>) (product =>
        {
            if (product.ProductId >= 400)
                return product.ProductId < 405;
            else
                return false;
        })).ToList<StoreKitProduct>();
        int index = 0;
        // When no fuel products match, a price reload is queued. This repeats on every draw while
        // the list stays empty.
        if (!((IEnumerable<StoreKitProduct>) fuelProducts).Any<StoreKitProduct>())
            PriceManager.QueuePricesReloading();
        foreach (StoreKitProduct product in fuelProducts)
        {
            GuiMenuPurchase.DrawFuelButton(product, index);
            ++index;
        }
    }

    /// <summary>
    /// Row top is index * 91 + index - 3, so rows are 92 units apart. For example, index 2 gives
    /// 181, and the row texture is drawn 5 units lower at 186.
    /// </summary>
    private static void DrawFuelButton(StoreKitProduct product, int index)
    {
        int rowHeight = 91;
        int left = 378;
        int width = 327;
        int top = index * rowHeight + index * 1 - 3;
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 5, width, rowHeight, 0, 0);
        GUI.DrawTexture(altNotScale, texture);
        GuiMenuPurchase.DrawFuelDescription(left, width, top, MoneyHelper.GetFormattedTimeHourMinutesString(FuelManager.GetValueToBuyByProduct(product), true, false, false), rowHeight);
        GuiMenuPurchase.DrawFuelBuyButton(left, width, top, rowHeight, product);
    }

    /// <summary>
    /// The button is placed at the right edge of the row: buttonLeft = left + width - button width
    /// - 2. The click passes the price, cast to int, and the amount of fuel to
    /// FuelManager.OnBuyFuelClick.
    /// </summary>
    private static void DrawFuelBuyButton(int left, int width, int top, int itemHeight, StoreKitProduct product)
    {
        Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        int buttonLeft = left + width - buttonTexture.width - 2;
        int buttonTop = top + 7;
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, buttonTexture.width, itemHeight - 4, 0, 0);
        GUI.DrawTexture(altNotScale, buttonTexture);
        ButtonHelper.Button(altNotScale, new Delegates.DelegateWithManyParameters(FuelManager.OnBuyFuelClick), new object[2]
    {
      (object) (int) product.Price,
      (object) FuelManager.GetValueToBuyByProduct(product)
    }, new Rect?(), new Vector2?(), true, false, (string) null);
        FontHelper.SetFontSize(FontSize.Pt36);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.OrangeColor;
        guiStyle.alignment = TextAnchor.MiddleLeft;
        int stringWidth = StyleHelper.GetStringWidth(product.Price.ToString(), guiStyle);
        int goldIconWidth = 42;
        Texture goldIcon = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
        // The 42-wide gold icon and the price text are centered together in the button. For a
        // 200-wide button and 60-wide text, they start (200 - 42 - 60) / 2 = 49 units in, and the
        // text begins 42 units after the icon.
        altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + (buttonTexture.width - goldIconWidth - stringWidth) / 2, buttonTop + 8, goldIcon.width, goldIcon.height, 0, 0);
        GUI.DrawTexture(altNotScale, goldIcon);
        altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + (buttonTexture.width - goldIconWidth - stringWidth) / 2 + goldIconWidth, buttonTop, buttonTexture.width, GuiMenuPurchase.GoldStep, 0, 0);
        LabelHelper.GuiLabel(altNotScale, product.Price.ToString(), guiStyle);
        FontHelper.SetFontSize(FontSize.Pt24);
        guiStyle.normal.textColor = Color.white;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        // The "BUY" caption goes 42 units below the price line. Its rect is 10 units wider than
        // the button, and GoldStep is its height.
        altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop + 42, buttonTexture.width + 10, GuiMenuPurchase.GoldStep, 0, 0);
        LabelHelper.GuiLabel(altNotScale, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), guiStyle);
        ColorHelper.ResetColor();
    }

    private static void DrawFuelDescription(int left, int width, int top, string description, int itemHeight)
    {
        FontHelper.SetFontSize(FontSize.Pt36);
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        // The description fills the row to the left of the buy button: it is the row width minus
        // the button texture width minus 5.
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top, width - texture.width - 5, itemHeight, 0, 0);
        LabelHelper.GuiLabel(altNotScale, description, guiStyle);
    }

    /// <summary>
    /// Draws the left-hand panel (331x464 at x 25) with the service image inset by 10 units. Above
    /// it goes the fuel stored in the service as hours, minutes and seconds, or a "no fuel" text
    /// when the stored level is zero or less.
    /// </summary>
    private static void DrawGasService()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        int left = 25;
        Texture gasServiceTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGasService"];
        Texture boxTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxHeigth"];
        int width = 331;
        Rect boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, 0, width, 464, 0, 0);
        GUI.DrawTexture(boxRect, boxTexture);
        Rect imageRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 10, 10, width - 20, 464 - 20, 0, 0);
        GUI.DrawTexture(imageRect, gasServiceTexture);
        // The time label uses GoldStep as its x offset (75) and GoldStep + 30 as its height (80).
        Rect fuelTimeRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + GuiMenuPurchase.GoldStep, 78, 145, GuiMenuPurchase.GoldStep + 30, 0, 0);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.OrangeColor;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        string fuelTimeText = LocalizationManager.ToLocalizedString(LocalizationKey.NoFuel);
        if (Profile.Pilot.FuelLevelInService > 0)
            fuelTimeText = MoneyHelper.GetFormattedTimeHourMinutesSecondsString(Profile.Pilot.FuelLevelInService);
        LabelHelper.GuiLabel(fuelTimeRect, fuelTimeText, guiStyle);
    }

    /// <summary>
    /// Builds the boost grid: 4 columns of 5 rows in a horizontal slider that shows 705 units of
    /// 2865 (720 * 4 - 15). Only slots below 18 are drawn, so the last column shows slots 15, 16
    /// and 17 and leaves two rows empty.
    /// </summary>
    private static void DrawDownloadItems()
    {
        int columns = 4;
        int rows = 5;
        GuiMenuPurchase.Slider.BeginSlider(GuiMenuPurchase.Left + 5, GuiMenuPurchase.Top + 56, GuiMenuPurchase.ItemWidth, 500, GuiMenuPurchase.LeftNotScaleFrom, GuiMenuPurchase.TopNotScaleFrom, 0, 0, GuiMenuPurchase.ItemFullWidth * columns - 15, 500, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition, columns, GuiMenuPurchase.ItemFullWidth);
        for (int verticalIndex = 0; verticalIndex < rows; ++verticalIndex)
        {
            for (int horizontalIndex = 0; horizontalIndex < columns; ++horizontalIndex)
            {
                // Culling by scroll position: a column is drawn only when scroll X is strictly
                // between 720 * (column - 1) and 720 * (column + 1). At scroll 360, columns 0 and
                // 1 are drawn. At exactly 720, only column 1 is drawn.
                if ((double) GuiMenuPurchase.Slider.ScrollPositionXNotScaled > (double) (GuiMenuPurchase.ItemFullWidth * (horizontalIndex - 1)) && (double) GuiMenuPurchase.Slider.ScrollPositionXNotScaled < (double) (GuiMenuPurchase.ItemFullWidth * (horizontalIndex + 1)))
                {
                    int absoluteIndex = GuiMenuPurchase.GetAbsoluteIndex(horizontalIndex, verticalIndex);
                    if (absoluteIndex < 18)
                        GuiMenuPurchase.DrawBlank(horizontalIndex, verticalIndex, 0, 0);
                }
            }
        }
        GuiMenuPurchase.Slider.EndSlider();
    }

    /// <summary>
    /// Numbers slots down each column first. For example, column 2, row 3 gives 2 * 5 + 3 = 13.
    /// </summary>
    private static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex)
    {
        return horizontalIndex * GuiMenuPurchase.ItemsPerPage + verticalIndex;
    }

    /// <summary>
    /// Fills the 18-slot cache once, writing each UpgradeBonus value, in the order Enum.GetValues
    /// returns them, into three adjacent slots. So slot 3k is the day offer, 3k + 1 the week offer
    /// and 3k + 2 the month offer, which matches GetKindOfTime. The enum must have at most six
    /// values: a seventh would write past index 17 and throw IndexOutOfRangeException. With fewer
    /// values, the remaining slots keep the enum's default value.
    /// </summary>
    private static UpgradeBonus[] GetUpgradeBonus()
    {
        if (GuiMenuPurchase.upgrade == null || GuiMenuPurchase.upgrade.Length == 0)
        {
            GuiMenuPurchase.upgrade = new UpgradeBonus[18];
            int daySlot = 0;
            foreach (UpgradeBonus bonus in Enum.GetValues(typeof (UpgradeBonus)))
            {
                GuiMenuPurchase.upgrade[daySlot] = bonus;
                int weekSlot = daySlot + 1;
                GuiMenuPurchase.upgrade[weekSlot] = bonus;
                int monthSlot = weekSlot + 1;
                GuiMenuPurchase.upgrade[monthSlot] = bonus;
                daySlot = monthSlot + 1;
            }
        }
        return GuiMenuPurchase.upgrade;
    }

    /// <summary>
    /// Draws one boost cell at column * 720, row * 89. For example, column 1, row 2 gives slot 7,
    /// which is the third enum value's week offer, drawn at (720, 178). The name, icon, auto-buy
    /// flag and buy button all take their position from that origin.
    /// </summary>
    private static void DrawBlank(int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
    {
        UpgradeBonus upgradeBonus = GuiMenuPurchase.GetUpgradeBonus()[GuiMenuPurchase.GetAbsoluteIndex(horizontalIndex, verticalIndex)];
        int left = horizontalIndex * GuiMenuPurchase.ItemFullWidth;
        int top = verticalIndex * GuiMenuPurchase.ItemFullHeight;
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect location = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, notScaledFromX, notScaledFromY);
        GUI.DrawTexture(location, texture);
        string kindOfTime = GuiMenuPurchase.GetKindOfTime(GuiMenuPurchase.GetAbsoluteIndex(horizontalIndex, verticalIndex));
        GuiMenuPurchase.DrawBoostName(left, top, UpgradeBonusHelper.GetDescriptionForUpgradeBonus(upgradeBonus));
        GuiMenuPurchase.DrawBoostImage(left, top, upgradeBonus, kindOfTime);
        GuiMenuPurchase.DrawAutoBuyCheckBox(left, top, upgradeBonus, kindOfTime);
        GuiMenuPurchase.DrawBuyButton(left, top, GuiMenuPurchase.GetBoostPrice(upgradeBonus, GuiMenuPurchase.GetAbsoluteIndex(horizontalIndex, verticalIndex)), upgradeBonus, kindOfTime);
    }

    /// <summary>
    /// The day price is always computed first, and month or week then replaces it. The discount
    /// argument is 0, so the shown price has no discount, and DrawBuyButton shows the VIP discount
    /// as a separate suffix.
    /// </summary>
    private static string GetBoostPrice(UpgradeBonus upgradeBonusItem, int absoluteIndex)
    {
        string price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(upgradeBonusItem, 0).ToString();
        string kindOfTime = GuiMenuPurchase.GetKindOfTime(absoluteIndex);
        if (kindOfTime == "month")
            price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneMonth(upgradeBonusItem, 0).ToString();
        else if (kindOfTime == "week")
            price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek(upgradeBonusItem, 0).ToString();
        return price;
    }

    /// <summary>
    /// Slots where index % 3 is 1 (up to 16) are weeks, and where it is 2 (up to 17) are months.
    /// Every other index, including 18 and above, is "day".
    /// </summary>
    private static string GetKindOfTime(int absoluteIndex)
    {
        int[] weeks = new int[6] { 1, 4, 7, 10, 13, 16 };
        int[] months = new int[6] { 2, 5, 8, 11, 14, 17 };
        string kindOfTime = "day";
        if (months.Contains<int>(absoluteIndex))
            kindOfTime = "month";
        else if (weeks.Contains<int>(absoluteIndex))
            kindOfTime = "week";
        return kindOfTime;
    }

    private static void DrawBuyButton(int left, int top, string price, UpgradeBonus upgradeBonus, string kindOfTime)
    {
        // The button sits 577 units into the cell. Its handler is chosen by period, and the
        // argument array holds only the bonus.
        int buttonLeft = left + 577;
        int buttonTop = top + 2;
        Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop, buttonTexture.width + 10, buttonTexture.height, 0, 0);
        GUI.DrawTexture(altNotScale, buttonTexture);
        switch (kindOfTime)
        {
            case "day":
                ButtonHelper.Button(altNotScale, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyDayClick), new object[1]
        {
          (object) upgradeBonus
        }, new Rect?(), new Vector2?(), true, false, (string) null);
                break;
            case "week":
                ButtonHelper.Button(altNotScale, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyWeekClick), new object[1]
        {
          (object) upgradeBonus
        }, new Rect?(), new Vector2?(), true, false, (string) null);
                break;
            case "month":
                ButtonHelper.Button(altNotScale, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyMonthClick), new object[1]
        {
          (object) upgradeBonus
        }, new Rect?(), new Vector2?(), true, false, (string) null);
                break;
        }
        FontHelper.SetFontSize(FontSize.Pt36);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.OrangeColor;
        guiStyle.alignment = TextAnchor.MiddleLeft;
        int stringWidth = StyleHelper.GetStringWidth(price, guiStyle);
        int goldIconWidth = 42;
        Texture goldIcon = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
        altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + (buttonTexture.width - goldIconWidth - stringWidth) / 2, buttonTop + 8, goldIcon.width, goldIcon.height, 0, 0);
        GUI.DrawTexture(altNotScale, goldIcon);
        altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft + (buttonTexture.width - goldIconWidth - stringWidth) / 2 + goldIconWidth, buttonTop, buttonTexture.width, GuiMenuPurchase.GoldStep, 0, 0);
        LabelHelper.GuiLabel(altNotScale, price, guiStyle);
        FontHelper.SetFontSize(FontSize.Pt24);
        guiStyle.normal.textColor = Color.white;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, buttonLeft, buttonTop + 42, buttonTexture.width + 10, GuiMenuPurchase.GoldStep, 0, 0);
        // VIP players see " -N%" after "BUY", where N is their boost discount. The price shown
        // above stays undiscounted.
        string label = LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper() + (Profile.Pilot.HasVipStatus ? string.Format(" -{0}%", (object)Profile.Pilot.VipStatus.BoostDiscountInPercentages) : string.Empty);
        LabelHelper.GuiLabel(altNotScale, label, guiStyle);
        ColorHelper.ResetColor();
    }

    /// <summary>
    /// First call: it works out the day price with the VIP discount and checks the player's gold.
    /// If there is enough, it sets the shared confirm flag and shows a confirmation that calls this
    /// method again with the same arguments. If not, it shows the not-enough-money message with the
    /// price. The second call, made with the flag set, buys the boost and clears the flag.
    /// </summary>
    private static void OnBuyDayClick(object[] objects)
    {
        if (GuiMenuPurchase.isConfirmToBuyShowed)
        {
            UpgradeBonusHelper.BuyUpgradeBonusForOneDay((UpgradeBonus) objects[0], (bool) objects[1], VipStatusHelper.BoostDiscountInPercentages);
            GuiMenuPurchase.isConfirmToBuyShowed = !GuiMenuPurchase.isConfirmToBuyShowed;
        }
        else
        {
            int forOneDay = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay((UpgradeBonus) objects[0], VipStatusHelper.BoostDiscountInPercentages);
            if ((double) Profile.Pilot.Gold >= (double) forOneDay)
            {
                GuiMenuPurchase.isConfirmToBuyShowed = !GuiMenuPurchase.isConfirmToBuyShowed;
                UpgradeBonusHelper.ShowBuyUpgradeBonusMessage((UpgradeBonus) objects[0], forOneDay, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyDayClick), objects, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyRefuse), (object[]) null, string.Empty);
            }
            else
            {
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[2] { (object)true, (object)forOneDay });
            }
        }
    }

    /// <summary>
    /// Same two-step flow as OnBuyDayClick, using the month price and the month purchase.
    /// </summary>
    private static void OnBuyMonthClick(object[] objects)
    {
        if (GuiMenuPurchase.isConfirmToBuyShowed)
        {
            UpgradeBonusHelper.BuyUpgradeBonusForOneMonth((UpgradeBonus) objects[0], (bool) objects[1], VipStatusHelper.BoostDiscountInPercentages);
            GuiMenuPurchase.isConfirmToBuyShowed = !GuiMenuPurchase.isConfirmToBuyShowed;
        }
        else
        {
            int forOneMonth = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneMonth((UpgradeBonus) objects[0], VipStatusHelper.BoostDiscountInPercentages);
            if ((double) Profile.Pilot.Gold >= (double) forOneMonth)
            {
                GuiMenuPurchase.isConfirmToBuyShowed = !GuiMenuPurchase.isConfirmToBuyShowed;
                UpgradeBonusHelper.ShowBuyUpgradeBonusMessage((UpgradeBonus) objects[0], forOneMonth, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyMonthClick), objects, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyRefuse), (object[]) null, string.Empty);
            }
            else
            {
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[2] { (object)true, (object)forOneMonth });
            }
        }
    }

    /// <summary>
    /// The decline callback of the boost confirmation. Without this reset, the flag would stay set
    /// and the next buy click would purchase immediately, with no confirmation shown.
    /// </summary>
    private static void OnBuyRefuse(object[] objects)
    {
        GuiMenuPurchase.isConfirmToBuyShowed = false;
    }

    /// <summary>
    /// Same two-step flow as OnBuyDayClick, using the week price and the week purchase.
    /// </summary>
    private static void OnBuyWeekClick(object[] objects)
    {
        if (GuiMenuPurchase.isConfirmToBuyShowed)
        {
            UpgradeBonusHelper.BuyUpgradeBonusForOneWeek((UpgradeBonus) objects[0], (bool) objects[1], VipStatusHelper.BoostDiscountInPercentages);
            GuiMenuPurchase.isConfirmToBuyShowed = !GuiMenuPurchase.isConfirmToBuyShowed;
        }
        else
        {
            int forOneWeek = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek((UpgradeBonus) objects[0], VipStatusHelper.BoostDiscountInPercentages);
            if ((double) Profile.Pilot.Gold >= (double) forOneWeek)
            {
                GuiMenuPurchase.isConfirmToBuyShowed = !GuiMenuPurchase.isConfirmToBuyShowed;
                UpgradeBonusHelper.ShowBuyUpgradeBonusMessage((UpgradeBonus) objects[0], forOneWeek, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyWeekClick), objects, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyRefuse), (object[]) null, string.Empty);
            }
            else
            {
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[2] { (object)true, (object)forOneWeek });
            }
        }
    }

    private static void DrawBoostImage(int left, int top, UpgradeBonus upgradeBonus, string kindOfTime)
    {
        Texture icon = UpgradeBonusHelper.GetIconForUpgradeBonus(upgradeBonus);
        int iconHeight = 82;
        // The icon is scaled to a height of 82 with its aspect ratio kept, centered in a 121-wide
        // area, and drawn 25 units smaller in each direction. For example, a 164x164 icon gives
        // scale 2 and width 82, offset (121 - 82) / 2 = 19, and is drawn 57x57 at left + 21.
        float scale = (float) icon.height / (float) iconHeight;
        int iconWidth = (int) ((double) icon.width / (double) scale);
        int iconOffset = (121 - iconWidth) / 2;
        Rect iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2 + iconOffset, top + 2, iconWidth - 25, iconHeight - 25, 0, 0);
        GUI.DrawTexture(iconRect, icon);
        bool isUpgradeBonusInstalled = UpgradeBonusHelper.IsUpgradeBonusInstalled(upgradeBonus);
        // An installed bonus shows the time left, taken from its remaining seconds. Otherwise a
        // "not installed" text is shown in grey at left + 455.
        string timeLeftText = isUpgradeBonusInstalled ? MoneyHelper.GetFormattedTimeHourMinutesString((int) UpgradeBonusHelper.GetSecondsLeftForUpgradeBonusInstalled(upgradeBonus), true, true, false) : LocalizationManager.ToLocalizedString(LocalizationKey.NotInstalled);
        GUIStyle durationStyle = StyleHelper.LabelStyle;
        durationStyle.normal.textColor = ColorHelper.OrangeColor;
        durationStyle.alignment = TextAnchor.LowerLeft;
        FontHelper.SetFontSize(FontSize.Pt18);
        Rect durationRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top + iconHeight - 25, 96, 25, 0, 0);
        LabelHelper.GuiLabel(durationRect, GuiMenuPurchase.GetDurationText(kindOfTime), durationStyle);
        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle timeLeftStyle = StyleHelper.LabelStyle;
        if (isUpgradeBonusInstalled)
            timeLeftStyle.normal.textColor = ColorHelper.OrangeColor;
        else
            timeLeftStyle.normal.textColor = ColorHelper.GreyColor;
        timeLeftStyle.alignment = TextAnchor.MiddleCenter;
        Rect timeLeftRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 455, top + 2, 115, iconHeight, 0, 0);
        LabelHelper.GuiLabel(timeLeftRect, timeLeftText, timeLeftStyle);
    }

    /// <summary>
    /// The cell's period is 1, 7 or 30 days, and any kind other than day or week counts as 30. The
    /// flag is drawn only when the bonus's auto-buy period is non-zero and equals that number, so
    /// at most one of a bonus's three cells shows it. For example, a period of 7 marks only the
    /// week cell.
    /// </summary>
    private static void DrawAutoBuyCheckBox(int left, int top, UpgradeBonus upgradeBonus, string kindOfTime)
    {
        int autoBuyPeriod = UpgradeBonusHelper.GetAutoBuyPeriod(upgradeBonus);
        int offerDays = 0;
        switch (kindOfTime)
        {
            case "day":
                offerDays = 1;
                break;
            case "week":
                offerDays = 7;
                break;
            default:
                offerDays = 30;
                break;
        }
        if (autoBuyPeriod == 0 || autoBuyPeriod != offerDays)
            return;
        Texture image = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBoostAutoBuyFlag"];
        Rect location = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 83, top - 4 + image.height / 2, image.width, image.height, 0, 0);
        GUI.DrawTexture(location, image);
        ButtonHelper.Button(location, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnAutoBuyCheckBoxClick), new object[1]
    {
      (object) upgradeBonus
    }, new Rect?(), new Vector2?(), true, true, (string) null);
    }

    /// <summary>
    /// Clicking the flag only opens the prompt to turn off auto-buy for that bonus. The state
    /// changes in UpgradeBonusHelper, not here.
    /// </summary>
    private static void OnAutoBuyCheckBoxClick(object[] objects)
    {
        UpgradeBonusHelper.ShowTurnOffAutoBuyUpgradeBonusMessage((UpgradeBonus) objects[0]);
    }

    /// <summary>
    /// Builds the length caption as a plain number followed by the localized word. Unknown kinds
    /// fall back to "30" days, as in DrawAutoBuyCheckBox.
    /// </summary>
    private static string GetDurationText(string kindOfTime)
    {
        string formatedDurationToBuy = string.Empty;
        switch (kindOfTime)
        {
            case "day":
                formatedDurationToBuy = "1 " + LocalizationManager.ToLocalizedString(LocalizationKey.Day);
                break;
            case "week":
                formatedDurationToBuy = "7 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
                break;
            default:
                formatedDurationToBuy = "30 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
                break;
        }
        return formatedDurationToBuy;
    }

    private static void DrawBoostName(int left, int top, string caption)
    {
        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        // The name fills a 300-wide area that starts 150 units into the cell, between the icon and
        // the time-left label.
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 150, top, 300, GuiMenuPurchase.ItemFullHeight - 5, 0, 0);
        LabelHelper.GuiLabel(altNotScale, caption, guiStyle);
    }

    /// <summary>
    /// Lists gold and silver products in two side-by-side columns, each sorted by MoneyToBuy in
    /// ascending order, in a slider that shows six 75-unit rows (450 high). extraTop moves the list
    /// down from y 63 to 138. If either list is empty, a price reload is queued on every draw.
    /// </summary>
    private static void DrawProducts(bool extraTop)
    {
        int rowHeight = 75;
        int visibleRows = 6;
        int width = 715;
        int left = 110;
        int top = 63 + (extraTop ? rowHeight : 0);
        int height = rowHeight * visibleRows;
        List<StoreKitProduct> goldProducts = StoreKitManager.StoreKitProducts.Where<StoreKitProduct>((Func<StoreKitProduct, bool>) (p => p.IsGold)).OrderBy<StoreKitProduct, int>((Func<StoreKitProduct, int>) (p => p.MoneyToBuy)).ToList<StoreKitProduct>();
        List<StoreKitProduct> silverProducts = StoreKitManager.StoreKitProducts.Where<StoreKitProduct>((Func<StoreKitProduct, bool>) (p => p.IsSilver)).OrderBy<StoreKitProduct, int>((Func<StoreKitProduct, int>) (p => p.MoneyToBuy)).ToList<StoreKitProduct>();
        if (goldProducts.Count == 0 || silverProducts.Count == 0)
            PriceManager.QueuePricesReloading();
        // The scroll height is based only on the gold count. For example, 6 gold products give 450
        // units of scroll height. The silver rows share the same tops by index.
        GuiMenuPurchase.Slider.BeginSlider(left, top, width, height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, width, goldProducts.Count<StoreKitProduct>() * rowHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition, 1, GuiMenuPurchase.ItemFullWidth);
        int goldIndex = 0;
        foreach (StoreKitProduct product in goldProducts)
        {
            GuiMenuPurchase.DrawProduct(product, rowHeight * goldIndex, goldIndex, true);
            ++goldIndex;
        }
        int silverIndex = 0;
        foreach (StoreKitProduct product in silverProducts)
        {
            GuiMenuPurchase.DrawProduct(product, rowHeight * silverIndex, silverIndex, false);
            ++silverIndex;
        }
        GuiMenuPurchase.Slider.EndSlider();
    }

    private static void DrawProduct(StoreKitProduct product, int top, int index, bool isGoldColumn)
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        int baseLeft = 25;
        Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPurchaseButton"];
        int backgroundWidth = 265;
        int priceWidth = 110;
        // Off iOS, the gold column has no price cell, so both columns widen by 110 / 2 - 8
        // = 47. Example: off iOS the gold background starts at 25 and is 312 wide; on iOS it
        // starts at 25 and is 265 wide, followed by the price cell at 290.
        int widening = Version.IsIOs ? 0 : priceWidth / 2 - 8;
        int columnLeft = baseLeft + (isGoldColumn ? widening : backgroundWidth + priceWidth - widening);
        // Silver-column example off iOS: columnLeft is 25 + 375 - 47 = 353, and the background is
        // 265 + 47 + 41 = 353 wide. On iOS it starts at 400 and is 306 wide.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, columnLeft - (isGoldColumn ? widening : 0), top, backgroundWidth + widening + (isGoldColumn ? 0 : 41), 62, 0, 0);
        GUI.DrawTexture(rect, buttonTexture);
        // While StoreKitManager reports a purchase in progress, the row is drawn without a click
        // handler.
        if (!StoreKitManager.IsPurchaseInProcess)
            ButtonHelper.Button(rect, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyProductClick), new object[1]
      {
        (object) product
      }, new Rect?(), new Vector2?(), true, false, (string) null);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, columnLeft + (isGoldColumn ? -65 : 55), top - 5, isGoldColumn ? buttonTexture.width - 5 : 230 + widening, 72, 0, 0);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = isGoldColumn ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
        guiStyle.alignment = isGoldColumn ? TextAnchor.MiddleRight : TextAnchor.MiddleLeft;
        // The row label is the localized "Buy" followed by the formatted amount of currency the
        // product gives.
        string label = LocalizationManager.ToLocalizedString(LocalizationKey.Buy) + " " + GuiMenuPurchase.GetDescriptionForProduct(product);
        LabelHelper.GuiLabel(rect, label, guiStyle);
        Texture moneyIcon = isGoldColumn ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"];
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, columnLeft + (isGoldColumn ? 223 : 10), top + 14, moneyIcon.width, moneyIcon.height, 0, 0);
        GUI.DrawTexture(rect, moneyIcon);
        bool isIos = Version.IsIOs;
        // A local price cell, shown as price and currency symbol, is drawn only for gold rows on
        // iOS, straight after the 265-wide background.
        if (isGoldColumn && isIos)
            GuiMenuPurchase.DrawPrice(columnLeft + backgroundWidth, top, priceWidth, product);
        // Gold bonus frames are always at x 25. Silver frames sit 245 units into the silver
        // column, plus 40 off iOS.
        GuiMenuPurchase.DrawPercentageBonus(isGoldColumn ? 25 : columnLeft + 245 + (isIos ? 0 : 40), top, isGoldColumn, product, index);
    }

    /// <summary>
    /// Draws the price cell: a 62-high strip showing the product's price and currency symbol,
    /// centered.
    /// </summary>
    private static void DrawPrice(int left, int top, int width, StoreKitProduct product)
    {
        Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, 62, 0, 0);
        GUI.DrawTexture(altNotScale, texture);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        LabelHelper.GuiLabel(altNotScale, product.Price.ToString() + " " + product.CurrencySymbol, guiStyle);
    }

    private static void DrawPercentageBonus(int left, int top, bool isGold, StoreKitProduct product, int index)
    {
        Texture texture = isGold ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBonusFrameGold"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBonusFrameSilver"];
        int width = texture.width;
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, texture.height - 5, 0, 0);
        GUI.DrawTexture(altNotScale, texture);
        string bonusText = "-";
        // A positive BonusValue on the product takes priority. Otherwise the row index gives the
        // fallback. For example, row 3 with no own bonus shows "30%" and "bonus" on the next line,
        // and a result of 0 shows "-".
        int bonusPercent = product.BonusValue > 0 ? product.BonusValue : GuiMenuPurchase.GetBonusByIndex(index);
        if (bonusPercent > 0)
            bonusText = string.Format("{0}%\n{1}", (object) bonusPercent, (object) LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower());
        // Japanese text uses the smaller 18 pt font in the bonus frame. Every other language uses
        // 24 pt.
        if (Profile.ProfileData.Language == Language.Japanese)
            FontHelper.SetFontSize(FontSize.Pt18);
        else
            FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.alignment = TextAnchor.MiddleCenter;
        guiStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
        LabelHelper.GuiLabel(altNotScale, bonusText, guiStyle);
    }

    /// <summary>
    /// Fallback bonus percent by row: 0, 15, 20, 30, 40, then GoldStep (50) for row 5. Every other
    /// index gives 0.
    /// </summary>
    private static int GetBonusByIndex(int index)
    {
        int bonus;
        switch (index)
        {
            case 0:
                bonus = 0;
                break;
            case 1:
                bonus = 15;
                break;
            case 2:
                bonus = 20;
                break;
            case 3:
                bonus = 30;
                break;
            case 4:
                bonus = 40;
                break;
            case 5:
                bonus = GuiMenuPurchase.GoldStep;
                break;
            default:
                bonus = 0;
                break;
        }
        return bonus;
    }

    /// <summary>
    /// Formats the amount of currency the product gives, not its price.
    /// </summary>
    private static string GetDescriptionForProduct(StoreKitProduct product)
    {
        int moneyToBuy = product.MoneyToBuy;
        return MoneyHelper.GetFormattedMoneyString(moneyToBuy);
    }

    private static void DrawPayByMobileButton()
    {
        // The pay-by-mobile button is drawn only when FortumoManager allows it. Its click starts a
        // gold payment request.
        if (!FortumoManager.CanPayByMobile)
            return;
        GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.PayByMobile), new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnPayByMobileClick), 670, 585, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, true);
    }

    /// <summary>
    /// Does nothing unless exactly one argument is passed. ResetExchangeTextBoxes runs only when
    /// product.Purchase returns true.
    /// </summary>
    private static void OnBuyProductClick(object[] objects)
    {
        if (objects == null || objects.Length != 1)
            return;
        StoreKitProduct product = (StoreKitProduct) objects[0];
        if (!product.Purchase())
            return;
        GuiMenuPurchase.ResetExchangeTextBoxes();
    }

    private static void OnPayByMobileClick(object[] objects)
    {
        FortumoManager.PaymentRequestForGold();
    }

    /// <summary>
    /// Handler for StoreKit successful-purchase events. Only identifiers in MoneyProductIdentifiers
    /// trigger Back, so other products leave the screen open.
    /// </summary>
    private static void PurchaseSuccessful(string productIdentifier, string receipt, int quantity)
    {
        if (!StoreKitManager.MoneyProductIdentifiers.Contains(productIdentifier))
            return;
        GuiMenuPurchase.Back();
    }

    /// <summary>
    /// Used when purchases are not allowed. A full-screen texture is drawn at opacity 0, then a
    /// message box at (130, 230) with the slider 70 and 20 units inside it and the confirm button
    /// at (690, 330).
    /// </summary>
    private static void DrawBoxForSilverSlider()
    {
        Texture backgroundTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1);
        ColorHelper.SetOpacity(0.0f);
        GUI.DrawTexture(altNotScale, backgroundTexture);
        ColorHelper.ResetOpacity();
        int left = 130;
        int top = 230;
        Texture messageBoxTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMessageBoxEmpty"];
        Rect location = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, messageBoxTexture.width, messageBoxTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUI.DrawTexture(location, messageBoxTexture);
        GuiMenuPurchase.DrawExchangeSliderSilver(left + 70, top + 20);
        GuiMenuPurchase.DrawExchangeButtonSilver(left + 560, top + 100);
    }

    private static void DrawExchangeButtonSilver(int left, int top)
    {
        string localizedString = LocalizationManager.ToLocalizedString(LocalizationKey.Confirm);
        // The confirm button is enabled only when the chosen amount does not exceed the player's
        // silver.
        bool enabled = GuiMenuPurchase.silverToConvert <= Profile.Pilot.Money;
        GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnExchangeSilverClick), (object[]) null, localizedString, left, top, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, TextAnchor.UpperCenter, enabled, false, false, false);
    }

    private static void DrawExchangeSliderSilver(int left, int top)
    {
        int minValue = 10000;
        int lowerLimit = 100000;
        int upperLimit = 10000000;
        // The slider maximum is the player's silver clamped to between 100000 and 10000000. It is
        // at least 100000 even when the player has less, and the disabled confirm button covers
        // that case.
        int maxValue = Mathf.Clamp(Profile.Pilot.Money, lowerLimit, upperLimit);
        float value = (float) GuiMenuPurchase.silverToConvert;
        string label = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), (object) MoneyHelper.GetFormattedMoneyString(GuiMenuPurchase.silverToConvert, true), (object) MoneyHelper.GetFormattedMoneyString(MoneyHelper.SilverToGoldExchange(GuiMenuPurchase.silverToConvert), false));
        // The flag compares the amount with half the range. For example, with a maximum of 100000,
        // amounts above 45000 pass true.
        GuiMenuCommon.Draw.DrawSlider(left, top, null, label, ref value, minValue, maxValue, true, false, null, GuiMenuPurchase.silverToConvert > (maxValue - minValue) / 2, true);
        // Rounds the slider value down to a multiple of 10000. For example, 34567.8 becomes (int)
        // 3.45678 = 3, then 30000.
        GuiMenuPurchase.silverToConvert = (int) (value / 10000f) * 10000;
    }

    private static void ResetExchangeTextBoxes()
    {
    }

    /// <summary>
    /// Amounts of zero or less are ignored. If the amount is more than the player's gold, an alert
    /// appears when the player has some gold and a notification when they have none. Otherwise a
    /// confirmation shows both amounts and calls OnExchangeGoldClickConfirm on accept.
    /// </summary>
    private static void OnExchangeGoldClick(object[] objects)
    {
        int goldToConvert = GuiMenuPurchase.goldToConvert;
        if (goldToConvert <= 0)
            return;
        if ((double) goldToConvert > (double) Profile.Pilot.Gold)
        {
            if ((double) Profile.Pilot.Gold > 0.0)
                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), false, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnExchangeGoldClick), (object[]) null, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnExchangeGoldClick), (object[]) null, false, 0.0f, true, false, false, false, true, false, string.Empty);
            else
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), false, 0.0f, true);
        }
        else
        {
            int goldToSilverExchange = MoneyHelper.GoldToSilverExchange(goldToConvert);
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirm), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), (object) MoneyHelper.GetFormattedMoneyString(goldToConvert, false), (object) MoneyHelper.GetFormattedMoneyString(goldToSilverExchange, true)), true, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnExchangeGoldClickConfirm), (object[]) null, (Delegates.DelegateWithManyParameters) null, (object[]) null, false, 0.0f, true, false, false, false, true, false, string.Empty);
        }
    }

    /// <summary>
    /// Moves the currencies: it subtracts the gold, adds the converted silver, and writes two money
    /// log entries, a positive silver one and a negative gold one, with the flag set only on the
    /// gold entry. It relies on the balance check made in OnExchangeGoldClick before the alert,
    /// then sets the amount to 1.
    /// </summary>
    private static void OnExchangeGoldClickConfirm(object[] objects)
    {
        int gold = GuiMenuPurchase.goldToConvert;
        int silver = MoneyHelper.GoldToSilverExchange(gold);
        Profile.Pilot.Gold -= gold;
        Profile.Pilot.Money += silver;
        NetworkManager.LogMoney(Enums.MoneyHistoryType.GoldToSilver, "GoldToSilver", silver, false, false, string.Empty);
        NetworkManager.LogMoney(Enums.MoneyHistoryType.GoldToSilver, "GoldToSilver", -gold, true, false, string.Empty);
        GuiMenuPurchase.ResetExchangeTextBoxes();
        GuiMenuPurchase.goldToConvert = 1;
    }

    /// <summary>
    /// Amounts of zero or less are ignored. An amount above the player's silver shows a "not enough
    /// silver" notification. Otherwise a confirmation shows both amounts and calls
    /// OnExchangeSilverClickConfirm on accept.
    /// </summary>
    private static void OnExchangeSilverClick(object[] objects)
    {
        int silverToConvert = GuiMenuPurchase.silverToConvert;
        if (silverToConvert <= 0)
            return;
        if (silverToConvert > Profile.Pilot.Money)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughSilver), false, 0.0f, true);
        }
        else
        {
            int silverToGoldExchange = MoneyHelper.SilverToGoldExchange(silverToConvert);
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirm), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ConvertTo), (object) MoneyHelper.GetFormattedMoneyString(silverToConvert, true), (object) MoneyHelper.GetFormattedMoneyString(silverToGoldExchange, false)), true, new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnExchangeSilverClickConfirm), (object[]) null, (Delegates.DelegateWithManyParameters) null, (object[]) null, false, 0.0f, true, false, false, false, true, false, string.Empty);
        }
    }

    private static void OnExchangeSilverClickConfirm(object[] objects)
    {
        int silverToConvert = GuiMenuPurchase.silverToConvert;
        // The balance is checked again at confirm time, so if the player's silver drops below the
        // amount while the alert is open, the exchange stops with nothing changed.
        if (silverToConvert > Profile.Pilot.Money)
            return;
        int silverToGoldExchange = MoneyHelper.SilverToGoldExchange(silverToConvert);
        Profile.Pilot.Money -= silverToConvert;
        Profile.Pilot.Gold += silverToGoldExchange;
        // Both entries use the GoldToSilver history type with the "SilverToGold" tag. The negative
        // silver entry comes first, then the positive gold entry with the flag set.
        NetworkManager.LogMoney(Enums.MoneyHistoryType.GoldToSilver, "SilverToGold", -silverToConvert, false, false, string.Empty);
        NetworkManager.LogMoney(Enums.MoneyHistoryType.GoldToSilver, "SilverToGold", silverToGoldExchange, true, false, string.Empty);
        GuiMenuPurchase.ResetExchangeTextBoxes();
        GuiMenuPurchase.silverToConvert = 10000;
    }

    /// <summary>
    /// Draws nothing unless the unlock-content purchase is available. The button is 80 units wider
    /// than its texture, at (300, 521), with the icon ending GoldStep units to the left of x 500.
    /// </summary>
    private static void DrawBuyUnlockAllButton(string label)
    {
        int left = 500;
        int top = 520;
        if (!StoreKitManager.IsUnlockContentPurchaseAvailable)
            return;
        Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPurchaseButton"];
        Rect buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 200, top + 1, buttonTexture.width + 80, buttonTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUI.DrawTexture(buttonRect, buttonTexture);
        ButtonHelper.Button(buttonRect, new Delegates.DelegateWithoutParameters(GuiMenuPurchase.OnBuyUnlockAllClick), new Rect?(), new Vector2?(), true, false, (string) null);
        Texture unlockIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBuyAll"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - unlockIcon.width - GuiMenuPurchase.GoldStep, top + 6, unlockIcon.width, unlockIcon.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUI.DrawTexture(rect, unlockIcon);
        // The label starts GoldStep units to the left of x 500 (at 450) and is 220 units wide.
        left -= GuiMenuPurchase.GoldStep;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 15, 220, unlockIcon.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.LightGreyColor;
        guiStyle.alignment = TextAnchor.UpperCenter;
        LabelHelper.GuiLabel(rect, label, guiStyle);
    }

    /// <summary>
    /// Opens the unlock window only. DrawBox draws it on the next pass, and no purchase starts
    /// until OnBuyUnlockAll.
    /// </summary>
    private static void OnBuyUnlockAllClick()
    {
        GuiMenuPurchase.isUnlockAllWindowShowing = true;
    }

    /// <summary>
    /// Dims the screen with a loading overlay at 0.5, draws a window centered on the 480x320
    /// reference point, then the caption, the description, Cancel at x 200 and Unlock at x 500,
    /// both at y 460.
    /// </summary>
    private static void DrawUnlockAllWindow()
    {
        GuiMenuCommon.Draw.DrawLoadingScreen(0.5f, 0.0f, (object[]) null);
        Texture windowTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowSmall"];
        Rect location = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 480 - windowTexture.width / 2, 320 - windowTexture.height / 2, windowTexture.width, windowTexture.height, 480, 320);
        GUI.DrawTexture(location, windowTexture);
        GuiMenuCommon.Draw.DrawWindowCaption(LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAll).ToUpper(), true, false, 55, false, false, true, 70);
        GuiMenuPurchase.DrawUnlockLabel();
        GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Cancel), new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyUnlockAllCancel), 200, 460, 480, 320, true);
        GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Unlock), new Delegates.DelegateWithManyParameters(GuiMenuPurchase.OnBuyUnlockAll), 500, 460, 480, 320, true);
    }

    private static void DrawUnlockLabel()
    {
        FontHelper.SetFontSize(FontSize.Pt24);
        // The description fills a 690x500 area at (135, 143), so long translations wrap inside it.
        Rect altNotScale = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 135, 143, 690, 500, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        GUIStyle guiStyle = StyleHelper.LabelStyle;
        guiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        string localizedString = LocalizationManager.ToLocalizedString(LocalizationKey.UnlockAllDescription);
        LabelHelper.GuiLabel(altNotScale, localizedString, guiStyle);
    }

    private static void OnBuyUnlockAll(object[] empty)
    {
        // IsBuyingUnlock is set before the purchase starts. The window closes as soon as the
        // request is made, without waiting for the result.
        GuiMenuMain.IsBuyingUnlock = true;
        StoreKitManager.UnlockContentProfile();
        GuiMenuPurchase.isUnlockAllWindowShowing = false;
    }

    private static void OnBuyUnlockAllCancel(object[] empty)
    {
        GuiMenuPurchase.isUnlockAllWindowShowing = false;
    }

    /// <summary>
    /// Tabs of the screen. Promo, Shop, Bank, DownloadApps and VipMarket are the shop tabs, and
    /// DailyBonus and OtherBonuses are the bonus tabs, as tested in IsSupermarketDialog and
    /// IsBonusesDialog.
    /// </summary>
    public enum Tab
    {
        Promo,
        Shop,
        Bank,
        DownloadApps,
        DailyBonus,
        OtherBonuses,
        VipMarket,
    }

    /// <summary>
    /// The two bank sub-modes that DrawInAppAndDownloadButtons switches between.
    /// </summary>
    private enum InBankAndroidTabs
    {
        BuyGoldAndSilver,
        DownloadApps,
    }
}
