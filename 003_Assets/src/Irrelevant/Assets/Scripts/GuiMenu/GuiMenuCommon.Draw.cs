/*
 * Draws parts of the menu with Unity's immediate-mode GUI, so these routines are meant for the
 * OnGUI pass: the new-rank promotion screen, a social share row, pieces of a profile list item,
 * and the shared right-side or confirm button. Every routine builds its rectangles with
 * RectHelper.CreateScaledRect from unscaled offsets against a window origin, then draws textures
 * and labels in order, so later draws sit on top of earlier ones. DrawGotNewRank composes the
 * rest. It lists the helicopters unlocked between two ranks and may show a discounted offer. That
 * offer's button goes through OnBuyHelicopterWithDiscount to a confirmation alert, whose callback
 * is BuyHelicopterWithDiscount. The screen ends with DrawShareButtons and
 * DrawRightButtonOnAnyWindow. Several routines change a label style, the font size or the global
 * opacity in place, and those that change opacity set it back before returning.
 */
using System;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using UnityEngine;
using PilotData = Assets.Scripts.World.Players.PilotData;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI;
    /// <summary>
    /// The class with common utils for the gui menu
    /// </summary>
    public static partial class GuiMenuCommon
    {
        /// <summary>
        /// The class with common utils for drawing gui
        /// </summary>
        public static partial class Draw
        {
            /// <summary>
            /// Draws the whole promotion screen for one rank change in a fixed order: window,
            /// congratulation text, rank band with badge, name and gold reward, the row of
            /// helicopters unlocked between oldRank and newRank, an optional discounted offer, the
            /// share row and the Next button. onNextClick is used only by the Next button.
            /// helicopterDiscount is a percentage that feeds both the "-N%" text and the discounted
            /// price.
            /// </summary>
            public static void DrawGotNewRank(Rank oldRank, Rank newRank, Delegates.DelegateWithManyParameters onNextClick, int helicopterDiscount)
            {
                // The window with the instructor face is drawn first so every later texture and
                // label lands on top of it; its title is the localized new-rank text in upper
                // case.
                DrawMainWindowWithInstuctorFace(
                    LocalizationManager.ToLocalizedString(
                        LocalizationKey.NewRank).ToUpper(),
                    true);

                // The same style object is changed in place throughout the method, so each
                // alignment or colour set here stays in force for later labels until it is set
                // again.
                GUIStyle style = StyleHelper.LabelStyle;
                FontHelper.SetFontSize(FontSize.Pt30);
                style.alignment = TextAnchor.UpperLeft;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;



                // Vertical anchor of the whole content block; every top coordinate below is this
                // value plus a fixed offset, so changing it moves the rank row, helicopter row,
                // offer, share row and Next button together.
                int firstTextHeight = 113;
                // When the profile language is Russian, a hard-coded word replaces the localized
                // congratulation key; otherwise the key is looked up. The format joins the two
                // parts with a space and ends them with "!".
                string label = "{0} {1}!".F(
                    Profile.ProfileData.Language == Language.Russian ? "Поздравляю!" : LocalizationManager.ToLocalizedString(LocalizationKey.Congradulations),
                    LocalizationManager.ToLocalizedString(
                        LocalizationKey.YouGotNewRank));

                // Rects are built with ScaleType.ScalePosition against the main window's unscaled
                // origin, so the numbers here are positions in the unscaled main-window layout.
                Rect rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    325,
                    firstTextHeight + 50,
                    280,
                    100,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                LabelHelper.GuiLabel(rect, label, style);

                // Background band for the rank row; its height plus 5 serves as the row height for
                // the badge, rank name, reward caption, gold icon and amount, so they all share
                // one vertical band.
                Texture rankBand = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuAtentionPanel"];
                rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    125,
                    firstTextHeight + 150,
                    rankBand.width + 203,
                    rankBand.height + 5,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(rect, rankBand);

                Texture rankTexture = RankHelper.GetTextureOfRank(newRank);
                // The badge is centred vertically in the band: with a band height of 60 and a
                // badge height of 40, the top is firstTextHeight + 150 + (65 - 40) / 2 =
                // firstTextHeight + 162, using integer division.
                rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    145,
                    firstTextHeight + 150 + (rankBand.height + 5 - rankTexture.height) / 2,
                    rankTexture.width,
                    rankTexture.height,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(rect, rankTexture);

                style.alignment = TextAnchor.MiddleLeft;
                label = RankHelper.GetRankString(newRank);
                // The rank name starts 10 units past the badge width, middle-left aligned within
                // the band height so it lines up with the badge.
                rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    140 + rankTexture.width + 10,
                    firstTextHeight + 150,
                    170,
                    rankBand.height + 5,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                LabelHelper.GuiLabel(rect, label, style);

                // The reward caption is measured after the switch to Pt24 and padded by 10. That
                // width places the gold icon and the amount to its right.
                FontHelper.SetFontSize(FontSize.Pt24);
                label = LocalizationManager.ToLocalizedString(LocalizationKey.YourReward);
                int stringWidth = StyleHelper.GetStringWidth(label, style) + 10;
                // Gold paid for reaching newRank, shown in orange after the icon.
                string goldReward = RankHelper.GetGoldRewardForRank(newRank).ToString();

                rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    440,
                    firstTextHeight + 150,
                    150,
                    rankBand.height + 5,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                LabelHelper.GuiLabel(rect, label, style);

                // The small gold icon is centred vertically in the band in the same way as the
                // badge, and it is reused later for both price lines of the offer.
                Texture goldSmallTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"];
                rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    440 + stringWidth,
                    firstTextHeight + 150 + (rankBand.height + 5 - goldSmallTexture.height) / 2,
                    goldSmallTexture.width,
                    goldSmallTexture.height,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(rect, goldSmallTexture);

                // The amount follows directly after the icon: x = 440 + caption width + icon
                // width, with a 30-unit-wide rect for the number.
                rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    440 + stringWidth + goldSmallTexture.width,
                    firstTextHeight + 150,
                    30,
                    rankBand.height + 5,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                style.normal.textColor = ColorHelper.OrangeColor;
                LabelHelper.GuiLabel(rect, goldReward, style);

                // Caption above the helicopter row, centred across a 700-wide strip starting at x
                // 120. Size and colour are set again because the reward amount left them at Pt24
                // and orange.
                label = LocalizationManager.ToLocalizedString(LocalizationKey.NewItemsAvailable) + ":";
                FontHelper.SetFontSize(FontSize.Pt30);
                style.alignment = TextAnchor.UpperCenter;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    120,
                    firstTextHeight + 185 + 50,
                    700,
                    50,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom);
                LabelHelper.GuiLabel(rect, label, style);

                // Helicopters unlocked by going from oldRank to newRank; the array length decides
                // how many tiles are drawn and how the row is centred.
                HelicopterModelType[] helicopterTypesForNewRank = RankHelper.GetNewHelicoptersForRank(oldRank, newRank);
                // Horizontal step between neighbouring tiles in the row.
                const int overlap = 202;


                // The corners frame sets the tile size. Each helicopter picture is centred inside
                // it, and the frame is drawn after the picture so it overlays it.
                Texture corners = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];
                int cornersWidth = corners.width;
                int cornersHeight = corners.height;

                // Centres n tiles of 202 units in a 764-wide span from x 120. For n = 2 this gives
                // 120 + (764 - 404) / 2 = 300, and for n = 3 it gives 120 + 79 = 199. With no
                // helicopters the loop does not run and only the caption remains.
                int leftOffset = 120 + (764 - overlap * helicopterTypesForNewRank.Length) / 2;
                for (int i = 0; i < helicopterTypesForNewRank.Length; i++)
                {
                    var helicopterType = helicopterTypesForNewRank[i];
                    var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterType);
                    Texture helicopterTexture = HelicopterInfoHelper.GetTextureForHelicopter(helicopterType);
                    bool isGold = data.IsGold;

                    style.alignment = TextAnchor.UpperCenter;
                    FontHelper.SetFontSize(FontSize.Pt30);
                    // Gold helicopters get an orange name and others near-white; the name sits
                    // below the tile at firstTextHeight + 370 and spans the frame width.
                    style.normal.textColor = data.IsGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset + i * overlap,
                        firstTextHeight + 370,
                        cornersWidth,
                        30,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    LabelHelper.GuiLabel(rect, data.ShortName, style);

                    // Centring offsets inside the frame. A picture wider than the frame gets a
                    // negative left offset and extends past both sides.
                    int offsetLeftForHelicopter = (cornersWidth - helicopterTexture.width) / 2;
                    int offsetTopForHelicopter = (cornersHeight - helicopterTexture.height) / 2;
                    // A picture taller than the frame would get a negative top offset and rise
                    // above the tile, so it is instead placed 5 units below the frame top.
                    if (offsetTopForHelicopter < 0)
                    {
                        offsetTopForHelicopter = 5;
                    }
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset + i * overlap + offsetLeftForHelicopter,
                        firstTextHeight + 280 + offsetTopForHelicopter,
                        helicopterTexture.width,
                        helicopterTexture.height,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, helicopterTexture);
                    // Drawn last in each iteration so the frame edges lie over the helicopter
                    // picture.
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset + i * overlap,
                        firstTextHeight + 280,
                        corners.width,
                        corners.height,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, corners);
                }

                // Filters only the helicopters unlocked by this promotion (the old-to-new rank
                // set) that are gold and not yet owned, so the offer never proposes a helicopter
                // the pilot already has.
                var unownedNewGoldHelicopters =
                    helicopterTypesForNewRank.Where(
                        helicopterModelType => HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).IsGold
                            && !ProfileHelicopterHelper.HasHelicopter(helicopterModelType)).
                                              ToArray();
                // The offer block is drawn only when at least one unlocked helicopter is both gold
                // and not owned; otherwise the screen has just the rank row, helicopter row, share
                // row and Next button.
                bool isCongradulationMessageNeeded = unownedNewGoldHelicopters.Length > 0;

                if (isCongradulationMessageNeeded)
                {
                    // The offer panel sits in the upper right of the window at x 620, above the
                    // rank row.
                    Texture congradulationBand =
                        CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuPromotionBack"];
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        620,
                        firstTextHeight + 30,
                        congradulationBand.width,
                        congradulationBand.height,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, congradulationBand);

                    // The heading rect starts 20 units left of the panel and is 40 wider, so the
                    // centred text can extend 20 units past each side of the panel.
                    label = LocalizationManager.ToLocalizedString(LocalizationKey.HotPromotion);
                    style.alignment = TextAnchor.UpperCenter;
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        600,
                        firstTextHeight + 35,
                        congradulationBand.width + 40,
                        50,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    LabelHelper.GuiLabel(rect, label, style);

                    // Only the first matching helicopter is offered, even when the promotion
                    // unlocked several unowned gold ones.
                    var helicopterType = unownedNewGoldHelicopters[0];
                    var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterType);

                    Texture helicopterTexture = HelicopterInfoHelper.GetTextureForHelicopter(helicopterType);
                    // The offered helicopter's picture sits 20 units right of and 40 units below
                    // the panel's corner; its upper-case name follows 100 units below the panel
                    // top.
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        620 + 20,
                        firstTextHeight + 30 + 40,
                        helicopterTexture.width,
                        helicopterTexture.height,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, helicopterTexture);

                    style.alignment = TextAnchor.UpperCenter;
                    FontHelper.SetFontSize(FontSize.Pt30);
                    // IsGold is true here because of the filter above, so the name comes out
                    // orange.
                    style.normal.textColor = data.IsGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        620,
                        firstTextHeight + 30 + 100,
                        congradulationBand.width,
                        30,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    LabelHelper.GuiLabel(rect, data.ShortName.ToUpper(), style);

                    // For example, a helicopterDiscount of 30 gives "-30%"; its measured width is
                    // used below to centre the old-price line.
                    var percentText = "-{0}%".F(helicopterDiscount);
                    var percentStringWidth = StyleHelper.GetStringWidth(percentText, style);
                    // Discounted price rounded to a whole number. A cost of 1000 with 30 gives
                    // 700; a cost of 999 with 15 gives 849.15, which rounds to 849.
                    var newPrice = Mathf.Round(data.Cost * (100f - helicopterDiscount) / 100f);

                    // The small central button carries the new price. Its rect is also handed to
                    // ButtonHelper.Button with the helicopter type, discount and rounded price,
                    // which is the order OnBuyHelicopterWithDiscount reads them in.
                    Texture rightlowButtonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButtonSmall"];
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        630,
                        firstTextHeight + 30 + 170,
                        rightlowButtonTexture.width,
                        rightlowButtonTexture.height,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, rightlowButtonTexture);
                    ButtonHelper.Button(
                        rect,
                        OnBuyHelicopterWithDiscount,
                        new object[] { helicopterType, helicopterDiscount, newPrice });

                    #region Price

                    // The old-price line above the button is laid out as gold icon, cost and then
                    // "-N%", and the whole group is centred across the button width. leftOffset is
                    // reused here and no longer refers to the helicopter row.
                    label = data.Cost.ToString();
                    stringWidth = StyleHelper.GetStringWidth(label, style);
                    // For example, with a button width of 200, a cost width of 50, an icon width
                    // of 20 and a percent width of 40: 620 + (200 - 50 - 20 - 40) / 2 = 665.
                    leftOffset = 620 + (rightlowButtonTexture.width - stringWidth - goldSmallTexture.width - percentStringWidth) / 2;

                    FontHelper.SetFontSize(FontSize.Pt24);
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset,
                        firstTextHeight + 165,
                        goldSmallTexture.width,
                        goldSmallTexture.height,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, goldSmallTexture);
                    style.alignment = TextAnchor.UpperLeft;
                    style.normal.textColor = ColorHelper.OrangeColor;
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset + goldSmallTexture.width,
                        firstTextHeight + 165,
                        stringWidth + 10,
                        30,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    LabelHelper.GuiLabel(rect, label, style);
                    // The percentage is near-white while the cost before it is orange, with a
                    // 5-unit gap between them.
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset + goldSmallTexture.width + stringWidth + 5,
                        firstTextHeight + 165,
                        percentStringWidth + 10,
                        30,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    LabelHelper.GuiLabel(rect, percentText, style);

                    // The discounted price line uses the larger font and is centred using only the
                    // icon and the number, without a percentage.
                    FontHelper.SetFontSize(FontSize.Pt30);
                    // The width is measured on the same rounded float that was passed to the
                    // button, formatted with ToString, so the drawn text and the measured text
                    // match.
                    stringWidth = StyleHelper.GetStringWidth(newPrice.ToString(), style);
                    leftOffset = 620 + (rightlowButtonTexture.width - stringWidth - goldSmallTexture.width) / 2;
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset,
                        firstTextHeight + 207,
                        goldSmallTexture.width,
                        goldSmallTexture.height,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, goldSmallTexture);
                    style.normal.textColor = ColorHelper.OrangeColor;
                    rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        leftOffset + goldSmallTexture.width + 5,
                        firstTextHeight + 205,
                        stringWidth + 10,
                        30,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    LabelHelper.GuiLabel(rect, newPrice.ToString(), style);


                    #endregion

                }

                // The share row is placed at fixed offsets below firstTextHeight. newRank goes to
                // the share callback, and the shared flag controls dimming and clickability.
                DrawShareButtons(firstTextHeight, FacebookHelper.ShareNewRankOnFacebook, new object[] { newRank }, FacebookHelper.NewRankWasSharedOnFacebook);

                // The Next button is drawn last, at offset (570, 465) from a window at x 120 and y
                // firstTextHeight. It passes no parameters and is the only control here that calls
                // onNextClick.
                DrawRightButtonOnAnyWindow(
                    onNextClick,
                    null,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Next).ToUpper(),
                    120,
                    firstTextHeight,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom,
                    570,
                    465,
                    TextAnchor.UpperCenter);

            }

            /// <summary>
            /// Draws one line: "Share:", the Facebook icon and, while the share bonus is not taken,
            /// "and get", a gold icon and the bonus amount. The line is centred in a 700-wide strip
            /// from x 120 at top + 433. Nothing is drawn unless the user is logged in, a callback
            /// is given and the internet is reachable.
            /// </summary>
            public static void DrawShareButtons(int top, Delegates.DelegateWithManyParameters shareOnFacebookClick, object[] parameters, bool wasSharedOnFacebook)
            {
                if (FacebookBinding.IsLoggedIn && shareOnFacebookClick != null && NetworkManager.IsInternetAvailable)
                {
                    string message = "{0}:".F(LocalizationManager.ToLocalizedString(LocalizationKey.Share));
                    string getMessage = LocalizationManager.ToLocalizedString(LocalizationKey.AndGet);
                    GUIStyle style = StyleHelper.LabelStyle;
                    FontHelper.SetFontSize(FontSize.Pt24);
                    style.alignment = TextAnchor.UpperLeft;
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                    int stringWidth = StyleHelper.GetStringWidth(message, style);
                    // 8 units of padding after the "and get" text keep the gold icon from touching
                    // it.
                    int getMessageWidth = StyleHelper.GetStringWidth(getMessage, style) + 8;


                    Texture goldSmallTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"];
                    Texture facebookTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuFacebookBlue2"];


                    // The left edge centres the whole group, and the part after the icon counts
                    // only while the bonus is untaken. With text 80, icon 40, "and get" 60 and
                    // gold 20: 120 + (700 - 80 - 40 - 60 - 20 - 15) / 2 = 362. Once the bonus is
                    // taken: 120 + (700 - 120) / 2 = 410.
                    int left;
                    var freeBonus =
                        PilotData.FreeBonus.FreeBonusHelper.GetBonus(
                            PilotData.FreeBonus.FreeBonus.ShareInSocialNetwork);

                    if (!freeBonus.IsTaken)
                    {
                        left = 120 + (700 - stringWidth - facebookTexture.width -
                            getMessageWidth - goldSmallTexture.width - 15) / 2;
                    }
                    else
                    {
                        left = 120 + (700 - stringWidth - facebookTexture.width) / 2;
                    }
                    Rect rect = RectHelper.CreateScaledRect(
                        ScaleType.ScalePosition,
                        left,
                        top + 433,
                        stringWidth,
                        30,
                        Consts.MainWindowLeftNotScaleFrom,
                        Consts.MainWindowTopNotScaleFrom);
                    LabelHelper.GuiLabel(rect, message, style);

                    // The icon is drawn at half opacity while a post is in progress or after a
                    // share. Opacity is reset right after the icon, so the labels that follow are
                    // drawn at full strength.
                    ColorHelper.SetOpacity(
                        wasSharedOnFacebook || FacebookBinding.IsPostingMessageOnFacebook
                            ? 0.5f
                            : 1f);

                    rect = RectHelper.CreateScaledRect(
                       ScaleType.ScalePosition,
                       left + stringWidth,
                       top + 420,
                       facebookTexture.width,
                       facebookTexture.height,
                       Consts.MainWindowLeftNotScaleFrom,
                       Consts.MainWindowTopNotScaleFrom);
                    GUI.DrawTexture(rect, facebookTexture);

                    ColorHelper.ResetOpacity();

                    // The icon becomes clickable only while neither flag is set, so no click area
                    // exists during a post or after a completed share.
                    if (!wasSharedOnFacebook && !FacebookBinding.IsPostingMessageOnFacebook)
                    {
                        ButtonHelper.Button(rect, shareOnFacebookClick, parameters);
                    }

                    // After a share, a completion mark is drawn over the dimmed icon, 23 units
                    // right of and 22 units below its corner.
                    if (wasSharedOnFacebook)
                    {
                        Texture completeTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuComplete"];
                        rect = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition,
                            left + stringWidth + 23,
                            top + 442,
                            completeTexture.width,
                            completeTexture.height,
                            Consts.MainWindowLeftNotScaleFrom,
                            Consts.MainWindowTopNotScaleFrom);
                        GUI.DrawTexture(rect, completeTexture);
                    }
                    if (!freeBonus.IsTaken)
                    {
                        rect = RectHelper.CreateScaledRect(
                           ScaleType.ScalePosition,
                           left + stringWidth + facebookTexture.width + 10,
                           top + 433,
                           getMessageWidth,
                           30,
                           Consts.MainWindowLeftNotScaleFrom,
                           Consts.MainWindowTopNotScaleFrom);
                        LabelHelper.GuiLabel(rect, getMessage, style);

                        rect = RectHelper.CreateScaledRect(
                       ScaleType.ScalePosition,
                       left + stringWidth + facebookTexture.width + getMessageWidth + 10,
                       top + 433,
                       goldSmallTexture.width,
                       goldSmallTexture.height,
                       Consts.MainWindowLeftNotScaleFrom,
                       Consts.MainWindowTopNotScaleFrom);
                        GUI.DrawTexture(rect, goldSmallTexture);

                        style.normal.textColor = ColorHelper.OrangeColor;
                        rect = RectHelper.CreateScaledRect(
                            ScaleType.ScalePosition,
                            left + stringWidth + facebookTexture.width + getMessageWidth + 10 + goldSmallTexture.width,
                            top + 433,
                            30,
                            30,
                            Consts.MainWindowLeftNotScaleFrom,
                            Consts.MainWindowTopNotScaleFrom);
                        // The amount comes from the bonus's current state, drawn in orange because
                        // the style colour was changed just above.
                        LabelHelper.GuiLabel(rect, freeBonus.CurrentState.Money.ToString(), style);
                    }
                }
            }


            /// <summary>
            /// Click handler for the discounted offer button. It expects exactly [helicopter type,
            /// discount, price] and ignores any other shape. It does not buy anything itself. It
            /// adds an alert whose question includes the type and price, and registers
            /// BuyHelicopterWithDiscount as the callback with [type, discount].
            /// </summary>
            public static void OnBuyHelicopterWithDiscount(object[] parameters)
            {
                if (parameters != null && parameters.Length == 3)
                {
                    var helicopterType = parameters[0];
                    var priceObject = parameters[2];
                    // A discount that cannot be parsed becomes 0 through Parser.To's fallback
                    // before it is put into the callback parameters.
                    var discount = Parser.To<int>(parameters[1], 0);
                    AlertHelper.AddAlert(
                        LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSure),
                        string.Format(
                            LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSureBuyHelicopter),
                            helicopterType,
                            priceObject) + "?",
                        true,
                        BuyHelicopterWithDiscount,
                        new[] { helicopterType, discount });

                }
            }

            /// <summary>
            /// Performs the purchase from the [type, discount] pair built by
            /// OnBuyHelicopterWithDiscount and ignores arrays of any other length. The price shown
            /// in the alert is not passed on here, only the discount.
            /// </summary>
            public static void BuyHelicopterWithDiscount(object[] parameters)
            {
                if (parameters != null && parameters.Length == 2)
                {

                    var helicopterType = parameters[0];
                    var discount = Parser.To<int>(parameters[1], 0);
                    // A type that cannot be parsed falls back to Md500, and a discount that cannot
                    // be parsed falls back to 0, before the profile helper is called.
                    ProfileHelicopterHelper.BuyHelicopter(
                        Parser.To<HelicopterModelType>(helicopterType, HelicopterModelType.Md500),
                        discount: discount);
                }
            }

            /// <summary>
            /// Draws the pilot info panel at an unscaled origin plus offsets. When an avatar is
            /// available, the avatar is drawn at (30, 65) from the offsets, the panel switches to
            /// the with-avatar texture, and the panel moves 126 units right of where it would
            /// otherwise be.
            /// </summary>
            public static void DrawProfileInfoTexture(int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset)
            {
                Texture infoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPilotInfo"];
                // The avatar's width and height are read below, so a null avatar texture skips the
                // avatar branch even while logged in.
                bool haveAvatar = FacebookBinding.IsLoggedIn && FacebookBinding.UserAvatarTexture != null;
                if (haveAvatar)
                {
                    Rect rect =
                        RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset + 30, topOffset + 65,
                                             FacebookBinding.UserAvatarTexture.width,
                                             FacebookBinding.UserAvatarTexture.height,
                                             leftNotScaleFrom,
                                             topNotScaleFrom);
                    GUI.DrawTexture(rect, FacebookBinding.UserAvatarTexture);
                    infoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPilotInfoWithAvatar"];
                    leftOffset += 126;
                }

                Rect infoTextureRect =
                    RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, topOffset, infoTexture.width, infoTexture.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(infoTextureRect, infoTexture);
            }

            /// <summary>
            /// Draws the cover texture of a profile list item at the container position plus
            /// offsets, using the container position as the unscaled origin. It draws at the given
            /// opacity and sets opacity back to 1 afterwards, so later drawing is unaffected.
            /// </summary>
            public static void DrawProfileItemCover(
                int containerLeft,
                int containerTop,
                int leftOffset,
                int topOffset,
                float opacity = 1)
            {
                ColorHelper.SetOpacity(opacity);
                Texture profileItemCover = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuProfileItemCover"];
                Rect coverRect =
                    RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + leftOffset, containerTop + topOffset,
                                         profileItemCover.width,
                                         profileItemCover.height,
                                         containerLeft, containerTop);
                GUI.DrawTexture(coverRect, profileItemCover);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws a name right-aligned so it ends at leftOffset + 635, with the 500-wide rect
            /// starting at leftOffset + 135. The colour is light blue, or orange when isOrange is
            /// set, and opacity returns to 1 after drawing.
            /// </summary>
            public static void DrawProfilePilotName(
                string label,
                int leftNotScaleFrom,
                int topNotScaleFrom,
                int leftOffset,
                int topOffset,
                float opacity = 1,
                bool isOrange = false)
            {
                ColorHelper.SetOpacity(opacity);

                int right = leftOffset + 635;
                const int width = 500;
                int left = right - width;
                int top = topOffset + Consts.ProfileItemFirstLineTopOffset;
                Rect rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition,
                    left,
                    top,
                    width,
                    100,
                    leftNotScaleFrom,
                    topNotScaleFrom);
                // This uses the menu manager's label style rather than StyleHelper's, and changes
                // its colour and alignment in place.
                GUIStyle style = GuiMenuManager.Instance.LabelStyle;
                style.normal.textColor = isOrange ? ColorHelper.OrangeColor : ColorHelper.LightBlueColor;
                style.alignment = TextAnchor.UpperRight;
                LabelHelper.GuiLabel(rect, label, style);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws the rank name from leftOffset + 230 on the item's first line, in light blue
            /// and at the given opacity. The alignment is not set here, so it is whatever the menu
            /// manager's style already holds.
            /// </summary>
            public static void DrawProfileRankLabel(Rank rank,
                                             int leftNotScaleFrom,
                                             int topNotScaleFrom,
                                             int leftOffset,
                                             int topOffset,
                                             float opacity = 1)
            {
                ColorHelper.SetOpacity(opacity);
                string label = RankHelper.GetRankString(rank);
                int left = leftOffset + 230;
                int top = topOffset + Consts.ProfileItemFirstLineTopOffset;
                Rect rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition, left, top, 500, 100, leftNotScaleFrom, topNotScaleFrom);
                GUIStyle style = GuiMenuManager.Instance.LabelStyle;
                style.normal.textColor = ColorHelper.LightBlueColor;
                LabelHelper.GuiLabel(rect, label, style);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Centres the rank badge on the point (leftOffset + 98, topOffset + 35); a badge 60
            /// wide and 40 high gets left = leftOffset + 68 and top = topOffset + 15.
            /// </summary>
            public static void DrawProfileRankTexture(Rank rank,
                                               int leftNotScaleFrom,
                                               int topNotScaleFrom,
                                               int leftOffset,
                                               int topOffset,
                                               float opacity = 1)
            {
                ColorHelper.SetOpacity(opacity);
                Texture rankTexture = RankHelper.GetTextureOfRank(rank);
                int left = leftOffset + 98 - rankTexture.width / 2;
                int top = topOffset + 35 - rankTexture.height / 2;
                Rect rect = RectHelper.CreateScaledRect(
                    ScaleType.ScalePosition, left, top, rankTexture.width, rankTexture.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rect, rankTexture);
                ColorHelper.SetOpacity(1);
            }


            /// <summary>
            /// Forwards to DrawRightButtonsOnAnyWindow with the right-button variant, no orange
            /// label and no central style, passing the remaining options through unchanged.
            /// </summary>
            public static void DrawRightButtonOnAnyWindow(
                Delegates.DelegateWithManyParameters onClick,
                object[] parameters,
                string label,
                int windowLeft,
                int windowTop,
                int containerLeftNotScaleFrom,
                int containerTopNotScaleFrom,
                int buttonLeftOffset,
                int buttonTopOffset,
                TextAnchor textAnchor,
                bool isEnabled = true,
                bool createButtonAnyway = false,
                bool invertEnabledColor = false,
                bool isMarked = false, bool attachAudioToClickEvent = true)
            {
                DrawRightButtonsOnAnyWindow(
                    onClick,
                    parameters,
                    label,
                    windowLeft,
                    windowTop,
                    containerLeftNotScaleFrom,
                    containerTopNotScaleFrom,
                    buttonLeftOffset,
                    buttonTopOffset,
                    isRight: true,
                    textAnchor: textAnchor,
                    isOrangeLabel: false,
                    isCentralButton: false,
                    isEnabled: isEnabled,
                    createButtonAnyway: createButtonAnyway,
                    isMarked: isMarked,
                    invertEnabledColor: invertEnabledColor, attachAudioToClickEvent: attachAudioToClickEvent);
            }

            /// <summary>
            /// Right button on the main window, with the fixed window origin (120, 63), the main
            /// window's button offsets and a centred label. Arguments are passed by position, so
            /// their order must keep matching DrawRightButtonOnAnyWindow's isEnabled,
            /// createButtonAnyway, invertEnabledColor, isMarked.
            /// </summary>
            public static void DrawRightButtonOnMainWindow(
               Delegates.DelegateWithManyParameters onClick,
               object[] parameters,
               string label,
               bool isEnabled = true,
               bool invertEnabledColor = false,
               bool isMarked = false,
               bool createButtonAnyway = false)
            {
                DrawRightButtonOnAnyWindow(
                    onClick,
                    parameters,
                    label,
                    120,
                    63,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom,
                    Consts.MainWindowRightButtonLeftOffset,
                    Consts.MainWindowRightButtonTopOffset,
                    TextAnchor.UpperCenter,
                    isEnabled,
                    createButtonAnyway,
                    invertEnabledColor,
                    isMarked);
            }

            /// <summary>
            /// Right button on the small window, using that window's own origin and offsets.
            /// createButtonAnyway is passed as false, and isMarked and attachAudioToClickEvent keep
            /// their defaults.
            /// </summary>
            public static void DrawRightButtonOnMainWindowSmall(
               Delegates.DelegateWithManyParameters onClick,
               object[] parameters,
               string label,
               bool isEnabled = true,
               bool inGame = false,
               bool invertEnabledColor = false)
            {
                DrawRightButtonOnAnyWindow(
                    onClick,
                    parameters,
                    label,
                    Consts.MainWindowSmallLeft,
                    59,
                    Consts.MainWindowSmallLeftNotScaleFrom,
                    Consts.MainWindowSmallTopNotScaleFrom,
                    Consts.MainWindowSmallRightButtonLeftOffset,
                    Consts.MainWindowSmallRightButtonTopOffset,
                    TextAnchor.UpperCenter,
                    isEnabled,
                    false,
                    invertEnabledColor);
            }


            /// <summary>
            /// Shared button routine. It picks a texture and creates a click area when enabled,
            /// switching to the pushed texture when ButtonHelper.Button returns true for an
            /// unmarked button. It then draws the texture and a label whose colour comes from
            /// isEnabled and invertEnabledColor, and whose position and width come from textAnchor.
            /// </summary>
            public static void DrawRightButtonsOnAnyWindow(
                Delegates.DelegateWithManyParameters onClick,
                object[] parameters,
                string label,
                int windowLeft,
                int windowTop,
                int containerLeftNotScaleFrom,
                int containerTopNotScaleFrom,
                int buttonLeftOffset,
                int buttonTopOffset,
                bool isRight,
                TextAnchor textAnchor,
                bool isOrangeLabel = false,
                bool isCentralButton = false,
                bool isEnabled = true,
                bool createButtonAnyway = false,
                bool isMarked = false,
                bool invertEnabledColor = false,
                bool backSlash = false,
                bool drawNewIcon = false, bool attachAudioToClickEvent = true)
            {
                // The label font size is set before anything else, and it remains in effect for
                // whatever the caller draws next.
                FontHelper.SetFontSize(FontSize.Pt30);
                Texture buttonTexture = null;
                // Texture choice goes by precedence: first the right or right-left variant, marked
                // or not, then backSlash, then isOrangeLabel, then isCentralButton, each later
                // flag replacing the earlier pick. With isOrangeLabel and isCentralButton both
                // set, the confirm button texture is used.
                buttonTexture = isRight
                                    ? (isMarked
                                           ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButtonMarked"]
                                           : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButton"])
                                    : (isMarked
                                           ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButtonMarked"]
                                           : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButton"]);
                if (backSlash)
                {
                    buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButton"];
                }
                if (isOrangeLabel)
                {
                    buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmLabel"];
                }
                if (isCentralButton)
                {
                    buttonTexture = isMarked
                                        ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButtonMarked"]
                                        : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButton"];
                }
                Rect buttonRect;
                if (isEnabled)
                {
                    // The click area is taller than the drawn texture: it starts 30 units above it
                    // and is 33 units taller, so it ends 3 units below it.
                    buttonRect =
                        RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + buttonLeftOffset,
                                             windowTop + buttonTopOffset - 30, buttonTexture.width,
                                             buttonTexture.height + 33, containerLeftNotScaleFrom,
                                             containerTopNotScaleFrom);

                    // When the alert helper asks for it, the click area instead starts 20 units
                    // further left and 50 units above, and is 100 units wider and taller than the
                    // texture.
                    if (AlertHelper.NeedToExtendButtonRegion)
                    {
                        buttonRect =
                            RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + buttonLeftOffset - 20,
                                                 windowTop + buttonTopOffset - 50, buttonTexture.width + 100,
                                                 buttonTexture.height + 100, containerLeftNotScaleFrom,
                                                 containerTopNotScaleFrom);
                    }


                    // A disabled button gets no click area and is only drawn. A marked button
                    // keeps its marked texture even when Button returns true.
                    if (ButtonHelper.Button(buttonRect, onClick, parameters, attachAudioToClickEvent: attachAudioToClickEvent, createButtonAnyway: createButtonAnyway) && !isMarked)
                    {
                        buttonTexture = isRight
                                            ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButtonPushed"]
                                            : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButtonPushed"];
                        if (backSlash)
                        {
                            buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButtonPushed"];
                        }
                        if (isCentralButton)
                        {
                            buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButtonPushed"];
                        }
                    }
                }

                // The drawn rect is rebuilt without the click-area margins, so the visible texture
                // sits exactly at the window origin plus the button offsets.
                buttonRect =
                    RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + buttonLeftOffset,
                                         windowTop + buttonTopOffset, buttonTexture.width, buttonTexture.height,
                                         containerLeftNotScaleFrom, containerTopNotScaleFrom);
                GUI.DrawTexture(buttonRect, buttonTexture);
                GUIStyle style = StyleHelper.LabelStyle;
                // Label colour is near-white (orange for an orange label) when isEnabled differs
                // from invertEnabledColor, grey when both are true, and dark grey when both are
                // false.
                if ((isEnabled && !invertEnabledColor) || (!isEnabled && invertEnabledColor))
                {
                    style.normal.textColor = isOrangeLabel ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                }
                else if ((isEnabled && invertEnabledColor))
                {
                    style.normal.textColor = ColorHelper.GreyColor;
                }
                else
                {
                    style.normal.textColor = ColorHelper.DarkGreyColor;
                }
                style.alignment = textAnchor;
                // UpperLeft labels start 38 units in from the button's left edge; every other
                // anchor starts at the button's left edge.
                int labelLeft =
                    textAnchor == TextAnchor.UpperCenter
                        ? windowLeft + buttonLeftOffset
                        : (textAnchor == TextAnchor.UpperLeft ? windowLeft + buttonLeftOffset + 38 : (windowLeft + buttonLeftOffset));

                // UpperCenter widens the label by 20 for right buttons and narrows it by 20
                // otherwise, which shifts its centre by 10 units. UpperRight trims 20 so the text
                // ends 20 units short of the texture's right edge, and other anchors use the full
                // texture width.
                int labelWidth = textAnchor == TextAnchor.UpperCenter
                                     ? buttonTexture.width + (isRight ? 20 : -20)
                                     : textAnchor == TextAnchor.UpperRight ? buttonTexture.width - 20 : buttonTexture.width;

                // The label rect reuses buttonRect and is lowered by the main window's button-name
                // offset, whichever window the button is on.
                buttonRect =
                   RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelLeft,
                                        windowTop + buttonTopOffset + Consts.MainWindowBottomButtonNameTopOffset,
                                        labelWidth, buttonTexture.height,
                                        containerLeftNotScaleFrom, containerTopNotScaleFrom);
                LabelHelper.GuiLabel(buttonRect, label, style);
            }
        }
    }
}
