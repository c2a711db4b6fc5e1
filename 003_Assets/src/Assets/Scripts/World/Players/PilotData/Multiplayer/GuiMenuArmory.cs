/*
 * Draws the armory screen for the slot type held in GuiMenuHangar.currentArmoryItemType. The upper
 * part is a vertically scrolled list of that type's items, each row with its icon, name, stock,
 * description and Buy and Install buttons. Below it is an icon row with one entry per
 * ArmoryItemType value. GuiMenuHangar.currentArmoryItemType and currentArmoryItem are the shared
 * state: a slot icon changes both, and a Buy or Install click moves currentArmoryItem to the
 * clicked item. Buying and installing go through ArmoryManager, whose stock and selection are read
 * back on the next OnGui pass; Awake resets the scroll and Update drives the slider.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.Multiplayer
{
    /// <summary>
    /// The armory, reached from an empty slot of the loading screen: the items of one slot with
    /// their stock, bought in packs and put into the slot. The icon row switches between the five
    /// slots; the screen opens on the slot and item the loading screen chose.
    /// </summary>
    public static class GuiMenuArmory
    {
        /// <summary>
        /// Layout constants in unscaled units for RectHelper.CreateScaledRect. Rows are
        /// ItemFullHeight apart and the list window shows VisibleItems of them, 89 × 5 = 445 units.
        /// </summary>
        private const int Left = 120;
        private const int Top = 63;
        private const int ItemWidth = 705;
        private const int ItemFullHeight = 89;
        private const int VisibleItems = 5;
        private const int ButtonWidth = 128;

        /// <summary>
        /// Reference point passed with the slider's outer rectangle. Rectangles drawn inside the
        /// slider pass 0, 0 instead and are measured from the top of the scrolled content.
        /// </summary>
        private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
        private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
        /// <summary>
        /// One slider serves every opening of the screen, which is why Awake and SelectSlot reset
        /// it.
        /// </summary>
        private static readonly GuiMenuSlider Slider = new GuiMenuSlider();

        public static void Awake()
        {
            // Puts the list back at the top instead of the offset left from the previous visit.
            Slider.Reset();
        }

        public static void Back()
        {
            GuiMenuCommon.Click.OnBackClick(null);
        }

        public static void OnGui()
        {
            GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), Back, true);
            GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Armament));

            GuiMenuCommon.Draw.DrawMainWindow();
            GuiMenuCommon.Draw.DrawWindowCaption(ArmoryManager.GetShortNameForType(GuiMenuHangar.currentArmoryItemType).ToUpper());

            // Fetched afresh on each GUI pass, so stock and installation changes show on the next
            // pass.
            List<ArmoryItemBase> items = ArmoryManager.GetItemsForType(GuiMenuHangar.currentArmoryItemType, true);
            // The content is ItemFullHeight per item. With 8 items it is 712 units tall inside the
            // 445-unit window, so it scrolls by 267.
            Slider.BeginSlider(Left + 7, Top + 56, ItemWidth, ItemFullHeight * VisibleItems, LeftNotScaleFrom, TopNotScaleFrom,
                0, 0, ItemWidth, ItemFullHeight * items.Count, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
            for (int index = 0; index < items.Count; index++)
            {
                // Rows outside the visible window are not drawn at all.
                if (Slider.IsRectVisibleVerticale(index * ItemFullHeight, ItemFullHeight))
                {
                    DrawItem(items[index], index * ItemFullHeight);
                }
            }
            Slider.EndSlider();

            // Called after EndSlider, so the slot icons stay outside the scrolled area.
            DrawSlots();
        }

        public static void Update()
        {
            Slider.Update();
        }

        private static void DrawItem(ArmoryItemBase item, int top)
        {
            // These flags decide what a row shows. A default item gets no stock count and no Buy
            // button, the installed item gets the Installed label, and the chosen item gets an
            // orange name.
            bool isDefault = ArmoryManager.IsDefaultItem(item.ArmoryItem);
            bool isInstalled = ArmoryManager.GetSelectedItemForType(item.ArmoryItemType) == item.ArmoryItem;
            bool isChosen = item.ArmoryItem == GuiMenuHangar.currentArmoryItem;

            Texture box = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
            // The box is 4 units shorter than the row pitch, which leaves a gap between rows.
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, ItemWidth, ItemFullHeight - 4, 0, 0);
            GUI.DrawTexture(rect, box);

            Texture icon = item.ItemIcon;
            // Without an icon the space stays empty; the text still starts at 95.
            if (icon != null)
            {
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 10, top + 5, 75, 75, 0, 0);
                GUI.DrawTexture(rect, icon, ScaleMode.ScaleToFit);
            }

            GUIStyle style = StyleHelper.LabelStyle;
            // Alignment, font size and colour are set before each label rather than relying on
            // what an earlier draw left on the style.
            style.alignment = TextAnchor.UpperLeft;
            FontHelper.SetFontSize(FontSize.Pt24);
            style.normal.textColor = isChosen ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
            // For an item named N with 3 in stock, the label reads "N  x3".
            string name = isDefault ? item.Name : string.Format("{0}  x{1}", item.Name, item.CountPurchased);
            // The text column is 705 − 95 − 256 − 15 = 339 units wide, so it ends before the Buy
            // button at 441.
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 95, top + 3, ItemWidth - 95 - ButtonWidth * 2 - 15, 30, 0, 0);
            LabelHelper.GuiLabel(rect, name, style);

            FontHelper.SetFontSize(FontSize.Pt18);
            style.normal.textColor = ColorHelper.LightGreyColor;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 95, top + 32, ItemWidth - 95 - ButtonWidth * 2 - 15, ItemFullHeight - 36, 0, 0);
            LabelHelper.GuiLabel(rect, item.Description, style);

            if (!isDefault)
            {
                // Buy spans 441 to 569 and Install spans 573 to 701, both inside the 705-unit row.
                // For a default item the Buy space stays empty.
                DrawBuyButton(item, ItemWidth - ButtonWidth * 2 - 8, top + 2);
            }
            DrawInstallButton(item, ItemWidth - ButtonWidth - 4, top + 2, isInstalled);
        }

        /// <summary>
        /// The price of a pack with the VIP discount, and the size of the pack.
        /// </summary>
        private static void DrawBuyButton(ArmoryItemBase item, int left, int top)
        {
            Texture button = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, ButtonWidth, ItemFullHeight - 8, 0, 0);
            GUI.DrawTexture(rect, button);
            // The item and its type travel in the parameter array that OnBuyClick unpacks by
            // position. The slider's visible rect and scroll position go with the button rect.
            ButtonHelper.Button(rect, OnBuyClick, new object[] { item.ArmoryItem, item.ArmoryItemType }, Slider.VisibleRect, Slider.ScrollPosition);

            GUIStyle style = StyleHelper.LabelStyle;
            FontHelper.SetFontSize(FontSize.Pt24);
            style.alignment = TextAnchor.MiddleLeft;
            // Gold prices are drawn in orange and silver prices in grey, each with the matching
            // coin texture.
            style.normal.textColor = item.IsGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
            string price = MoneyHelper.GetFormattedMoneyString(item.PriceWithDiscount);
            Texture coin = item.IsGold
                ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"]
                : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
            int priceWidth = StyleHelper.GetStringWidth(price, style);
            // The coin, a 5-unit gap and the price are centred as one group. With a 20-wide coin
            // and a 60-wide price, (128 − 20 − 5 − 60) / 2 = 21, so the coin starts 21 units into
            // the button.
            int priceLeft = left + (ButtonWidth - coin.width - 5 - priceWidth) / 2;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, priceLeft, top + 8, coin.width, coin.height, 0, 0);
            GUI.DrawTexture(rect, coin);
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, priceLeft + coin.width + 5, top + 2, priceWidth + 10, 35, 0, 0);
            LabelHelper.GuiLabel(rect, price, style);

            style.alignment = TextAnchor.MiddleCenter;
            style.normal.textColor = Color.white;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 40, ButtonWidth, 35, 0, 0);
            // The lower line is the localized Buy word upper-cased, followed by the pack size. For
            // a pack of 5 it ends in "x5".
            LabelHelper.GuiLabel(rect, string.Format("{0} x{1}", LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), item.PackSize.Value), style);
        }

        /// <summary>
        /// Puts the item into its slot; an item out of stock cannot be installed, the one in the
        /// slot reads as installed.
        /// </summary>
        private static void DrawInstallButton(ArmoryItemBase item, int left, int top, bool isInstalled)
        {
            // A default item can be installed unless it is already installed. Any other item also
            // needs at least one unit in stock.
            bool canInstall = !isInstalled && (ArmoryManager.IsDefaultItem(item.ArmoryItem) || item.CountPurchased > 0);

            Texture button = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, ButtonWidth, ItemFullHeight - 8, 0, 0);
            // Half opacity marks a button that cannot be used. ResetOpacity right after keeps the
            // dimming to this one texture.
            ColorHelper.SetOpacity(canInstall ? 1f : 0.5f);
            GUI.DrawTexture(rect, button);
            ColorHelper.ResetOpacity();
            // The click is registered only when installing is possible, so the dimmed button and
            // the Installed button do nothing.
            if (canInstall)
            {
                ButtonHelper.Button(rect, OnInstallClick, new object[] { item.ArmoryItem, item.ArmoryItemType }, Slider.VisibleRect, Slider.ScrollPosition);
            }

            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.MiddleCenter;
            // Orange for the installed item, white when it can be installed, dark grey when it is
            // out of stock.
            style.normal.textColor = isInstalled ? ColorHelper.OrangeColor : canInstall ? Color.white : ColorHelper.DarkGreyColor;
            string label = LocalizationManager.ToLocalizedString(isInstalled ? LocalizationKey.Installed : LocalizationKey.ArmoryItemInstall);
            LabelHelper.GuiLabel(rect, label.ToUpper(), style);
        }

        /// <summary>
        /// The five slots in the icon row, each showing the item it holds and its stock.
        /// </summary>
        private static void DrawSlots()
        {
            // One icon per ArmoryItemType value, in enum order. The index and the total go to
            // DrawIcon to place each icon.
            var armoryItemTypes = (ArmoryItemType[])Enum.GetValues(typeof(ArmoryItemType));
            for (int index = 0; index < armoryItemTypes.Length; index++)
            {
                ArmoryItemType armoryItemType = armoryItemTypes[index];
                string label = ArmoryManager.GetShortNameForType(armoryItemType).ToUpper();
                // Only a slot holding a non-default item shows its count, as " x" followed by
                // GetCountForType's value.
                if (!ArmoryManager.IsDefaultItem(ArmoryManager.GetSelectedItemForType(armoryItemType)))
                {
                    label += " x" + ArmoryManager.GetCountForType(armoryItemType);
                }
                // armoryItemType is declared inside the loop body, so each lambda captures its own
                // copy and each icon selects its own slot.
                GuiMenuCommon.Draw.DrawIcon(ArmoryManager.GetImageLoadingForType(armoryItemType), label,
                    () => SelectSlot(armoryItemType), index, armoryItemTypes.Length, armoryItemType == GuiMenuHangar.currentArmoryItemType);
            }
        }

        private static void SelectSlot(ArmoryItemType armoryItemType)
        {
            GuiMenuHangar.currentArmoryItemType = armoryItemType;
            // The chosen item becomes the item installed in that slot, so switching slots
            // highlights what the slot already holds.
            GuiMenuHangar.currentArmoryItem = ArmoryManager.GetSelectedItemForType(armoryItemType);
            // The new type's list starts at the top.
            Slider.Reset();
        }

        /// <summary>
        /// Buys one pack with the VIP discount and puts the item into its slot; without the money
        /// only the shortage is shown.
        /// </summary>
        private static void OnBuyClick(object[] objects)
        {
            var armoryItem = (ArmoryItem)objects[0];
            var armoryItemType = (ArmoryItemType)objects[1];
            // This is set before the money check, so the row stays highlighted even when the
            // purchase is refused.
            GuiMenuHangar.currentArmoryItem = armoryItem;

            bool isGold = ArmoryManager.GetIsGold(armoryItem);
            // The same VIP percentage is passed to PurchaseItem below, so the checked price and
            // the charged price use one discount.
            int price = ArmoryManager.GetPriceWithDiscount(armoryItem, VipStatusHelper.ArmoryDiscountInPercentages);
            // Gold items are checked against Gold and all others against Money. A price equal to
            // the balance passes.
            if (price > (isGold ? Profile.Pilot.Gold : Profile.Pilot.Money))
            {
                // The currency flag and the price are handed to the shortage message.
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { isGold, price });
                return;
            }

            // One pack is bought, and then the item is installed in its slot straight away.
            ArmoryManager.PurchaseItem(armoryItem, 1, VipStatusHelper.ArmoryDiscountInPercentages);
            ArmoryManager.SelectItem(armoryItem, armoryItemType);
        }

        private static void OnInstallClick(object[] objects)
        {
            // Index 0 holds the item and index 1 its type, in the order DrawInstallButton packed
            // them.
            var armoryItem = (ArmoryItem)objects[0];
            GuiMenuHangar.currentArmoryItem = armoryItem;
            ArmoryManager.SelectItem(armoryItem, (ArmoryItemType)objects[1]);
        }
    }
}
