using System.Collections.Generic;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.StoreKit;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

namespace Assets.Scripts.World.GuiOther
{
    /// <summary>
    /// The VIP tab of the purchase screen: the four VIP statuses side by side, two to a page, each
    /// with its perks, its store price and a buy button. The store decides the purchase; the status
    /// itself is granted where store purchases are completed.
    /// </summary>
    public static class GuiMenuVipMarket
    {
        private const int Left = 120;
        private const int Top = 63;
        private const int ItemFullWidth = 720;
        private const int ItemsPerPage = 2;
        private const int TileWidth = 325;
        private const int TileHeight = 440;

        private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
        private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
        private static readonly GuiMenuSliderWithPaging Slider = new GuiMenuSliderWithPaging();

        private static List<VipStatusBase> vipStatusList;

        public static void Awake()
        {
            // Built in the order of the tiles, shortest status first.
            if (vipStatusList == null)
            {
                vipStatusList = new List<VipStatusBase>
                {
                    new VipStatus3Days(),
                    new VipStatus14Days(),
                    new VipStatus30Days(),
                    new VipStatus365Days()
                };
            }

            Slider.Reset();
        }

        public static void OnGui()
        {
            if (vipStatusList == null)
            {
                Awake();
            }

            GuiMenuCommon.Draw.DrawMainWindow();

            DrawCurrentStatus();

            // Ceiling division: four statuses at two a page give two pages.
            int pagesCount = (vipStatusList.Count + ItemsPerPage - 1) / ItemsPerPage;
            Slider.BeginSlider(Left + 5, Top + 56, ItemFullWidth - 15, 500, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ItemFullWidth * pagesCount - 15, 500,
                GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition, pagesCount, ItemFullWidth);
            for (int index = 0; index < vipStatusList.Count; index++)
            {
                int page = index / ItemsPerPage;
                // Only the pages within one page width of the scroll position are drawn.
                if (Slider.ScrollPositionXNotScaled > ItemFullWidth * (page - 1) && Slider.ScrollPositionXNotScaled < ItemFullWidth * (page + 1))
                {
                    DrawVipTile(page, index % ItemsPerPage, vipStatusList[index]);
                }
            }
            Slider.EndSlider();
        }

        public static void Update()
        {
            Slider.Update();
        }

        /// <summary>
        /// The time left of the pilot's own status, under the tabs.
        /// </summary>
        private static void DrawCurrentStatus()
        {
            if (!Profile.Pilot.HasVipStatus)
            {
                return;
            }

            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = ColorHelper.OrangeColor;
            style.alignment = TextAnchor.UpperRight;
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Left, Top + 560, ItemFullWidth - 20, 30, LeftNotScaleFrom, TopNotScaleFrom);
            string text = string.Format("{0}: {1}", Profile.Pilot.VipStatus.Name,
                MoneyHelper.GetFormattedTimeHourMinutesString((int)Profile.Pilot.VipStatus.SecondsLeft, true, true));
            LabelHelper.GuiLabel(rect, text, style);
        }

        private static void DrawVipTile(int page, int column, VipStatusBase vip)
        {
            // The first tile starts at 10, the second follows after a 30-unit gap.
            int left = page * ItemFullWidth + column * (TileWidth + 30) + 10;
            const int top = 0;

            Texture box = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBox"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, TileWidth, TileHeight, 0, 0);
            GUI.DrawTexture(rect, box);

            FontHelper.SetFontSize(FontSize.Pt30);
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = ColorHelper.OrangeColor;
            style.alignment = TextAnchor.UpperCenter;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 3, TileWidth, 50, 0, 0);
            LabelHelper.GuiLabel(rect, vip.Name, style);
            // The description starts under as many lines as the name wraps to.
            int captionHeight = (int)(style.CalcHeight(StyleHelper.GuiContent(vip.Name), TileWidth * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);

            FontHelper.SetFontSize(FontSize.Pt24);
            style.normal.textColor = ColorHelper.AlmostWhiteColor;
            style.alignment = TextAnchor.UpperLeft;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 20, top + captionHeight + 10, TileWidth - 40, TileHeight - captionHeight - 90, 0, 0);
            LabelHelper.GuiLabel(rect, vip.Description, style);

            DrawBuyButton(left + TileWidth / 2, TileHeight - 70, vip);
        }

        private static void DrawBuyButton(int centerLeft, int top, VipStatusBase vip)
        {
            StoreKitProduct product = GetProduct(vip.Product);

            Texture texture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGameCenterButtonBig"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, centerLeft - texture.width / 2, top, texture.width, texture.height, 0, 0);
            GUI.DrawTexture(rect, texture);

            FontHelper.SetFontSize(FontSize.Pt30);
            GUIStyle style = StyleHelper.LabelStyle;
            style.alignment = TextAnchor.MiddleCenter;

            if (product == null)
            {
                // The store has not listed the product yet: its prices are asked again.
                PriceManager.QueuePricesReloading();
                style.normal.textColor = ColorHelper.LightGreyColor;
                LabelHelper.GuiLabel(rect, LocalizationManager.ToLocalizedString(LocalizationKey.Loading), style);
                return;
            }

            style.normal.textColor = Color.white;
            string label = string.Format("{0} {1} {2}", LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), product.Price, product.CurrencySymbol);
            LabelHelper.GuiLabel(rect, label, style);

            // No click while another store purchase runs.
            if (!StoreKitManager.IsPurchaseInProcess)
            {
                ButtonHelper.Button(rect, OnBuyClick, new object[] { product });
            }
        }

        private static StoreKitProduct GetProduct(Product product)
        {
            return StoreKitManager.VipStatusProducts.Find(p => p.ProductId == (int)product);
        }

        private static void OnBuyClick(object[] objects)
        {
            var product = (StoreKitProduct)objects[0];
            product.Purchase();
        }
    }
}
