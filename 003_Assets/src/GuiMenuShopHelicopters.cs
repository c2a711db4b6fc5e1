/*
 * Draws the helicopter shop tab each frame, either as one model's description or as a horizontal,
 * paged slider of the models in ProfileHelicopterHelper.HelicoptersForShop. OnGui and Update both
 * branch on infoHelicopter, so a tap on a picture and a tap on the close button switch the whole
 * tab between the two modes. DrawHelicopter lays out each row and then calls DrawBuyButton for its
 * right-hand end. A buy tap passes the model to GuiMenuShop and keeps whatever it returns in
 * waitingHelicopter, and PurchaseSuccessful later hands that value back to GuiMenuShop with the
 * store's product identifier.
 */
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The helicopters tab of the purchase screen: the models the pilot does not own, five to a page,
/// each with its picture, name, rank limit and a buy button with the price. A tap on a picture
/// opens the model's description.
/// </summary>
public static class GuiMenuShopHelicopters
{
    private const int Left = 120;
    private const int Top = 63;
    private const int ItemsPerPage = 5;
    /// <summary>
    /// ItemFullWidth is the distance from one page to the next, and ItemWidth is the width actually
    /// drawn. ItemFullHeight is the distance from one row to the next; each row box is drawn 4
    /// pixels shorter, at 85.
    /// </summary>
    private const int ItemFullWidth = 720;
    private const int ItemWidth = 705;
    private const int ItemFullHeight = 89;

    private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
    private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
    /// <summary>
    /// Keeps the scroll position from frame to frame; only Awake resets it, so closing a
    /// description returns to the same page.
    /// </summary>
    private static readonly GuiMenuSliderWithPaging Slider = new GuiMenuSliderWithPaging();

    /// <summary>
    /// The model whose description is open, or Undefined.
    /// </summary>
    private static HelicopterModelType infoHelicopter = HelicopterModelType.Undefined;

    /// <summary>
    /// A model whose purchase waits for money from the bank or for the store.
    /// </summary>
    private static HelicopterModelType waitingHelicopter = HelicopterModelType.Undefined;

    public static void Awake()
    {
        ProfileHelicopterHelper.GetHelicoptersAvailableForSale();
        // Reopening the tab always starts on the list, at the first page, with the description
        // scroll at the top.
        infoHelicopter = HelicopterModelType.Undefined;
        Slider.Reset();
        GuiMenuCommon.Draw.ResetDescriptionScroll();
    }

    public static void OnGui()
    {
        // The description replaces the list. The return comes before BeginSlider, so no EndSlider
        // call is left without its partner.
        if (infoHelicopter != HelicopterModelType.Undefined)
        {
            GuiMenuShop.ShowAdditionalInfo(infoHelicopter);
            GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Close), OnCloseInfoClick);
            return;
        }

        GuiMenuCommon.Draw.DrawMainWindow();

        List<HelicopterModelType> helicopters = ProfileHelicopterHelper.HelicoptersForShop;
        // Ceiling division: eleven models at five a page give three pages.
        int pagesCount = (helicopters.Count + ItemsPerPage - 1) / ItemsPerPage;
        // The content width for three pages is 720 * 3 - 15 = 2145, which is two page strides plus
        // the 705-pixel width of the last page.
        Slider.BeginSlider(Left + 5, Top + 56, ItemWidth, 500, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, ItemFullWidth * pagesCount - 15, 500,
            GuiMenuSliderType.Horizontal, ScaleType.ScalePosition, ScaleType.ScalePosition, pagesCount, ItemFullWidth);
        for (int index = 0; index < helicopters.Count; index++)
        {
            // Index 7 gives page 1, row 2, which is drawn at left 720 and top 178. With a scroll
            // position of 720, only page 1 passes the test: for page 0, 720 < 720 fails, and for
            // page 2, 720 > 720 fails. At 360, pages 0 and 1 are both drawn.
            int page = index / ItemsPerPage;
            // Only the pages within one page width of the scroll position are drawn.
            if (Slider.ScrollPositionXNotScaled > ItemFullWidth * (page - 1) && Slider.ScrollPositionXNotScaled < ItemFullWidth * (page + 1))
            {
                DrawHelicopter(helicopters[index], page * ItemFullWidth, (index % ItemsPerPage) * ItemFullHeight);
            }
        }
        Slider.EndSlider();
    }

    public static void Update()
    {
        // Routes the per-frame input to whichever view OnGui is drawing.
        if (infoHelicopter != HelicopterModelType.Undefined)
        {
            GuiMenuCommon.Draw.UpdateDescriptionSlider();
        }
        else
        {
            Slider.Update();
        }
    }

    /// <summary>
    /// Finishes a purchase begun on this tab that waited for money or for the store.
    /// </summary>
    public static void PurchaseSuccessful(string productIdentifier, string receipt, int quantity)
    {
        waitingHelicopter = GuiMenuShop.CompleteWaitingPurchase(waitingHelicopter, productIdentifier);
    }

    private static void DrawHelicopter(HelicopterModelType helicopterModelType, int left, int top)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Decides the picture's opacity, the text colours, the second line and whether the buy
        // button reacts.
        bool canHave = RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterModelType);

        Texture box = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoBoxSmall"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, ItemWidth, ItemFullHeight - 4, 0, 0);
        GUI.DrawTexture(rect, box);

        // The picture is fitted into 140 x 80, keeping its proportions.
        Texture picture = HelicopterInfoHelper.GetTextureForHelicopter(helicopterModelType);
        if (picture != null)
        {
            // A 280 x 100 picture gives zoom = min(0.5, 0.8) = 0.5 and a size of 140 x 50. It is
            // then centred horizontally at left + 5 and vertically at top + (85 - 50) / 2 = top +
            // 17.
            float zoom = Mathf.Min(140f / picture.width, 80f / picture.height);
            int width = (int)(picture.width * zoom);
            int height = (int)(picture.height * zoom);
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 5 + (140 - width) / 2, top + (ItemFullHeight - 4 - height) / 2, width, height, 0, 0);
            // Pictures of models the rank does not allow are drawn at half opacity. The reset
            // afterwards keeps later drawing at full opacity.
            ColorHelper.SetOpacity(canHave ? 1f : 0.5f);
            GUI.DrawTexture(rect, picture);
            ColorHelper.ResetOpacity();
        }
        // The info tap area covers the left 150 pixels of the row, even when there is no picture.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 150, ItemFullHeight - 4, 0, 0);
        ButtonHelper.Button(rect, OnInfoClick, new object[] { helicopterModelType });

        GUIStyle style = StyleHelper.LabelStyle;
        style.alignment = TextAnchor.MiddleLeft;
        FontHelper.SetFontSize(FontSize.Pt30);
        style.normal.textColor = data.IsGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 160, top + 5, 400, 40, 0, 0);
        LabelHelper.GuiLabel(rect, data.FullName, style);

        // If the rank is too low, this line shows the rank needed. For a pre-purchase model it
        // shows the order count over the pre-purchase price. Otherwise it shows the minimum rank.
        string line;
        if (!canHave)
        {
            line = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.HelicopterAvailableWithRank),
                RankHelper.GetRankString(RankHelper.GetMinRankForHelicopter(helicopterModelType)));
        }
        else if (data.IsPrePurchase)
        {
            line = string.Format("{0}/{1}", PriceManager.HelicopterZ10OrderCount, data.PrePurchasePrice);
        }
        else
        {
            line = RankHelper.GetRankString(RankHelper.GetMinRankForHelicopter(helicopterModelType));
        }
        FontHelper.SetFontSize(FontSize.Pt24);
        style.normal.textColor = canHave ? ColorHelper.LightGreyColor : ColorHelper.DarkGreyColor;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 160, top + 45, 410, 35, 0, 0);
        LabelHelper.GuiLabel(rect, line, style);

        // Placed at 577, the 128-wide button ends at 705, flush with the right edge of the row
        // box.
        DrawBuyButton(left + 577, top + 2, helicopterModelType, data, canHave);
    }

    /// <summary>
    /// Coin and price centred on the button, the buy caption under them; a model the rank does
    /// not allow has a grey caption and no click.
    /// </summary>
    private static void DrawBuyButton(int left, int top, HelicopterModelType helicopterModelType, HelicopterModelTypeDataBase data, bool canHave)
    {
        Texture button = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 128, ItemFullHeight - 8, 0, 0);
        GUI.DrawTexture(rect, button);
        // The button texture is always drawn, but only a model the rank allows gets the click
        // handler.
        if (canHave)
        {
            ButtonHelper.Button(rect, OnBuyClick, new object[] { helicopterModelType });
        }

        GUIStyle style = StyleHelper.LabelStyle;
        // A pre-purchase model shows no coin or price, only its caption.
        if (!data.IsPrePurchase)
        {
            string price = MoneyHelper.GetFormattedMoneyString(GuiMenuShop.GetCost(helicopterModelType));
            FontHelper.SetFontSize(FontSize.Pt30);
            style.normal.textColor = data.IsGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
            style.alignment = TextAnchor.MiddleLeft;
            Texture coin = data.IsGold
                ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"]
                : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
            int priceWidth = StyleHelper.GetStringWidth(price, style);
            // Centres the coin, a 5-pixel gap and the price inside the 128-pixel button. With a
            // 24-pixel coin and a 60-pixel price, the coin starts at left + 19 and the price at
            // left + 48.
            int priceLeft = left + (128 - coin.width - 5 - priceWidth) / 2;
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, priceLeft, top + 10, coin.width, coin.height, 0, 0);
            GUI.DrawTexture(rect, coin);
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, priceLeft + coin.width + 5, top + 2, priceWidth + 10, 40, 0, 0);
            LabelHelper.GuiLabel(rect, price, style);
        }

        string caption = data.IsPrePurchase
            ? LocalizationManager.ToLocalizedString(LocalizationKey.ButtonPrePurchase)
            : LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper();
        // VIP pilots see their helicopter discount in the caption.
        if (!data.IsPrePurchase && Profile.Pilot.HasVipStatus)
        {
            caption += string.Format(" -{0}%", VipStatusHelper.HelicopterDiscountInPercentages);
        }
        FontHelper.SetFontSize(FontSize.Pt24);
        style.normal.textColor = canHave ? Color.white : ColorHelper.DarkGreyColor;
        style.alignment = TextAnchor.MiddleCenter;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 42, 128, 35, 0, 0);
        LabelHelper.GuiLabel(rect, caption, style);
    }

    private static void OnBuyClick(object[] objects)
    {
        // Stores whatever GuiMenuShop returns, so that PurchaseSuccessful can complete a purchase
        // that is still waiting.
        waitingHelicopter = GuiMenuShop.StartBuyingHelicopter((HelicopterModelType)objects[0]);
    }

    private static void OnInfoClick(object[] objects)
    {
        // The next OnGui shows this model's description, starting from the top of its scroll.
        infoHelicopter = (HelicopterModelType)objects[0];
        GuiMenuCommon.Draw.ResetDescriptionScroll();
    }

    private static void OnCloseInfoClick(object[] objects)
    {
        // Returns to the list at the slider position it had before.
        infoHelicopter = HelicopterModelType.Undefined;
    }
}
