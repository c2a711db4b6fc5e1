/*
 * Shows a horizontally paged slider of promotional offers fetched from a web service, two offers
 * stacked per page, and handles buying them. LoadActions sends one request at a time, and its
 * callback fills validActions and filters it through CheckActionsForValid. That method keeps only
 * offers inside their time window and of a supported kind. On each GUI pass OnGui draws the main
 * window and then either the offer cards or a loading screen. DrawBlanks maps each visible (page,
 * row) slot to a list index and hands it to the card drawer for the offer's action type. A card's
 * buy button passes that index back to OnBuyItemClick, which confirms through an alert whose
 * callback spends gold and grants the helicopter or boost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Plugins.Analytics;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.FreeBonus;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using UnityEngine;
using UnityUtils;
using GuiMenuSliderWithPaging = Assets.Scripts.GuiMenu.GuiMenuSliderWithPaging;
using Consts = Irrelevant.Assets.Scripts.GuiMenu.Consts;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using ActionType = UnityUtils.Enums.ActionType;

public static class GuiMenuPromotion
{
    private const float IpadRatio = 1.06667f;

    /// <summary>
    /// Shared scroll state for the offer pages. Awake resets it, Update advances it every frame,
    /// and DrawBlanks opens and closes it around the cards on each GUI pass.
    /// </summary>
    private static readonly GuiMenuSliderWithPaging Slider = new GuiMenuSliderWithPaging();
    /// <summary>
    /// ItemFullWidth is the horizontal stride of one page and ItemFullHeight the vertical stride
    /// between the two rows. ItemWidth is the narrower visible width used for the viewport and the
    /// labels.
    /// </summary>
    private static readonly int ItemFullWidth = 720;
    private static readonly int ItemFullHeight = 227;
    private static readonly int ItemWidth = 705;
    private static readonly int Top = 63;
    private static readonly int Left = 120;
    private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
    private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;

    /// <summary>
    /// Set to true as soon as the request callback runs, whether or not the response parsed.
    /// </summary>
    public static bool IsActionsLoaded { get; set; }

    /// <summary>
    /// Current offer list, replaced as a whole by the load callback and by CheckActionsForValid.
    /// Card slots and buy-button indices refer to positions in this list.
    /// </summary>
    private static List<ActionItem> validActions = new List<ActionItem>();
    private static bool isLoadingActions;
    private static EndWwwRequestHandler tu;

    /// <summary>
    /// Returns the slider to its start and requests a fresh list. DrawBlank also calls this when a
    /// displayed offer has run out.
    /// </summary>
    public static void Awake()
    {
        Slider.Reset();
        LoadActions();
    }

    /// <summary>
    /// Cards take priority over the loading screen, so during a reload the previous offers stay
    /// visible. When the list is empty and nothing is loading, only the empty window is drawn.
    /// </summary>
    public static void OnGui()
    {
        DrawBox();
        if (validActions != null && validActions.Count > 0)
        {
            DrawBlanks();
        }
        else if (isLoadingActions)
        {
            GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f, LocalizationManager.ToLocalizedString(LocalizationKey.Loading));
        }
    }

    public static void Update()
    {
        Slider.Update();
    }

    /// <summary>
    /// The flag is cleared only inside the response callback. Any call made while a request is
    /// pending returns at once without sending another.
    /// </summary>
    public static void LoadActions()
    {
        if (isLoadingActions)
        {
            return;
        }
        isLoadingActions = true;
        WebRequestManager.AddWebRequest(String.Format("{0}?newAction=1", "http://gameservice.example/GetPromoActionItems.ashx"),
            60,
            delegate(WwwRequest sender, string result)
            {
                // Both flags change before parsing, so a bad response still ends the loading
                // state.
                isLoadingActions = false;
                IsActionsLoaded = true;
                try
                {
                    validActions = JsonUtils.DeserializeJsonList<ActionItem>(result);
                    // A null result becomes an empty list, so the Count checks and loops elsewhere
                    // can run without a null check.
                    if (validActions == null)
                    {
                        validActions = new List<ActionItem>();
                    }
                    // The time and type filter runs only when HasError reports no error. Otherwise
                    // the list stays as it was deserialized.
                    if (!UnityUtils.JsonUtils.HasError(validActions))
                    {
                        CheckActionsForValid();
                    }
                }
                catch (Exception e)
                {
                    Logger.lol(e.GetBaseException().Message);
                    // Any parse failure leaves an empty list, so OnGui draws only the empty
                    // window.
                    validActions = new List<ActionItem>();
                }
            });
    }

    /// <summary>
    /// Filters the list again first, then returns true when any remaining offer is a free bonus of
    /// the given kind. The refilter replaces validActions, so the slots drawn on the next pass may
    /// shift.
    /// </summary>
    public static bool IsValidAction(FreeBonus freeBonus)
    {
        CheckActionsForValid();

        var result = validActions.Where(a =>
                a.ActionType == Parser.To<int>(ActionType.FreeBonus) &&
                a.FreeBonus == Parser.To<int>(freeBonus))
            .ToList();

        return result.Count != 0;
    }

    /// <summary>
    /// Rebuilds the list from the offers that pass every rule. Null entries are dropped. An offer
    /// with a start date is dropped until more than 5 seconds have passed since that start. An
    /// offer is dropped once 5 seconds or less remain before its end. Helicopter offers are kept
    /// only while the pilot lacks that model; upgrade-bonus and free-bonus offers are kept whatever
    /// the pilot owns, and any other type is dropped.
    /// </summary>
    private static void CheckActionsForValid()
    {
        var actions = new List<ActionItem>();
        foreach (var actionItem in validActions)
        {
            if (actionItem == null)
            {
                continue;
            }
            // Example: a start 1 hour ahead gives a negative difference and is skipped, while a
            // start 10 seconds ago gives 10, which is above 5, so the offer is kept.
            if (actionItem.ValidFromDate.HasValue && (DateTime.UtcNow - (actionItem.ValidFromDate.HasValue ? actionItem.ValidFromDate.Value : DateTime.MinValue)).TotalSeconds <= 5)
            {
                continue;
            }
            if ((actionItem.ValidTillDate - DateTime.UtcNow).TotalSeconds <= 5)
            {
                continue;
            }
            if (!((actionItem.ActionType == Parser.To<int>(ActionType.BuyHelicopter) && !ProfileHelicopterHelper.HasHelicopter(
                (HelicopterModelType) actionItem.HelicopterModelType)) ||
                actionItem.ActionType == Parser.To<int>(ActionType.UpgradeBonus) ||
                actionItem.ActionType == Parser.To<int>(ActionType.FreeBonus)))
            {
                continue;
            }
            actions.Add(actionItem);
        }
        validActions = actions;
    }

    private static void DrawBox()
    {
        GuiMenuCommon.Draw.DrawMainWindow();
    }

    private static void DrawBlanks()
    {
        // The viewport is offset from the window's Left/Top. The content width is ItemFullWidth
        // per page minus 15; for example, 3 offers give 2 pages and 2*720-15 = 1425. The page
        // count and ItemFullWidth are also passed to the slider.
        Slider.BeginSlider(Left + 5, Top + 56, ItemWidth, 500, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ItemFullWidth * GetPagesCount() - 15, 500, GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition, GetPagesCount(), ItemFullWidth);
        // The outer loop runs over rows (0 top, 1 bottom) and the inner loop over pages.
        for (var j = 0; j < 2; j++)
        {
            for (var i = 0; i < GetPagesCount(); i++)
            {
                // Draws only pages near the scroll position: page i is drawn when the scroll lies
                // strictly between (i-1)*720 and (i+1)*720. At scroll 800, pages 1 and 2 are drawn
                // and page 0 is not.
                if (Slider.ScrollPositionXNotScaled <= ItemFullWidth * (i - 1) ||
                    Slider.ScrollPositionXNotScaled >= ItemFullWidth * (i + 1))
                {
                    continue;
                }
                var absoluteIndex = GetAbsoluteIndex(i, j);
                // With an odd number of offers, the bottom slot of the last page has no offer and
                // is left empty.
                if (absoluteIndex < validActions.Count)
                {
                    DrawBlank(i, j, 0, 0);
                }
            }
        }
        Slider.EndSlider();
    }

    /// <summary>
    /// DrawBlanks always passes 0 for both not-scaled origins.
    /// </summary>
    private static void DrawBlank(int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
    {
        var actionItem = validActions[GetAbsoluteIndex(horizontalIndex, verticalIndex)];
        if (actionItem != null)
        {
            // An offer that expired while on screen starts a reload and is not drawn. The old list
            // stays until the response arrives.
            if (actionItem.ValidTillDate <= DateTime.UtcNow)
            {
                Awake();
                return;
            }
            
            if (actionItem.ActionType == Parser.To<int>(ActionType.BuyHelicopter))
            {
                DrawHelicopterBlank(actionItem, horizontalIndex, verticalIndex, notScaledFromX, notScaledFromY);
            }
            else if (actionItem.ActionType == Parser.To<int>(ActionType.UpgradeBonus))
            {
                DrawUpgradeBonusBlank(actionItem, horizontalIndex, verticalIndex, notScaledFromX, notScaledFromY);
            }
            else if (actionItem.ActionType == Parser.To<int>(ActionType.FreeBonus))
            {
                DrawFreeBonusBlank(actionItem, horizontalIndex, verticalIndex, notScaledFromX, notScaledFromY);
            }
        }
    }

    /// <summary>
    /// Places the clock icon at offset (580, 188) from the card origin. The time text starts 29
    /// units to its right, in a rect 10 above the icon and 20 taller than it, so the middle-aligned
    /// text lines up with the icon.
    /// </summary>
    private static void DrawBlankClock(int left, int top, string time)
    {
        var scaledLeft = left + 580;
        var scaledTop = top + 188;

        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoClock"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 
            scaledLeft,
            scaledTop, 
            texture.width, 
            texture.height, 
            0, 0);
        GUI.DrawTexture(rect, texture);

        FontHelper.SetFontSize(FontSize.Pt30);

        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.MiddleLeft;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            scaledLeft + 29,
            scaledTop - 10,
            200,
            texture.height + 20,
            0, 0);
        LabelHelper.GuiLabel(rect, time, style);
    }

    private static void DrawPromoBox(int left, int top, int notScaledFromX, int notScaledFromY)
    {
        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBox"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height,
            notScaledFromX, notScaledFromY);
        GUI.DrawTexture(rect, texture);
    }

    private static void DrawNewImage(int left, int top)
    {
        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoNew"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height,
            0, 0);
        GUI.DrawTexture(rect, texture);
    }

    /// <summary>
    /// The whole button texture is the click area, and the click passes the offer's list index. The
    /// gold icon and the price are centred together inside the button width: with a 200-wide button
    /// and a 60-wide price, the offset is (200-42-60)/2 = 49, so the icon sits at 49 and the text
    /// at 91.
    /// </summary>
    private static void DrawBlankButton(int left, int top, string price, int absoluteIndex, bool canBuy)
    {
        var scaledLeft = left + 576;
        var scaledTop = top + 95;

        var texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, scaledLeft, scaledTop, texture.width, texture.height, 0, 0);
        GUI.DrawTexture(rect, texture);
        ButtonHelper.Button(rect, OnBuyItemClick, new object[] { absoluteIndex });

        FontHelper.SetFontSize(FontSize.Pt36);
        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.MiddleLeft;
        var width = StyleHelper.GetStringWidth(price, style);
        var imageWidth = 42; 
        
        var moneyIconTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            scaledLeft + (texture.width - imageWidth - width ) / 2,
            scaledTop + 8,
            moneyIconTexture.width, moneyIconTexture.height, 0, 0);
        GUI.DrawTexture(rect, moneyIconTexture);
        
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 
            scaledLeft + (texture.width - imageWidth - width ) / 2 + imageWidth,
            scaledTop,
            texture.width, 50, 0, 0);
        LabelHelper.GuiLabel(rect, price, style);

        FontHelper.SetFontSize(FontSize.Pt24);
        // canBuy only greys the caption; the button stays clickable, and BuyActionItem does the
        // rank check itself.
        style.normal.textColor = canBuy ? Color.white : ColorHelper.LightGreyColor;
        style.alignment = TextAnchor.MiddleCenter;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            scaledLeft,
            scaledTop + 42,
            texture.width + 10, 50, 0, 0);
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), style);
    }

    /// <summary>
    /// Two slots per page: page i, row j maps to 2i+j, so page 1 bottom is index 3. GetPagesCount
    /// relies on the same two-per-page layout.
    /// </summary>
    private static int GetAbsoluteIndex(int horizontalIndex, int verticalIndex)
    {
        return horizontalIndex * 2 + verticalIndex;
    }

    private static ActionItem GetActionByAbsoluteIndex(int absoluteIndex)
    {
        // The index was captured when the card was drawn. The list may have been replaced since
        // then, so it is checked against the current count.
        if (validActions != null && validActions.Count > absoluteIndex)
        {
            return validActions[absoluteIndex];
        }
        return null;
    }

    /// <summary>
    /// Any language not listed below falls back to the English text.
    /// </summary>
    private static string GetLabelByLanguage(ActionItem actionItem)
    {
        var label = actionItem.TextEn;
        switch (Profile.ProfileData.Language)
        {
            case Language.English:
                label = actionItem.TextEn;
                break;
            case Language.Russian:
                label = actionItem.TextRu;
                break;
            case Language.German:
                label = actionItem.TextGe;
                break;
            case Language.French:
                label = actionItem.TextFr;
                break;
            case Language.Spanish:
                label = actionItem.TextSp;
                break;
            case Language.Chinese:
                label = actionItem.TextCh;
                break;
            case Language.Korean:
                label = actionItem.TextKr;
                break;
            case Language.Japanese:
                label = actionItem.TextJpn;
                break;
        }
        return label;
    }

    private static int GetPagesCount()
    {
        var pagesCount = 0;

        if (validActions != null && validActions.Count > 0)
        {
            // Each page holds two offers, so 5 offers give CeilToInt(2.5) = 3 pages.
            pagesCount = Mathf.CeilToInt(validActions.Count/2f);
        }
        return pagesCount;
    }

    /// <summary>
    /// Under 100 hours, shows total hours, minutes and seconds without zero padding, e.g. 26h 5m 3s
    /// gives "26:5:3". At 100 hours or more it shows days and remaining hours with localized units;
    /// 150 hours shows 6 days and 6 hours.
    /// </summary>
    private static string GetTimeLostString(TimeSpan timeLeft)
    {
        string timeText;
        if (timeLeft.TotalHours < 100)
        {
            timeText = string.Format("{0}:{1}:{2}", (int)timeLeft.TotalHours, timeLeft.Minutes, timeLeft.Seconds);
        }
        else
        {
            timeText = string.Format("{0}{1} {2}{3}", timeLeft.Days, LocalizationManager.ToLocalizedString(LocalizationKey.Days),timeLeft.Hours, LocalizationManager.ToLocalizedString(LocalizationKey.Hours));
        }
        return timeText;
    }

    /// <summary>
    /// Button callback. The single array element is the list index bound when the card was drawn.
    /// </summary>
    private static void OnBuyItemClick(object[] absoluteIndex)
    {
        var index = (int)absoluteIndex[0];
        var actionItem = GetActionByAbsoluteIndex(index);
        if (actionItem != null)
        {
            BuyActionItem(actionItem);
        }
    }
    
    /// <summary>
    /// The analytics event fires on every click, before any check. For a helicopter offer: if the
    /// model is already owned nothing happens; if the rank cannot have it, a rank message appears;
    /// if gold is short, a not-enough-money message appears; otherwise a confirmation alert calls
    /// BuyPromoHelicopter. Upgrade-bonus offers follow the same gold check and confirm through
    /// BuyPromoBoost. Free-bonus offers fall through with no action.
    /// </summary>
    private static void BuyActionItem(ActionItem actionItem)
    {
        Analytics.LogEvent("Billing", "offer_click", "lvl"+((int)Profile.Pilot.Rank), 1);

        if (actionItem == null)
        {
            return;
        }

        if (actionItem.ActionType == Parser.To<int>(ActionType.BuyHelicopter))
        {
            if (!ProfileHelicopterHelper.HasHelicopter((HelicopterModelType) actionItem.HelicopterModelType))
            {
                if (RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank,
                    (HelicopterModelType) actionItem.HelicopterModelType))
                {
                    var goldPrice = (int)actionItem.Price;

                    if (Profile.Pilot.Gold < goldPrice)
                    {
                        GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(true, goldPrice);
                    }
                    else
                    {
                        var buyText =
                            string.Format(
                                LocalizationManager.ToLocalizedString(
                                    LocalizationKey.AreYouSureBuyHelicopter),
                                (HelicopterModelType) actionItem.HelicopterModelType,
                                MoneyHelper.GetFormattedMoneyString(goldPrice)) + "?";
                        AlertHelper.AddAlert(
                            LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                            buyText,
                            true,
                            BuyPromoHelicopter,
                            new object[] { actionItem });
                    }
                }
                else
                {
                    GuiMenuCommon.Draw.ShowHelicopterAvailableWithRankMessage(
                        (HelicopterModelType) actionItem.HelicopterModelType);
                }
            }
        }
        else if (actionItem.ActionType == Parser.To<int>(ActionType.UpgradeBonus))
        {
            var goldPrice = (int)actionItem.Price;
            if (Profile.Pilot.Gold < goldPrice)
            {
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(true, goldPrice);
            }
            else
            {
                var buyText = string.Format(
                    LocalizationManager.ToLocalizedString(
                        LocalizationKey.DoYouReallyWantToBuyFor),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Boost).ToLower() + " " + UpgradeBonusHelper.GetNameForUpgradeBonus(Parser.To<UpgradeBonus>(actionItem.UpgradeBonus)),
                    MoneyHelper.GetFormattedMoneyString(goldPrice));
                AlertHelper.AddAlert(
                    LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                    buyText,
                    true,
                    BuyPromoBoost,
                    new object[] { actionItem });

            }

        }
    }

    /// <summary>
    /// The card origin is page*720 across and row*227 down. The parts are drawn in order, so later
    /// ones paint over earlier ones: box, badge, labels, model image, the three upgrade icons
    /// offset (220, 97), button, clock.
    /// </summary>
    private static void DrawHelicopterBlank(ActionItem actionItem, int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
    {
        var left = horizontalIndex * ItemFullWidth;
        var top = verticalIndex * ItemFullHeight;
        var absoluteIndex = GetAbsoluteIndex(horizontalIndex, verticalIndex);
        var price = MoneyHelper.GetFormattedMoneyString((int)actionItem.Price);
        var timeLeft = actionItem.ValidTillDate - DateTime.UtcNow;

        var helicopterModelType = (HelicopterModelType) actionItem.HelicopterModelType;

        DrawPromoBox(left, top, notScaledFromX, notScaledFromY);
        DrawNewImage(left, top);
        DrawBlankHelicopterLabel(left, top, actionItem);
        DrawBlankHelicopterImage(left, top, actionItem);
        DrawBlankUpgrades(left + 220, top + 97, actionItem);
        DrawBlankButton(left, top, price, absoluteIndex, RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterModelType));
        DrawBlankClock(left, top, GetTimeLostString(timeLeft));
    }

    /// <summary>
    /// Confirmation callback, run later than the click, so gold is checked again here. A price of
    /// zero or less returns without granting anything. Gold is deducted before the grant. Any
    /// exception from the grant steps is caught and ignored, and the logging and menu refresh below
    /// still run.
    /// </summary>
    private static void BuyPromoHelicopter(object[] actionItemObject)
    {
        var actionItem = (ActionItem) actionItemObject[0];

        var price = (int)actionItem.Price;
        if (Profile.Pilot.Gold >= price)
        {
            if (price <= 0)
            {
                return;
            }
            Profile.Pilot.Gold = Profile.Pilot.Gold - price;
            try
            {
                ProfileHelicopterHelper.BuyHelicopter((HelicopterModelType) actionItem.HelicopterModelType,
                    false, true, HelicopterUpgradeLevel.WithoutUpgrade, 0);
                // Each preset boost slot that holds a value gets every upgrade level of that type.
                SetUpgrade(actionItem.SettedBoost1);
                SetUpgrade(actionItem.SettedBoost2);
                SetUpgrade(actionItem.SettedBoost3);
                Profile.SynchronizeWithPlayerPrefsImmediately();
            }
            catch (Exception)
            {
            }
            Analytics.LogEvent("Billing", "offer_buy", "lvl"+((int)Profile.Pilot.Rank), MoneyHelper.GoldToSilverExchange(price));
            NetworkManager.LogMoney(Enums.MoneyHistoryType.BuyHelicopterForMoney,
                string.Format("Promo_{0}", actionItem.HelicopterModelType), -price);
            GuiMenuCommon.Helicopter.InitializeHelicopter();
            // Filters the list again, so the now-owned helicopter's offer leaves the list.
            CheckActionsForValid();
            GuiMenuPurchase.Back();
        }
    }

    /// <summary>
    /// The frame and the icon are both drawn at 0.55 scale from the same top-left corner. A null
    /// texture draws the frame alone.
    /// </summary>
    private static void DrawBlankUpgrade(int left, int top, Texture texture)
    {
        var unnactiveSkillCoeff = 0.55f;
        {
            var helicopterFrame = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoFrame"];
            var frameScaledRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                left, top, (int)(helicopterFrame.width * unnactiveSkillCoeff), (int)(helicopterFrame.height * unnactiveSkillCoeff),
                0, 0);

            GUI.DrawTexture(frameScaledRect, helicopterFrame);
            if (texture != null)
            {
                frameScaledRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                    left, top, (int)(texture.width * unnactiveSkillCoeff), (int)(texture.height * unnactiveSkillCoeff),
                    0, 0);

                GUI.DrawTexture(frameScaledRect, texture);
            }
        }
    }

    /// <summary>
    /// Three frames in a row, 117 apart: at left, left+117 and left+234.
    /// </summary>
    private static void DrawBlankUpgrades(int left, int top, ActionItem actionItem)
    {
        var helicopterFrameSeparation = 117;

        DrawBlankUpgrade(left, top, GetTextureForUpgrade(actionItem.SettedBoost1));
        DrawBlankUpgrade(left + helicopterFrameSeparation, top, GetTextureForUpgrade(actionItem.SettedBoost2));
        DrawBlankUpgrade(left + helicopterFrameSeparation * 2, top, GetTextureForUpgrade(actionItem.SettedBoost3));
    }

    private static void SetUpgrade(int? settedBoost)
    {
        if (settedBoost.HasValue)
        {
            SetUpgrade((HelicopterUpgradeType) settedBoost.Value);
        }
    }

    /// <summary>
    /// Adds one UpgradeData for every level of this type except WithoutUpgrade to
    /// Profile.Pilot.Helicopter.
    /// </summary>
    private static void SetUpgrade(HelicopterUpgradeType helicopterUpgradeType)
    {
        foreach (HelicopterUpgradeLevel level in Enum.GetValues(typeof(HelicopterUpgradeLevel)))
        {
            if (level == HelicopterUpgradeLevel.WithoutUpgrade)
            {
                continue;
            }
            Profile.Pilot.Helicopter.Upgrades.Add(new Assets.Scripts.World.Players.PilotData.UpgradeData(helicopterUpgradeType, level));
        }
    }

    /// <summary>
    /// A null value, or one matching none of the five types, returns null, and DrawBlankUpgrade
    /// then shows an empty frame.
    /// </summary>
    private static Texture GetTextureForUpgrade(int? upgradeType)
    {
        Texture texture = null;
        if (upgradeType.HasValue)
        {
            if ((int) HelicopterUpgradeType.Speed == upgradeType)
            {
                texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoSpeed"];
            }
            if ((int) HelicopterUpgradeType.Strength == upgradeType)
            {
                texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoShield"];
            }
            if ((int) HelicopterUpgradeType.Bullet == upgradeType)
            {
                texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoGun"];
            }
            if ((int) HelicopterUpgradeType.Rocket == upgradeType)
            {
                texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoRockets"];
            }
            if ((int) HelicopterUpgradeType.AutoAimingRocket == upgradeType)
            {
                texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoAutoRockets"];
            }
        }
        return texture;
    }

    /// <summary>
    /// When SizeMultiplier is above 1.2, the HD texture is used and halved, so it keeps the same
    /// logical size. The image is bottom-aligned at 196 below the card top. When the pilot's rank
    /// cannot own the model, a lock icon is placed near its lower right corner.
    /// </summary>
    private static void DrawBlankHelicopterImage(int left, int top, ActionItem actionItem)
    {
        var texture =
            GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterActionModel" + actionItem.HelicopterModelType];
        float scalingRatio = 1;
        if (DeviceMultipliers.SizeMultiplier > 1.2f)
        {
            texture =
                GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterActionModel" + actionItem.HelicopterModelType + "HD"];
            scalingRatio = 2;
        }

        var height = (int)((texture.height/scalingRatio));
        var width = (int)((texture.width/scalingRatio));

        var helicopterRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            left + 2,
            top + 196 - height, width, height, 0, 0);
        GUI.DrawTexture(helicopterRect, texture);

        if (!RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, (HelicopterModelType)actionItem.HelicopterModelType))
        {
            texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuPassword"];
            helicopterRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                left + width - 40, top + 196 - 35, (int)((texture.width / 1f)), (int)((texture.height / 1f)), 0, 0);
            GUI.DrawTexture(helicopterRect, texture);
        }
    }

    private static void DrawBlankHelicopterLabel(int left, int top, ActionItem actionItem)
    {
        // "MMMM d" formats the local end date as month name and day, using the current culture.
        var date = actionItem.ValidTillDate.ToLocalTime().ToString("MMMM d");
        var label = GetLabelByLanguage(actionItem);

        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.UpperCenter;

        FontHelper.SetFontSize(FontSize.Pt30);
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 4, ItemWidth, 200, 0, 0);
        LabelHelper.GuiLabel(rect, date, style);

        FontHelper.SetFontSize(FontSize.Pt24);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 50, top + 35, ItemWidth - 100, 100, 0, 0);
        LabelHelper.GuiLabel(rect, label, style);
    }

    private static void DrawUpgradeBonusBlank(ActionItem actionItem, int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
    {
        var left = horizontalIndex * ItemFullWidth;
        var top = verticalIndex * ItemFullHeight;
        var absoluteIndex = GetAbsoluteIndex(horizontalIndex, verticalIndex);
        var price = MoneyHelper.GetFormattedMoneyString((int)actionItem.Price);
        var timeLeft = actionItem.ValidTillDate - DateTime.UtcNow;

        DrawPromoBox(left, top, notScaledFromX, notScaledFromY);
        DrawNewImage(left, top);
        DrawBlankBoostLabel(left, top, actionItem);
        DrawBlankBoostImage(left, top, actionItem);
        DrawBlankButton(left, top, price, absoluteIndex, true);
        DrawBlankClock(left, top, GetTimeLostString(timeLeft));
    }

    /// <summary>
    /// The icon is scaled to a height of 90 with its aspect kept, and centred in a 121-wide slot.
    /// For example, a 180x120 texture gives width 135, shift (121-135)/2 = -7, and is drawn 25
    /// smaller each way at 110x65. The duration text goes beneath it.
    /// </summary>
    private static void DrawBlankBoostImage(int left, int top, ActionItem actionItem)
    {
        left += 50;
        top += 100;
        var upgradeBonus = Parser.To<UpgradeBonus>(actionItem.UpgradeBonus);

        var texture = UpgradeBonusHelper.GetIconForUpgradeBonus(upgradeBonus);

        var height = 90;
        var width = (int)(texture.width / ((float)texture.height / height));
        var schift = (121 - width)/2;

        var boostImageRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            left + 2 + schift, top + 2, width - 25, height - 25, 0, 0);

        GUI.DrawTexture(boostImageRect, texture);

        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.LowerCenter;

        FontHelper.SetFontSize(FontSize.Pt30);
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            left + 2, top + height - 20, 96, 40, 0, 0);

        // A missing period counts as 0, which GetDurationText shows as 30 days.
        LabelHelper.GuiLabel(rect, GetDurationText( actionItem.UpgradeBonusPeriod ?? 0), style);
    }

    private static void DrawBlankBoostLabel(int left, int top, ActionItem actionItem)
    {
        var upgradeBonus = Parser.To<UpgradeBonus>(actionItem.UpgradeBonus);
        var date = actionItem.ValidTillDate.ToLocalTime().ToString("MMMM d");
        var boostName = string.Format("{0} {1}", LocalizationManager.ToLocalizedString(LocalizationKey.Boost), 
            UpgradeBonusHelper.GetNameForUpgradeBonus(upgradeBonus));
        var label = GetLabelByLanguage(actionItem);
        var description = UpgradeBonusHelper.GetDescriptionForUpgradeBonus(upgradeBonus);

        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.UpperCenter;

        FontHelper.SetFontSize(FontSize.Pt30);
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 4, ItemWidth, 200, 0, 0);
        LabelHelper.GuiLabel(rect, date, style);

        FontHelper.SetFontSize(FontSize.Pt24);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 50, top + 40, ItemWidth - 100, 100, 0, 0);
        LabelHelper.GuiLabel(rect, boostName, style);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 50, top + 65, ItemWidth - 100, 100, 0, 0);
        LabelHelper.GuiLabel(rect, label, style);
        style.alignment = TextAnchor.MiddleCenter;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 50 + 110, top + 100, ItemWidth - 310, 100, 0, 0);
        LabelHelper.GuiLabel(rect, description, style);
    }

    /// <summary>
    /// Only 1 and 7 have their own text. Any other value, including 0, shows 30 days.
    /// </summary>
    private static string GetDurationText(int period)
    {
        string durationText = string.Empty;
        switch (period)
        {
            case 1:
                durationText = "1 " + LocalizationManager.ToLocalizedString(LocalizationKey.Day);
                break;
            case 7:
                durationText = "7 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
                break;
            default:
                durationText = "30 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
                break;
        }
        return durationText;
    }


    private static void BuyPromoBoost(object[] actionItemObject)
    {
        var actionItem = (ActionItem)actionItemObject[0];

        // Converts the period in days to seconds, e.g. 7 days gives 604800.
        var time = (actionItem.UpgradeBonusPeriod ?? 0)*86400;
        var price = (int)actionItem.Price;

        UpgradeBonusHelper.BuyUpgradeBonusPromo(Parser.To<UpgradeBonus>(actionItem.UpgradeBonus), time, price);

        GuiMenuPurchase.Back();
    }

    /// <summary>
    /// Free-bonus cards have no buy button. Their clock is drawn 20 left and 50 up from the place
    /// the other card types use.
    /// </summary>
    private static void DrawFreeBonusBlank(ActionItem actionItem, int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY)
    {
        var left = horizontalIndex * ItemFullWidth;
        var top = verticalIndex * ItemFullHeight;
        var absoluteIndex = GetAbsoluteIndex(horizontalIndex, verticalIndex);
        var timeLeft = actionItem.ValidTillDate - DateTime.UtcNow;

        DrawPromoBox(left, top, notScaledFromX, notScaledFromY);
        DrawNewImage(left, top);
        DrawBlankClock(left - 20, top - 50, GetTimeLostString(timeLeft));
        DrawFreeBonusImage(left, top);
        DrawBlankFreeBonusLabel(left, top, actionItem);
    }

    /// <summary>
    /// The stars image is 130 high with its aspect kept, placed at offset (80, 65) from the card
    /// origin.
    /// </summary>
    private static void DrawFreeBonusImage(int left, int top)
    {
        left += 80;
        top += 65;

        var texture =
           GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuNewRankGlassStars"];

        var height = 130;
        var width = (int)(texture.width / ((float)texture.height / height));

        var helicopterRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
            left,
            top, width, height, 0, 0);
        GUI.DrawTexture(helicopterRect, texture);
    }

    /// <summary>
    /// Same layout as the helicopter label: the end date on top and the localized offer text below
    /// it.
    /// </summary>
    private static void DrawBlankFreeBonusLabel(int left, int top, ActionItem actionItem)
    {
        var date = actionItem.ValidTillDate.ToLocalTime().ToString("MMMM d");
        var label = GetLabelByLanguage(actionItem);

        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.UpperCenter;

        FontHelper.SetFontSize(FontSize.Pt30);
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 4, ItemWidth, 200, 0, 0);
        LabelHelper.GuiLabel(rect, date, style);

        FontHelper.SetFontSize(FontSize.Pt24);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 50, top + 35, ItemWidth - 100, 100, 0, 0);
        LabelHelper.GuiLabel(rect, label, style);
    }
}
