/*
 * Draws a static, immediate-mode gifts shop dialog. In it the player picks an item to send to a
 * friend and starts the store purchase for it. Awake and OnTabClick fill a cached item list for
 * the current tab. OnGui runs each GUI pass to draw the back button, title, tab column and that
 * tab's list, and Update advances the shared paging slider. Every list goes through DrawListItem,
 * which calls a per-tab handler with a page, row and page size; each handler draws one blank with
 * a send-gift button. A click stores recipient, category and product in static fields and starts a
 * purchase, and PurchaseSuccessful later reads those fields to create the gift on the server, so a
 * click must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.StoreKit;
using Assets.Scripts.Utils.Price;
using GameCenterUtils.Models;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using Plugins.GameCenter;
using Plugins.GameCenter.Web;
using UnityEngine;
using Assets.Scripts.World.Players.PilotData.Skins;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.PilotData.VipStatus;

public static class GuiMenuGiftsShop
{
    private const int LeftNotScaleFrom = 480;
    private const int TopNotScaleFrom = 320;

    private const int ContentTop = 64;
    private const int ContentLeft = 229;
    private const int TabsCategoryWidth = 200;
    /// <summary>
    /// Width of one slider page in unscaled units. DrawListItem multiplies it by the page count to
    /// get the scrollable content width, and uses it to decide which pages lie near the scroll
    /// position.
    /// </summary>
    private const int ContentWidth = 710;
    private const int TabsCategoryItemFullHeight = 75;

    /// <summary>
    /// Stays set between openings of the dialog because it is static. Awake reinitializes whichever
    /// tab was chosen last, or Sticker the first time.
    /// </summary>
    private static GuiMenuGiftsShop.Tab currentTab = GuiMenuGiftsShop.Tab.Sticker;

    private static int selectedTabId;
    /// <summary>
    /// Per-tab item caches. Each is filled by its Initialize method only when null or empty, and
    /// the draw handlers index into them directly. A tab's list must therefore be initialized
    /// before DrawContentByTab reaches that tab.
    /// </summary>
    private static UpgradeBonus[] boosts;
    private static List<ArmoryItemBase> armoryInfoList;
    private static List<StoreKitProduct> moneyProducts;
    private static List<Skin> skins;
    private static List<KeyValuePair<string, Texture2D>> stickers;
    private static List<VipStatusBase> vipStatusList;
    /// <summary>
    /// One slider instance is shared by every tab, so InitializeCurrentTab resets it on each tab
    /// change rather than carrying one list's scroll offset into another.
    /// </summary>
    private static readonly GuiMenuSliderWithPaging SliderWithPaging = new GuiMenuSliderWithPaging();

    /// <summary>
    /// Id of the friend the gift is for. It is matched against
    /// GuiMenuGameCenter.FriendsListSortedToDraw for the caption and is sent with every gift button
    /// click; Back resets it to 0.
    /// </summary>
    public static int SelectedFrendId { get; set; }

    public static void Awake()
    {
        // Builds the cache for the tab left selected from an earlier opening.
        GuiMenuGiftsShop.InitializeCurrentTab();

        SliderWithPaging.Reset();
    }

    public static void Back()
    {
        // Clears the recipient before leaving, so a later opening does not show the old friend's
        // caption, then pops this dialog and requests the GameCenter dialog.
        SelectedFrendId = 0;
        DialogsHelper.PopLastDialog();

        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.GameCenter, (float)0.3);
    }

    public static void OnGui()
    {
        // Must run inside the OnGUI pass, since all drawing and button handling use GUI calls.
        // Order matters because later draws paint over earlier ones: background, then tabs, then
        // content.
        GuiMenuGiftsShop.DrawDialogName();

        GuiMenuGiftsShop.DrawWindow();
    }

    public static void Update()
    {
        SliderWithPaging.Update();
    }

    private static void InitializeCurrentTab()
    {
        // Called from Awake and on every tab click. Tab values with no case below, such as
        // Helicopter, fill no cache.
        SliderWithPaging.Reset();

        switch (GuiMenuGiftsShop.currentTab)
        {
            case GuiMenuGiftsShop.Tab.Armory:
                InitializeArmoryTab();
                break;

            case GuiMenuGiftsShop.Tab.Boost:
                InitializeBoostTab();
                break;

            case GuiMenuGiftsShop.Tab.Skin:
                InitializeSkinTab();
                break;

            case GuiMenuGiftsShop.Tab.Sticker:
                InitializeStickerTab();
                break;

            case GuiMenuGiftsShop.Tab.Money:
                InitializeMoneyTab();
                break;

            case GuiMenuGiftsShop.Tab.VipAccaunt:
                InitializeVipAccauntTab();
                break;
        }
    }

    private static void InitializeVipAccauntTab()
    {
        // Built once. The four durations appear in this order, two to a page, in the VIP list.
        if (vipStatusList == null || vipStatusList.Count == 0)
        {
            List<VipStatusBase> vipStatuses = new List<VipStatusBase>();

            vipStatuses.Add(new VipStatus3Days());
            vipStatuses.Add(new VipStatus14Days());
            vipStatuses.Add(new VipStatus30Days());
            vipStatuses.Add(new VipStatus365Days());

            vipStatusList = vipStatuses;
        }
    }

    private static void InitializeStickerTab()
    {
        // The stickers come as a dictionary keyed by id text and are copied into a list so the
        // sticker handler can reach them by position. If the source is empty, the list stays empty
        // and is rebuilt on the next initialization.
        if (stickers == null || stickers.Count == 0)
        {
            Dictionary<string, Texture2D> stickerBytesesPrev = StickersUtils.GetStickersBytesesPrev();
            stickers = new List<KeyValuePair<string, Texture2D>>();
            foreach (KeyValuePair<string, Texture2D> item in stickerBytesesPrev)
            {
                stickers.Add(item);
            }
        }
    }

    private static void InitializeSkinTab()
    {
        if (skins == null || skins.Count == 0)
        {
            skins = new List<Skin>();
            // Keeps only values strictly between None and CrookedStormer, so both bounds are
            // excluded. The order follows Enum.GetValues, which sorts by underlying value.
            foreach (Skin skin in Enum.GetValues(typeof(Skin)))
            {
                if (skin > Skin.None && skin < Skin.CrookedStormer)
                {
                    skins.Add(skin);
                }
            }
        }
    }

    private static void InitializeMoneyTab()
    {
        if (moneyProducts == null || moneyProducts.Count == 0)
        {
            // Only gold and silver products are kept. LINQ OrderBy is a stable sort, so the second
            // OrderBy becomes the main key: gold (IsSilver false) comes before silver, and each
            // group keeps the ascending MoneyToBuy order. Example: gold 500, silver 50, gold 100
            // becomes gold 100, gold 500, silver 50.
            moneyProducts = StoreKitManager.StoreKitProducts.Where(p => p.IsGold || p.IsSilver)
                .OrderBy(p => p.MoneyToBuy).OrderBy(p => p.IsSilver).ToList();
        }
    }

    private static void InitializeArmoryTab()
    {
        // Rebuilds when the cache is empty, or when its size plus five differs from
        // ArmoryManager.Items.Count; five is the number of kinds the filter below excludes. Any
        // change in the manager's item count therefore forces a rebuild on the next tab
        // initialization.
        if (armoryInfoList == null || armoryInfoList.Count == 0 || armoryInfoList.Count + 5 != ArmoryManager.Items.Count)
        {
            armoryInfoList =
                ArmoryManager.Items.Where(
                    armoryItem =>
                    armoryItem.ArmoryItem != ArmoryItem.ActiveNone && armoryItem.ArmoryItem != ArmoryItem.None &&
                    armoryItem.ArmoryItem != ArmoryItem.MissileDefault && armoryItem.ArmoryItem != ArmoryItem.PassiveNone &&
                    armoryItem.ArmoryItem != ArmoryItem.RocketDefault).ToList();
        }
    }

    private static void InitializeBoostTab()
    {
        // boosts is an array, so LINQ Count() is used. Each entry's position later also picks its
        // duration through GetKindOfTime.
        if (boosts == null || boosts.Count() == 0)
        {
            boosts = UpgradeBonusHelper.GetUpgradeBonusListForDraw();
        }
    }

    private static void DrawDialogName()
    {
        string localizedString = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        // The top button is wired to Back; the title shows the Friends string.
        GuiMenuCommon.Draw.DrawMainTopButton(localizedString, new Delegates.DelegateWithoutParameters(GuiMenuGiftsShop.Back), true);

        GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Friends));
    }

    private static void DrawWindow()
    {
        GuiMenuGiftsShop.DrawBackground();

        GuiMenuGiftsShop.DrawTabsList();

        GuiMenuGiftsShop.DrawContent();
    }

    private static void DrawBackground()
    {
        Texture background = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTopScoresBack"];

        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 10, 54, background.width, background.height, 480, 320);
        GUI.DrawTexture(rect, background);
    }

    /// <summary>
    /// Throws ArgumentOutOfRangeException for any value with no case. The VIP caption is a literal,
    /// not a localized string.
    /// </summary>
    private static string GetTabCaption(GuiMenuGiftsShop.Tab tab)
    {
        switch (tab)
        {
            case GuiMenuGiftsShop.Tab.Armory:
                return LocalizationManager.ToLocalizedString(LocalizationKey.Armament);

            case GuiMenuGiftsShop.Tab.Boost:
                return LocalizationManager.ToLocalizedString(LocalizationKey.Boost);

            case GuiMenuGiftsShop.Tab.Helicopter:
                return LocalizationManager.ToLocalizedString(LocalizationKey.Helicopter);

            case GuiMenuGiftsShop.Tab.Money:
                return LocalizationManager.ToLocalizedString(LocalizationKey.Money);

            case GuiMenuGiftsShop.Tab.Skin:
                return LocalizationManager.ToLocalizedString(LocalizationKey.Skin);

            case GuiMenuGiftsShop.Tab.Sticker:
                return LocalizationManager.ToLocalizedString(LocalizationKey.Sticker);

            case GuiMenuGiftsShop.Tab.VipAccaunt:
                return "VIP";
        }
        throw new ArgumentOutOfRangeException();
    }

    private static void DrawTabsList()
    {
        int tabLocalId = 0;
        // Walks every Tab value but draws only Sticker and VipAccaunt. tabLocalId counts only
        // drawn tabs, so they stack without gaps: by enum order Sticker gets index 0 (top 80) and
        // VipAccaunt index 1 (top 155).
        foreach (GuiMenuGiftsShop.Tab tab in Enum.GetValues(typeof(GuiMenuGiftsShop.Tab)))
        {
            if (tab == GuiMenuGiftsShop.Tab.VipAccaunt || tab == GuiMenuGiftsShop.Tab.Sticker)
            {
                GuiMenuGiftsShop.DrawTab(tabLocalId, tab, tab == GuiMenuGiftsShop.currentTab);
                tabLocalId++;
            }
        }
    }

    private static void DrawTab(int index, GuiMenuGiftsShop.Tab tab, bool isSelected)
    {
        // Tabs are 75 units apart starting at 80, the same spacing as TabsCategoryItemFullHeight.
        int top = index * 75 + 80;
        int left = 20;

        FontHelper.SetFontSize(FontSize.Pt24);
        // Even and odd rows alternate textures, and the selected-tab texture replaces either one.
        Texture buttonTexture = (index % 2 == 0)
                                    ? GuiMenuManager.Instance.MainMenuTextures[
                                        "GUI/Textures/Menu3/MenuGameCenterTab1"]
                                    : GuiMenuManager.Instance.MainMenuTextures[
                                        "GUI/Textures/Menu3/MenuGameCenterTab2"];

        if (isSelected)
        {
            buttonTexture =
                GuiMenuManager.Instance.MainMenuTextures[
                    "GUI/Textures/Menu3/MenuGameCenterTabSelected"];
        }

        Rect buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 200, buttonTexture.height, 480, 320);
        GUI.DrawTexture(buttonRect, buttonTexture);

        GUIStyle defaultButtonStyle = StyleHelper.LabelStyle;
        FontHelper.SetFontSize(FontSize.Pt24);
        Rect textRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5, top + 5, 195, 100, 480, 320);
        // Color and alignment are set on every call because the same label style is changed by
        // other draw methods in this file.
        defaultButtonStyle.normal.textColor = (isSelected ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor);
        defaultButtonStyle.alignment = TextAnchor.UpperLeft;
        LabelHelper.GuiLabel(textRect, GuiMenuGiftsShop.GetTabCaption(tab).ToUpper(), defaultButtonStyle);

        // The button is registered after drawing and uses the same rect; a click passes the tab to
        // OnTabClick.
        ButtonHelper.Button(buttonRect, OnTabClick, new object[] { tab });
    }

    private static void DrawProfile()
    {
        GuiMenuGiftsShop.DrawProfileBackground();
    }

    private static void DrawProfileBackground()
    {
        Texture background =
            CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];

        ColorHelper.ResetOpacity();
    }

    private static void DrawContent()
    {
        GuiMenuGiftsShop.DrawContentBackground();

        // The caption appears only when the selected friend is found in the game center list and
        // has a non-empty name.
        User friend = GuiMenuGameCenter.FriendsListSortedToDraw.Find((User user) => user.Id == SelectedFrendId);
        if (friend != null && !string.IsNullOrEmpty(friend.Name))
        {
            GuiMenuGiftsShop.DrawCaptionLabel(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.GiftFor), friend.Name));
        }

        GuiMenuGiftsShop.DrawContentByTab();
    }

    private static void DrawCaptionLabel(string label, int top = 69)
    {
        // The caption starts 20 units right of the content panel's left edge (229) and shares its
        // 710 width.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 249, top, 710, 60, 480, 320);

        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        LabelHelper.GuiLabel(rect, label, style);
    }

    private static void DrawContentBackground()
    {
        // Opacity is halved for the panel only and restored right after, so later drawing is at
        // full opacity.
        ColorHelper.SetOpacity(0.5f);
        Texture background =
            CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];

        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 229, 64, 710, 524, 480, 320);
        GUI.DrawTexture(rect, background);

        ColorHelper.ResetOpacity();
    }

    private static void DrawContentByTab()
    {
        // Every list except stickers is used without a null check, so its Initialize method must
        // have run first. Stickers are checked because their source can be empty. VIP shows two
        // tiles a page; every other list shows five rows.
        switch (currentTab)
        {
            case GuiMenuGiftsShop.Tab.Armory:
                DrawListItem(5, armoryInfoList.Count, DrawArmoryBlanksHandler);
                break;

            case GuiMenuGiftsShop.Tab.Boost:
                DrawListItem(5, boosts.Count(), DrawBoostBlanksHandler);
                break;

            case GuiMenuGiftsShop.Tab.Skin:
                DrawListItem(5, skins.Count, DrawSkinBlanksHandler);
                break;

            case GuiMenuGiftsShop.Tab.Sticker:
                if (stickers == null || stickers.Count<=0)
                    return;
                DrawListItem(5, stickers.Count, DrawStickerBlanksHandler);
                break;

            case GuiMenuGiftsShop.Tab.Money:
                DrawListItem(5, moneyProducts.Count, DrawMoneyBlanksHandler);
                break;

            case GuiMenuGiftsShop.Tab.VipAccaunt:
                DrawListItem(2, vipStatusList.Count, DrawVIPBlanksHandler);
                
                break;
        }
    }

    private static void DrawArmoryBlanksHandler(object[] objects)
    {
        // objects holds page index, row index and rows per page, as built by DrawListItem, and the
        // index check repeats DrawListItem's. Example: page 2, row 3, five per page picks item 13,
        // drawn only if the list has at least 14 entries.
        if (objects.Count() > 2)
        {
            int horizontalIndex = (int)objects[0];
            int verticalIndex = (int)objects[1];
            int itemsPerPage = (int)objects[2];
            if (armoryInfoList.Count >= (horizontalIndex * itemsPerPage) + verticalIndex + 1)
            {
                GuiMenuGiftsShop.DrawArmoryBlank(horizontalIndex, verticalIndex, 0, 0, armoryInfoList[(horizontalIndex * itemsPerPage) + verticalIndex]);
            }
        }
    }

    private static void DrawBoostBlanksHandler(object[] objects)
    {
        if (objects.Count() > 2)
        {
            int horizontalIndex = (int)objects[0];
            int verticalIndex = (int)objects[1];
            int itemsPerPage = (int)objects[2];

            // The same position from GetAbsoluteIndex indexes boosts and is passed to
            // GetKindOfTime, which keeps each boost paired with its duration. Bounds rest on the
            // check in DrawListItem.
            int globalIndex = GuiMenuHelper.GetAbsoluteIndex(horizontalIndex, verticalIndex, itemsPerPage);
            string kindOfTime = UpgradeBonusHelper.GetKindOfTime(globalIndex);
            GuiMenuGiftsShop.DrawBoostBlank(horizontalIndex, verticalIndex, 0, 0, boosts[globalIndex], kindOfTime);
        }
    }

    private static void DrawStickerBlanksHandler(object[] objects)
    {
        if (objects.Count() > 2)
        {
            int horizontalIndex = (int)objects[0];
            int verticalIndex = (int)objects[1];
            int itemsPerPage = (int)objects[2];

            // Relies on DrawListItem's check that page * size + row is below stickers.Count.
            GuiMenuGiftsShop.DrawStickerBlank(horizontalIndex, verticalIndex, 0, 0, stickers[(horizontalIndex * itemsPerPage) + verticalIndex]);
        }
    }

    private static void DrawMoneyBlanksHandler(object[] objects)
    {
        if (objects.Count() > 2)
        {
            int horizontalIndex = (int)objects[0];
            int verticalIndex = (int)objects[1];
            int itemsPerPage = (int)objects[2];
            if (moneyProducts.Count >= (horizontalIndex * itemsPerPage) + verticalIndex + 1)
            {
                GuiMenuGiftsShop.DrawMoneyBlank(horizontalIndex, verticalIndex, 0, 0, moneyProducts[(horizontalIndex * itemsPerPage) + verticalIndex]);
            }
        }
    }

    private static void DrawSkinBlanksHandler(object[] objects)
    {
        if (objects.Count() > 2)
        {
            int horizontalIndex = (int)objects[0];
            int verticalIndex = (int)objects[1];
            int itemsPerPage = (int)objects[2];
            if (skins.Count >= (horizontalIndex * itemsPerPage) + verticalIndex + 1)
            {
                GuiMenuGiftsShop.DrawSkinBlank(horizontalIndex, verticalIndex, 0, 0, skins[(horizontalIndex * itemsPerPage) + verticalIndex]);
            }
        }
    }

    private static void DrawVIPBlanksHandler(object[] objects)
    {
        if (objects.Count() > 2)
        {
            // The first two entries are read in swapped order and swapped back in the DrawVipBlank
            // call. DrawVipBlank's horizontalIndex therefore receives the page and its
            // verticalIndex the tile slot, and the list entry taken is page * size + slot.
            int horizontalIndex = (int)objects[1];
            int verticalIndex = (int)objects[0];
            int itemsPerPage = (int)objects[2];

            int localIndex = GuiMenuHelper.GetAbsoluteIndex(horizontalIndex, verticalIndex, itemsPerPage);

            // Drawing is skipped unless the computed index is below the list count.
            if (localIndex < vipStatusList.Count)
                GuiMenuGiftsShop.DrawVipBlank(verticalIndex, horizontalIndex, vipStatusList[(verticalIndex * itemsPerPage) + horizontalIndex]);
        }
    }

    private static void DrawArmoryBlank(
        int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY,
        ArmoryItemBase armoryInfo)
    {
        // Each page is 710 units wide and each row 89 units tall; example: page 1, row 2 gives
        // left 710 and top 178. The other blank methods use the same layout.
        int left = horizontalIndex * 710;
        int top = verticalIndex * 89;

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5, top, 690, texture.height, notScaledFromX,
                                                notScaledFromY);
        GUI.DrawTexture(rect, texture);

        // DrawArmoryName adds 150 to left, so the text starts at left + 165, after the image
        // column.
        GuiMenuGiftsShop.DrawArmoryName(left + 15, top, texture.height, armoryInfo.Description, FontSize.Pt24, null, TextAnchor.MiddleLeft, 412);

        GuiMenuGiftsShop.DrawArmoryImage(left + 23, top, texture.height, armoryInfo.ItemTexture);

        // The gift button appears only when the armory item maps to a product. Its upper label
        // shows the pack size, for example x5.
        Product? productByArmoryItem = ArmoryManager.GetProductByArmoryItem(armoryInfo.ArmoryItem);
        if (productByArmoryItem.HasValue)
        {
            GuiMenuGiftsShop.DrawSendGiftDoubleButton(left + 710 - 133, top + 2, (int)productByArmoryItem.Value, ProductCategory.Armory,
                                                      string.Format("x{0}", (int)armoryInfo.PackSize));
        }
    }

    private static void DrawArmoryImage(int left, int top, int heigth, Texture texture)
    {
        // A zero height would divide by zero in the zoom, so 82 is used instead.
        if (heigth == 0)
            heigth = 82;
        // Scales the texture to the target height keeping its aspect ratio, then centers it in a
        // 121-unit column. Example: a 128 by 128 texture at height 80 gives zoom 1.6, width 80 and
        // offset (121 - 80) / 2 = 20. Wider results give a negative offset, and the drawn height
        // is heigth - 10.
        float zoom = texture.height / (float)heigth;
        int width = (int)(texture.width / zoom);
        int incrementX = (121 - width) / 2;
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2 + incrementX, top + 2, width, heigth - 10, 0, 0);
        GUI.DrawTexture(rect, texture);
    }

    private static void DrawArmoryName(int left, int top, int heigth, string name, FontSize fontSize = FontSize.Pt24,
                                       Color? color = null, TextAnchor alligment = TextAnchor.MiddleLeft, int width = 412)
    {
        FontHelper.SetFontSize(fontSize);
        GUIStyle style = StyleHelper.LabelStyle;
        // Falls back to AlmostWhiteColor when no color is passed.
        style.normal.textColor = color.HasValue ? color.Value : ColorHelper.AlmostWhiteColor;
        style.alignment = alligment;
        // Text starts 150 units right of left, leaving room for the image drawn by
        // DrawArmoryImage.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 150, top, width, heigth, 0, 0);
        LabelHelper.GuiLabel(rect, name, style);
    }

    private static void DrawBoostBlank(
        int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY,
        UpgradeBonus boost, string kindOfTime)
    {
        int left = horizontalIndex * 710;
        int top = verticalIndex * 89;

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5, top, 690, texture.height, notScaledFromX,
                                                notScaledFromY);
        GUI.DrawTexture(rect, texture);

        GuiMenuGiftsShop.DrawArmoryName(left + 15, top, texture.height, UpgradeBonusHelper.GetDescriptionForUpgradeBonus(boost), FontSize.Pt24, null, TextAnchor.MiddleLeft, 412);

        GuiMenuGiftsShop.DrawArmoryImage(left + 15, top, texture.height, UpgradeBonusHelper.GetIconForUpgradeBonus(boost));

        // The product depends on both the boost and the duration value taken from kindOfTime; with
        // no match, no button is drawn.
        Product? productIdByUpgradeBonus = UpgradeBonusHelper.GetProductIdByUpgradeBonus(boost, UpgradeBonusHelper.GetDurationValue(kindOfTime));
        if (productIdByUpgradeBonus.HasValue)
        {
            GuiMenuGiftsShop.DrawSendGiftDoubleButton(left + 710 - 133, top + 2, (int)productIdByUpgradeBonus.Value, ProductCategory.Boost,
                                                      UpgradeBonusHelper.GetDurationText(kindOfTime), FontSize.Pt30);
        }
    }

    private static void DrawMoneyBlank(
        int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY,
        StoreKitProduct moneyProduct)
    {
        int left = horizontalIndex * 710;
        int top = verticalIndex * 89;

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5, top, 690, texture.height, notScaledFromX,
                                                notScaledFromY);
        GUI.DrawTexture(rect, texture);

        // Gold and silver differ only in icon, text color and the product category sent with the
        // click.
        Texture imageTexture =
            moneyProduct.IsGold
                ? CommonGameObject.Instance.MenuAndGameTextures[GuiMenuAndGameTexture.TextureGoldBig]
                : CommonGameObject.Instance.MenuAndGameTextures[GuiMenuAndGameTexture.TextureSilverBig];

        GuiMenuGiftsShop.DrawArmoryName(left + 15, top, texture.height, moneyProduct.MoneyToBuy.ToString().ToUpper(), FontSize.Pt36,
                                        moneyProduct.IsGold ? ColorHelper.OrangeColor : ColorHelper.GreyColor, TextAnchor.MiddleCenter, 412);

        GuiMenuGiftsShop.DrawArmoryImage(left + 15, top, texture.height, imageTexture);

        // Unlike the other blanks, a money blank always gets a button, carrying the store
        // product's own id.
        GuiMenuGiftsShop.DrawSendGiftDoubleButton(left + 710 - 133, top + 2, moneyProduct.ProductId,
                                                  moneyProduct.IsGold ? ProductCategory.Gold : ProductCategory.Silver, imageTexture);
    }

    private static void DrawSkinBlank(
        int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY,
        Skin skin)
    {
        int left = horizontalIndex * 710;
        int top = verticalIndex * 89;

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5, top, 690, texture.height, notScaledFromX,
                                                notScaledFromY);
        GUI.DrawTexture(rect, texture);

        SkinType skinType = SkinHelper.GetSkinType(skin);
        Texture caption = SkinHelper.GetIconForSkinType(skinType);
        HelicopterModelType helicopterModelType = SkinHelper.GetHelicopterModelTypeBySkin(skin);
        HelicopterModelTypeDataBase helicopterModelTypeDataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        Texture helicopterTexture = HelicopterInfoHelper.GetTextureForHelicopter(helicopterModelType);
        // Drops the word STYLE and trailing spaces from the skin type name, so "X STYLE" becomes
        // "X", before the helicopter's full name is appended.
        string skinName = SkinHelper.GetNameForSkinType(skinType).Replace("STYLE", string.Empty).TrimEnd();

        GuiMenuGiftsShop.DrawArmoryName(left + 40, top, texture.height, string.Format("{0} {1}", skinName, helicopterModelTypeDataBase.FullName), FontSize.Pt36, ColorHelper.AlmostWhiteColor, TextAnchor.MiddleCenter, 380);
        // Lynx images are drawn 5 units shorter than other models.
        int increment = helicopterModelType == HelicopterModelType.Lynx ? 40 : 35;
        GuiMenuGiftsShop.DrawArmoryImage(left + 40, top + 10, texture.height - increment, helicopterTexture);

        Product? productByHelicopterModelType = HelicopterModelTypeDataFactory.GetProductByHelicopterModelType(helicopterModelType);
        if (productByHelicopterModelType.HasValue)
        {
            const int ShiftAmount = 100;
            // Packs skin type and helicopter product into one id. Example: skin type 3 with
            // helicopter product 12 gives 3 * 100 + 12 = 312. Ids stay distinct only while
            // helicopter product values are below 100.
            int productId = ((int)skinType * ShiftAmount) + (int)productByHelicopterModelType.Value;
            // The caption icon for the Chaos skin is drawn 10 units shorter on the button.
            int decrement = skinType == SkinType.Chaos ? 10 : 0;
            GuiMenuGiftsShop.DrawSendGiftDoubleButton(left + 710 - 133, top + 2, productId, ProductCategory.Skin, caption, decrement);
        }
    }

    private static void DrawStickerBlank(int horizontalIndex, int verticalIndex, int notScaledFromX, int notScaledFromY, KeyValuePair<string, Texture2D> sticker)
    {
        int left = horizontalIndex * 710;
        int top = verticalIndex * 89;

        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5, top, 690, texture.height, notScaledFromX,
                                                notScaledFromY);
        GUI.DrawTexture(rect, texture);

        Texture imageTexture = sticker.Value;

        int stickerId;
        // Sticker keys are id strings. If a key does not parse, TryParse leaves stickerId at 0,
        // and 0 is then used for both the name and the product.
        int.TryParse(sticker.Key, out stickerId);
        GuiMenuGiftsShop.DrawArmoryName(left + 15, top, texture.height, StickersUtils.GetNameById(stickerId).ToUpper(), FontSize.Pt36, null, TextAnchor.MiddleCenter, 412);

        GuiMenuGiftsShop.DrawArmoryImage(left + 15, top, texture.height, imageTexture);

        GuiMenuGiftsShop.DrawSendGiftDoubleButton(left + 710 - 133, top + 2, stickerId, ProductCategory.Sticker, imageTexture);
    }

    private static void DrawVipBlank(int horizontalIndex, int verticalIndex, VipStatusBase vip)
    {
        const int TileWidth = 325;
        const int TileHeight = 440;
        // Two tiles sit side by side on each 710-wide page, and the second slot gets an extra
        // 30-unit gap. Example: page 1, slot 1 gives 325 + 710 + 10 + 30 = 1075; page 0, slot 0
        // gives 10.
        int left = (verticalIndex * TileWidth) + (horizontalIndex * 710) + 10 + (verticalIndex == 0 ? 0 : 30);
        const int Top = 0;

        Texture boxTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBox"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, Top, TileWidth, TileHeight, 0, 0);
        GUI.DrawTexture(rect, boxTexture);

        FontHelper.SetFontSize(FontSize.Pt30);

        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.UpperCenter;

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, Top + 3, TileWidth, TileHeight, 0, 0);
        LabelHelper.GuiLabel(rect, vip.Name, style);
        // Measures the name's height at the scaled tile width, then divides by the size multiplier
        // to get unscaled units. The description is placed 10 units below that height.
        int caption = (int) (style.CalcHeight(StyleHelper.GuiContent(vip.Name), TileWidth * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);

        FontHelper.SetFontSize(FontSize.Pt24);

        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        style.alignment = TextAnchor.UpperLeft;

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 20, Top + caption + 10, TileWidth, TileHeight, 0, 0);
        LabelHelper.GuiLabel(rect, vip.Description, style);

        // The button is centered on the tile and sits 70 units above its bottom edge.
        GuiMenuGiftsShop.DrawSendGiftSingleButton(left + TileWidth / 2, TileHeight - 70, (int)vip.Product, ProductCategory.VipAccaunt);
    }

    private static void DrawListItem(int itemsPerPage, int totalCount, Delegates.DelegateWithManyParameters handler)
    {
        // Rounds up to whole pages: 12 items at 5 per page gives 2 + 1 = 3 pages. With 0 items
        // there are 0 pages, and the slider is still begun and ended.
        int horizontalPagesCount = totalCount / itemsPerPage + (totalCount % itemsPerPage > 0 ? 1 : 0);

        SliderWithPaging.BeginSlider(234, 120, 700, 490, 480, 320, 0, 0, ContentWidth * horizontalPagesCount, 490,
                                     GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition, horizontalPagesCount, ContentWidth);
        for (int horizontalIndex = 0; horizontalIndex < horizontalPagesCount; horizontalIndex++)
        {
            // Skips pages a full page width or more from the scroll position, so only the visible
            // page and a neighbour are drawn. Example at scroll 800: page 0 is skipped (800 >=
            // 710), while pages 1 and 2 are drawn. At scroll 0 only page 0 is drawn, since page 1
            // fails 0 <= 0.
            if (SliderWithPaging.ScrollPositionXNotScaled <= ContentWidth * (horizontalIndex - 1) ||
                SliderWithPaging.ScrollPositionXNotScaled >= ContentWidth * (horizontalIndex + 1))
                continue;

            for (int verticalIndex = 0; verticalIndex < itemsPerPage; verticalIndex++)
            {
                // The last page may be partly filled, so rows past totalCount never reach the
                // handler.
                if (totalCount >= (horizontalIndex * itemsPerPage) + verticalIndex + 1)
                {
                    if (handler != null) handler(new object[] { horizontalIndex, verticalIndex, itemsPerPage });
                }
            }
        }
        SliderWithPaging.EndSlider();
    }

    private static void DrawSendGiftDoubleButton(
        int left, int top, int productId, ProductCategory categoryId, string giftText,
        FontSize fontSizeText = FontSize.Pt36)
    {
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, 0, 0);

        // The button is registered before its texture is drawn and stays active during a purchase;
        // in that case OnSendGiftClick shows the in-process notice.
        ButtonHelper.Button(rect, OnSendGiftClick, new object[] { SelectedFrendId, categoryId, productId });
        GUI.DrawTexture(rect, texture);

        // The upper half shows giftText, such as the pack size or duration; the lower half shows
        // the localized gift label.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 5, texture.width, texture.height / 2, 0, 0);

        GUIStyle style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.OrangeColor;
        style.alignment = TextAnchor.LowerCenter;

        if (!string.IsNullOrEmpty(giftText))
        {
            FontHelper.SetFontSize(fontSizeText);
            LabelHelper.GuiLabel(rect, giftText, style);
        }

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + texture.height / 2, texture.width, texture.height / 2, 0, 0);

        FontHelper.SetFontSize(FontSize.Pt30);
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.ToGift), style);
    }

    private static void DrawSendGiftDoubleButton(int left, int top, int productId, ProductCategory categoryId,
                                                 Texture captionTexture, float decrementWidth = 0)
    {
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, 0, 0);

        ButtonHelper.Button(rect, OnSendGiftClick, new object[] { SelectedFrendId, categoryId, productId });
        GUI.DrawTexture(rect, texture);

        // maxWidth is used as the caption image's height: half the button height minus
        // decrementWidth. Example: a 100-unit button with decrement 10 gives 40, and a 200 by 100
        // caption then zooms by 0.4 to 80 by 40, centered in the upper half.
        float maxWidth = texture.height / 2f - decrementWidth;

        if (captionTexture != null)
        {
            float zoom = maxWidth / captionTexture.height;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (int)(texture.width - captionTexture.width * zoom) / 2, top + 5 + (int)(texture.height / 2f - maxWidth) / 2,
                                               (int)(captionTexture.width * zoom), (int)maxWidth, 0, 0);
            GUI.DrawTexture(rect, captionTexture);
        }

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + texture.height / 2, texture.width, texture.height / 2, 0, 0);

        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.LowerCenter;

        FontHelper.SetFontSize(FontSize.Pt30);
        style.normal.textColor = ColorHelper.AlmostWhiteColor;
        LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.ToGift), style);
    }

    public static void DrawSendGiftSingleButton(int left, int top, int productId, ProductCategory categoryId)
    {
        Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButtonBig"];

        // left arrives as the intended center, so half the texture width is subtracted.
        left = left - (texture.width / 2);
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, 0, 0);
        GUI.DrawTexture(rect, texture);

        string giftButtonText = LocalizationManager.ToLocalizedString(LocalizationKey.ToGift).ToUpper();

        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle giftButtonStyle = StyleHelper.LabelStyle;
        giftButtonStyle.normal.textColor = Color.white;
        giftButtonStyle.alignment = TextAnchor.MiddleCenter;

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, 0, 0);
        LabelHelper.GuiLabel(rect, giftButtonText, giftButtonStyle);

        // The click is not registered while a purchase is running, so this button does nothing
        // until the store finishes.
        if (!StoreKitManager.IsPurchaseInProcess)
            ButtonHelper.Button(rect, OnSendGiftClick, new object[] { SelectedFrendId, categoryId, productId });
    }

    private static void BuyVipStatusClick(object[] objects)
    {
        int vipStatusProduct = (int)objects[0];
        // Nothing is bought if no VIP store product has a matching id.
        StoreKitProduct member = StoreKitManager.VipStatusProducts.Find((StoreKitProduct p) => p.ProductId == vipStatusProduct);
        if (member != null)
        {
            member.Purchase(true);
        }
    }

    private static void OnSendGiftClick(object[] objects)
    {
        // Requires exactly recipient, category and product. Any other shape, or a purchase already
        // running, shows the purchase-in-process notice instead.
        if (objects.Count() == 3 && !StoreKitManager.IsPurchaseInProcess)
        {
            // Saved for PurchaseSuccessful, which runs after the store reports success and needs
            // to know what was bought and for whom.
            tempRecipientUserId = (int)objects[0];
            tempCategoryId = (int)objects[1];
            tempProductId = (int)objects[2];
            // VIP gifts buy the matching VIP product; every other category goes through
            // BuyStickerClick.
            if (tempCategoryId == (int) ProductCategory.VipAccaunt)
            {
                BuyVipStatusClick(new object[]{tempProductId});
            }
            else
            {
                BuyStickerClick(new object[] {tempProductId});
            }
        }
        else
        {
            Logger.lol("OnSendGiftClick");
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.PurchaseInProcess), false, 0f);
        }

    }

    /// <summary>
    /// Set by OnSendGiftClick and read by PurchaseSuccessful. The values persist until the next
    /// accepted click overwrites them.
    /// </summary>
    private static int tempRecipientUserId = 0, tempCategoryId = 0, tempProductId = 0;
    /// <summary>
    /// Called after a store purchase succeeds. The gift is created only while the Gifts dialog is
    /// current, sending the stored recipient, the local user's id, category and product, with
    /// OnGiftsCreated as the callback.
    /// </summary>
    public static void PurchaseSuccessful()
    {
        Logger.lol("Gift PurchaseSuccessful");
        if (DialogsHelper.CurrentDialog == GameDialog.Gifts)
            GameCenterRequests.CreateGift(tempRecipientUserId, LorroBexCenterManager.MineUser.Id, tempCategoryId, tempProductId, OnGiftsCreated);
    }

    private static void BuyStickerClick(object[] objects)
    {
        // Looks up one gift product by a fixed id and does not read objects. Every non-VIP gift
        // therefore goes through the same store product, and the chosen item travels only in the
        // stored category and product.
        StoreKitProduct member = StoreKitManager.GiftProducts.Find(p => p.ProductId == 454);
        if (member != null)
        {
            member.Purchase(true);
        }
    }

    private static void OnGiftsCreated(WwwRequest sender, string result)
    {
        // Notifies only when CheckForError accepts the result. The friend is looked up by the
        // current SelectedFrendId, not the stored recipient, and no notice is shown if none
        // matches.
        if (!LorroBexCenterManager.CheckForError(result))
        {
            User friend = GuiMenuGameCenter.FriendsListSortedToDraw.Find((User user) => user.Id == SelectedFrendId);
            if (friend != null)
            {
                AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.YouSendGiftFor), friend.Name), false, 0f);
            }
        }
    }

    private static void OnTabClick(object[] objects)
    {
        // Switching tabs rebuilds that tab's cache if needed and resets the shared slider.
        currentTab = (GuiMenuGiftsShop.Tab)objects[0];
        GuiMenuGiftsShop.InitializeCurrentTab();
    }

    /// <summary>
    /// Only Sticker and VipAccaunt are shown as tabs, and enum order sets their vertical order in
    /// DrawTabsList.
    /// </summary>
    private enum Tab
    {
        Armory,

        Money,

        Helicopter,

        Boost,

        Skin,

        Sticker,

        VipAccaunt,
    }
}
