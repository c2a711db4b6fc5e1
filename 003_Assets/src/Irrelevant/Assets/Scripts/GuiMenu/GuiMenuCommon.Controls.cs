/*
 * Immediate-mode drawers for the menu and the in-game windows, meant to run from OnGUI. Each draws
 * textures and labels through RectHelper.CreateScaledRect, which takes a position in the 960 x 640
 * layout plus an anchor pair (the NotScaleFrom values) that fixes where the element stays on other
 * screens. Clickable areas are registered with ButtonHelper on the same rects that were drawn.
 * Window buttons all pass through DrawRightButtonsOnAnyWindow with offsets from Consts. The icons
 * of the bottom row share GetLeftForIcon and GetIconFrame, so an icon, the text over it and its
 * drop-up column line up. Methods that change the GUI colour or opacity set it back before
 * returning.
 */
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI;
    /// <summary>
    /// The rest of the menu framework: window chrome, the bottom icons, sliders, parameter rows and
    /// the messages that the screens share.
    /// </summary>
    public static partial class GuiMenuCommon
    {
        /// <summary>
        /// string.Format as an extension: "{0}%".F(value).
        /// </summary>
        public static string F(this string format, params object[] args)
        {
            // Passes straight to string.Format, so a format with more placeholders than arguments
            // throws FormatException.
            return string.Format(format, args);
        }

        public static partial class Helicopter
        {
            // The hangar model, its type and its rotors; the rotors turn with rotorRotation.
            private static GameObject helicopter;
            private static HelicopterModelType helicopterModelType;
            /// <summary>
            /// Angle the hangar rotors have turned through; it grows as they spin.
            /// </summary>
            private static float rotorRotation;
            private static Transform mainRotor;
            private static Transform mainRotor2;
            private static Transform tailRotor;
        }

        public static partial class Click
        {
            /// <summary>
            /// Switches after the 0.3 s turn of the camera to the new dialog.
            /// </summary>
            public static void OnNextDialogClick(GameDialog gameDialog)
            {
                OnNextDialogClick(gameDialog, 0.3f);
            }
        }

        public static partial class Draw
        {
            // The bottom row of icons: one slot of IconStep per icon, from IconsTop down to the
            // lower border.
            private const int IconStep = 162;
            /// <summary>
            /// Top of the icon row in layout units. It is also the row's vertical anchor, and the
            /// skin column of DrawDropUpBuySkin stacks upward from it.
            /// </summary>
            private const int IconsTop = 514;

            // Rows of the helicopter parameters on the left of the hangar.
            private const int ParameterLeft = 20;
            /// <summary>
            /// Row i of the hangar parameters starts at 120 + 62 * i, so row 3 is at y 306.
            /// </summary>
            private const int ParameterTop = 120;
            private const int ParameterStep = 62;
            private const int ParameterWidth = 250;

            /// <summary>
            /// Slider drags and chat Enter are ignored while buttons are hidden or an alert is up,
            /// so input does not leak under a dialog.
            /// </summary>
            private static bool IsInputAllowed
            {
                get { return ButtonHelper.NeedToDrawButton && !AlertHelper.IsActive; }
            }

            #region Window chrome

            public static void DrawZebra()
            {
                Texture zebraTop = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuZebraLeft"];
                Texture zebraBottom = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuZebraRight"];

                // Both stripes run at 30 units a second, the upper one to the right and the lower
                // one to the left; enough 32-wide tiles are drawn to cover the scaled width.
                int offset = (int)(Time.time * 30) % 32;
                // Enough 32-unit tiles to span the screen width in layout units, plus two more:
                // one for the tile that starts left of the screen and one for truncation. At equal
                // multipliers this gives 30 + 2 = 32 tiles.
                int tilesCount = (int)(960f * DeviceMultipliers.HorizontalMultiplier / DeviceMultipliers.SizeMultiplier / 32) + 2;
                for (int i = 0; i < tilesCount; i++)
                {
                    // offset runs 0 to 31, so the first upper tile spans from -32 + offset and the
                    // left edge is always covered as the stripe scrolls right. The lower stripe
                    // starts at -offset for the same reason when scrolling left.
                    Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i * 32 - 32 + offset, 44, 32, 12, 0, -1);
                    GUI.DrawTexture(rect, zebraTop);

                    rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i * 32 - offset, 499, 32, 7, 0, -1);
                    GUI.DrawTexture(rect, zebraBottom);
                }
            }

            /// <summary>
            /// The strip behind the bottom icons.
            /// </summary>
            public static void DrawNavigationLine()
            {
                Texture line = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconsBackLine"];
                // The strip is stretched to the full screen width and anchored to the bottom edge
                // (640).
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, IconsTop, 960, line.height, -1, 640);
                GUI.DrawTexture(rect, line);
            }

            /// <summary>
            /// The pilot's name, silver and gold at the right of the upper border.
            /// </summary>
            public static void DrawPlayerStatusBarInfo()
            {
                // Anchored at the top-right corner, so the status bar stays against that corner on
                // wider screens.
                const int leftNotScaleFrom = 960;
                const int topNotScaleFrom = 0;

                FontHelper.SetFontSize(FontSize.Pt24);
                GUIStyle style = StyleHelper.LabelStyle;
                style.alignment = TextAnchor.MiddleLeft;

                Texture nameIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPlayerName"];
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 560, 4, 36, 31, leftNotScaleFrom, topNotScaleFrom), nameIcon);
                // VIP pilots' names are drawn in orange.
                style.normal.textColor = Profile.Pilot.HasVipStatus ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 600, 4, 145, 31, leftNotScaleFrom, topNotScaleFrom), Profile.Pilot.Name, style);

                Texture silverIcon = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"];
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 750, 4, 35, 35, leftNotScaleFrom, topNotScaleFrom), silverIcon);
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 787, 4, 63, 31, leftNotScaleFrom, topNotScaleFrom), MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Money), style);

                Texture goldIcon = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"];
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 850, 4, 35, 35, leftNotScaleFrom, topNotScaleFrom), goldIcon);
                style.normal.textColor = ColorHelper.OrangeColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 887, 4, 70, 31, leftNotScaleFrom, topNotScaleFrom), MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Gold), style);
            }

            /// <summary>
            /// The name of the dialog on the upper border; the description parts, when given, make
            /// a smaller second line.
            /// </summary>
            public static void DrawTitle(string title, params object[] description)
            {
                Texture titleTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTitle"];
                // Drawn at the texture's own size from the top-left corner (anchor 0, 0).
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 185, 0, titleTexture.width, titleTexture.height, 0, 0), titleTexture);

                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                FontHelper.SetFontSize(FontSize.Pt30);
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 200, 0, 350, 30, 0, 0), title, style);

                // The parts are joined with string.Concat, which treats null parts as empty. A
                // null array, or parts that all come out empty, draw no second line.
                string subtitle = description == null ? null : string.Concat(description);
                if (!string.IsNullOrEmpty(subtitle))
                {
                    FontHelper.SetFontSize(FontSize.Pt18);
                    style.normal.textColor = ColorHelper.LightBlueColor;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 200, 27, 350, 20, 0, 0), subtitle, style);
                }
            }

            /// <summary>
            /// The back button at the upper left corner.
            /// </summary>
            public static void DrawMainTopButton(string label, Delegates.DelegateWithoutParameters onClick, bool isEnabled = true)
            {
                // Wraps a handler that takes no parameters. A null handler stays null instead of
                // becoming a lambda that would call null.
                DrawMainTopButton(label, onClick == null ? (Delegates.DelegateWithManyParameters)null : objects => onClick(), null, isEnabled);
            }

            public static void DrawMainTopButton(string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, bool isEnabled = true)
            {
                // All window offsets are zero, so the button lands at (5, 2) from the screen's
                // top-left corner, with the back-slash shape.
                DrawRightButtonsOnAnyWindow(onClick, parameters, label, 0, 0, 0, 0, 5, 2, false, TextAnchor.UpperCenter, isEnabled: isEnabled, backSlash: true);
            }

            /// <summary>
            /// The big window at (120, 63). A caption, when given, is drawn on its head.
            /// </summary>
            public static void DrawMainWindow(params object[] caption)
            {
                // Out of the menu scene, with no GuiMenuManager, the in-game texture is used.
                Texture window = GuiMenuManager.Instance != null
                                     ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindowBig"]
                                     : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowInGame"];
                // Anchored at the screen centre (480, 320), so the window stays centred on other
                // aspect ratios.
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 120, 63, window.width, window.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(rect, window);

                // Only the first caption part is used, through ToString; a null first part draws
                // no head.
                if (caption != null && caption.Length > 0 && caption[0] != null)
                {
                    DrawWindowCaption(caption[0].ToString());
                }
            }

            /// <summary>
            /// The small window at (MainWindowSmallLeft, 59), used in the game and over the
            /// bottom icons of the menu.
            /// </summary>
            public static void DrawMainWindowSmall(string caption, bool isInGame = true)
            {
                // In the game, or without a menu manager, the compact in-game texture is used; in
                // the menu the larger window texture is used.
                Texture window = isInGame || GuiMenuManager.Instance == null
                                     ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowSmall"]
                                     : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"];
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, 59, window.width, window.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(rect, window);

                if (caption != null)
                {
                    // The head is placed at the small window's corner (115, 59) with the small
                    // window's anchors, left-aligned and not orange.
                    DrawWindowCaption(caption, false, false, 59, true, false, true, Consts.MainWindowSmallLeft);
                }
            }

            /// <summary>
            /// The head of a window with its caption; isComplete takes the head of a finished
            /// mission.
            /// </summary>
            public static void DrawWindowCaption(string caption, bool isCentered = false, bool isComplete = false, int top = 63, bool isOnSmallWindow = false, bool isOrange = false, bool drawHead = true, int left = 120)
            {
                // Text and head must use the same anchor as the window below them, or they drift
                // apart on other screens.
                int leftNotScaleFrom = isOnSmallWindow ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom;
                int topNotScaleFrom = isOnSmallWindow ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom;

                Texture head = CommonGameObject.Instance.MenuAndGameTextures[isComplete ? "GUI/Textures/Menu3/MenuWindowHeadComplete" : "GUI/Textures/Menu3/MenuMainWindowHead"];
                if (drawHead)
                {
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, head.width, head.height, leftNotScaleFrom, topNotScaleFrom), head);
                }

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = isOrange ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                style.alignment = isCentered ? TextAnchor.UpperCenter : TextAnchor.UpperLeft;
                // The caption box is at least 680 wide whatever the head's size; it starts 20
                // right of and 8 below the head's corner.
                int width = Mathf.Max(head.width - 40, 680);
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 20, top + 8, width, 40, leftNotScaleFrom, topNotScaleFrom);
                LabelHelper.GuiLabel(rect, caption, style);
            }

            /// <summary>
            /// The big window with the animated face of the instructor at its upper left, as the
            /// game shows a new rank or a reward.
            /// </summary>
            public static void DrawMainWindowWithInstuctorFace(string caption, bool isInGame = true)
            {
                Texture window = isInGame || GuiMenuManager.Instance == null
                                     ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowInGame"]
                                     : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindowBig"];
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 120, 63, window.width, window.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom), window);
                // Caption at the default big-window place (120, 63).
                DrawWindowCaption(caption);

                // The frame advances on Repaint only, as OnGUI runs several times a frame.
                if (Event.current != null && Event.current.type == EventType.Repaint)
                {
                    // Unscaled time, so the face keeps moving when Time.timeScale is 0, as in a
                    // pause.
                    frameTime += Time.unscaledDeltaTime;
                    if (frameTime > 1f / instructorAnimationFps)
                    {
                        currentFrame++;
                        // Resetting to 0 drops any time past the interval, so the real rate can be
                        // slightly below instructorAnimationFps.
                        frameTime = 0f;
                    }
                }

                // Frames are laid out as a sheet of rows of frameInStripe frames. The frame number
                // wraps at totalFrames, then the row is the quotient and the column the remainder.
                int row = (currentFrame % totalFrames) / frameInStripe;
                int indexInRow = currentFrame % frameInStripe;
                faceUvRect.x = indexInRow * faceFramesStep;
                // UV y counts from the bottom of the texture, so row 0 starts at 0.75 and later
                // rows step down by faceFramesStep.
                faceUvRect.y = 0.75f - row * faceFramesStep;

                Texture face = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuInstructorsFace"];
                Rect faceRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 140, 123, 170, 170, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
                if (Event.current != null && Event.current.type == EventType.Repaint)
                {
                    // Graphics.DrawTexture is issued only in the Repaint pass and draws the
                    // sub-rectangle faceUvRect of the sheet.
                    Graphics.DrawTexture(faceRect, face, faceUvRect, 0, 0, 0, 0);
                }
            }

            /// <summary>
            /// Darkens the screen; a loading sign and a caption can be drawn in its middle.
            /// </summary>
            public static void DrawLoadingScreen(float backgroundOpacity, float loadingIconOpacity = 1f, params object[] caption)
            {
                Texture background = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
                ColorHelper.SetGuiColor(ColorHelper.BlackColor, backgroundOpacity);
                // ScalePositionAndSize stretches the 960 x 640 rect over the whole screen, tinted
                // black at backgroundOpacity.
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1), background);

                // At opacity 0 or below the loading sign is skipped.
                if (loadingIconOpacity > 0)
                {
                    Texture loading = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLoading"];
                    ColorHelper.SetDefaultGuiColor(loadingIconOpacity);
                    // Centred on the layout's middle (480, 320) and anchored there.
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 480 - loading.width / 2, 320 - loading.height / 2, loading.width, loading.height, 480, 320), loading);
                }

                // Reset before the caption so the text does not inherit the black tint.
                ColorHelper.ResetColor();

                // Same joining rule as DrawTitle: null parts count as empty, and no text means no
                // caption.
                string text = caption == null ? null : string.Concat(caption);
                if (!string.IsNullOrEmpty(text))
                {
                    FontHelper.SetFontSize(FontSize.Pt30);
                    GUIStyle style = StyleHelper.LabelStyle;
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                    style.alignment = TextAnchor.UpperCenter;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 130, 380, 700, 60, 480, 320), text, style);
                }
            }

            #endregion

            #region Window buttons

            public static void DrawRightLeftButtonOnAnyWindow(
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
                bool isOrangeLabel = false,
                bool isCentralButton = false,
                bool isEnabled = true,
                bool createButtonAnyway = false,
                bool invertEnabledColor = false,
                bool attachAudioToClickEvent = true)
            {
                // Passes false for the right-button flag and forwards the remaining options by
                // name.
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
                    false,
                    textAnchor,
                    isOrangeLabel,
                    isCentralButton,
                    isEnabled,
                    createButtonAnyway,
                    invertEnabledColor: invertEnabledColor,
                    attachAudioToClickEvent: attachAudioToClickEvent);
            }

            /// <summary>
            /// The left slot of the right-left pair, or its central slot, on the big window.
            /// </summary>
            public static void DrawRightLeftButtonOnMainWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isCentralButton = false, bool invertEnabledColor = false, bool isMarked = false, bool isEnabled = true)
            {
                // The slot is mirrored about the central button. The left slot's offset is 2 * 370
                // - 540 = 200, the central one's is 370.
                DrawRightButtonsOnAnyWindow(
                    onClick,
                    parameters,
                    label,
                    120,
                    63,
                    Consts.MainWindowLeftNotScaleFrom,
                    Consts.MainWindowTopNotScaleFrom,
                    isCentralButton ? Consts.MainWindowRightLeftCentralButtonLeftOffset : Consts.MainWindowRightLeftLeftButtonLeftOffset,
                    Consts.MainWindowRightButtonTopOffset,
                    false,
                    TextAnchor.UpperCenter,
                    isCentralButton: isCentralButton,
                    isEnabled: isEnabled,
                    isMarked: isMarked,
                    invertEnabledColor: invertEnabledColor);
            }

            /// <summary>
            /// The button at the lower left corner of the big window.
            /// </summary>
            public static void DrawLeftButtonOnMainWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true)
            {
                // Offset 10 from the big window's left edge, on the same line as the right-hand
                // buttons (497), with the back-slash shape.
                DrawRightButtonsOnAnyWindow(onClick, parameters, label, 120, 63, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowLeftButtonLeftOffset, Consts.MainWindowRightButtonTopOffset, false, TextAnchor.UpperCenter, isEnabled: isEnabled, backSlash: true);
            }

            public static void DrawLeftButtonOnMainWindowSmall(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true)
            {
                // Same as the big-window version, but on the small window's corner and button line
                // (412).
                DrawRightButtonsOnAnyWindow(onClick, parameters, label, Consts.MainWindowSmallLeft, 59, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, Consts.MainWindowLeftButtonLeftOffset, Consts.MainWindowSmallRightButtonTopOffset, false, TextAnchor.UpperCenter, isEnabled: isEnabled, backSlash: true);
            }

            /// <summary>
            /// The three buttons under the title, laid out like the buttons of a window whose left
            /// edge is windowLeft.
            /// </summary>
            public static void DrawTopLeftButton(int windowLeft, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertEnabledColor = false, bool isMarked = false, bool createButtonAnyway = false, int buttonTopOffset = 0, bool backSlash = true, bool drawNewIcon = false)
            {
                // The top anchor is 0, so the row stays under the screen's upper edge. Its
                // horizontal slots reuse the window button offsets from windowLeft.
                DrawRightButtonsOnAnyWindow(onClick, null, label, windowLeft, top, Consts.MainWindowLeftNotScaleFrom, 0, Consts.MainWindowRightLeftLeftButtonLeftOffset, buttonTopOffset, false, TextAnchor.UpperCenter, false, false, isEnabled, createButtonAnyway, isMarked, invertEnabledColor, backSlash, drawNewIcon);
            }

            public static void DrawTopCentralButton(int windowLeft, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertEnabledColor = false, bool isMarked = false)
            {
                // The central slot; isCentralButton is passed as true.
                DrawRightButtonsOnAnyWindow(onClick, null, label, windowLeft, top, Consts.MainWindowLeftNotScaleFrom, 0, Consts.MainWindowRightLeftCentralButtonLeftOffset, 0, false, TextAnchor.UpperCenter, false, true, isEnabled, false, isMarked, invertEnabledColor);
            }

            public static void DrawTopRightButton(int windowLeft, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertEnabledColor = false, bool isMarked = false)
            {
                // The right slot (540), with the right-button flag set.
                DrawRightButtonsOnAnyWindow(onClick, null, label, windowLeft, top, Consts.MainWindowLeftNotScaleFrom, 0, Consts.MainWindowRightButtonLeftOffset, 0, true, TextAnchor.UpperCenter, false, false, isEnabled, false, isMarked, invertEnabledColor);
            }

            /// <summary>
            /// A Facebook or site link on the left margin of a window.
            /// </summary>
            public static void DrawFacebookButton(bool isOnSmallWindow)
            {
                // position 0 is the upper link; DrawSiteButton uses 1, which stacks one texture
                // height plus 10 below it.
                DrawLinkButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonFacebook"], Click.GoToFacebookGroup, isOnSmallWindow, 0);
            }

            public static void DrawSiteButton(bool isOnSmallWindow)
            {
                DrawLinkButton(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonSite"], Click.GoToChaosSite, isOnSmallWindow, 1);
            }

            #endregion

            #region Profile rows

            /// <summary>
            /// The plate of a profile row; with a handler, the whole row is a button.
            /// </summary>
            public static void DrawProfileItemTexture(Delegates.DelegateWithManyParameters onClick, object[] parameters, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1)
            {
                // The opacity covers only the plate and is set back to 1 before the button is
                // added.
                ColorHelper.SetOpacity(opacity);
                Texture item = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuProfileItem"];
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, topOffset, item.width, item.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rect, item);
                ColorHelper.SetOpacity(1);

                // Without a handler the plate is only drawn, with no click area.
                if (onClick != null)
                {
                    ButtonHelper.Button(rect, onClick, parameters);
                }
            }

            /// <summary>
            /// The second line of a profile row: a label and, when given, its value in orange. A
            /// wide parameter wraps over the width of the row.
            /// </summary>
            public static void DrawProfileParameter(string label, string value, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1, bool isWide = false)
            {
                ColorHelper.SetOpacity(opacity);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.LightBlueColor;
                style.wordWrap = isWide;

                // The second line sits 52 below the row's top.
                int top = topOffset + Consts.ProfileItemSecondLineTopOffset;
                // A narrow label is measured and padded by 5, and the value starts 5 further
                // right. A wide label takes a fixed 600 x 100 box and wraps.
                int labelWidth = isWide ? 600 : StyleHelper.GetStringWidth(label, style) + 5;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, top, labelWidth, isWide ? 100 : 40, leftNotScaleFrom, topNotScaleFrom), label, style);

                // A null value draws the label alone.
                if (value != null)
                {
                    style.normal.textColor = ColorHelper.OrangeColor;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset + labelWidth + 5, top, 300, 40, leftNotScaleFrom, topNotScaleFrom), value, style);
                }

                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// The experience of the pilot against the experience of the next rank, as a bar.
            /// </summary>
            public static void DrawExperienceLine(int left, int top, int leftNotScaleFrom, int topNotScaleFrom)
            {
                const int labelWidth = 300;
                const int lineWidth = 300;

                FontHelper.SetFontSize(FontSize.Pt24);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.LightBlueColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, labelWidth, 30, leftNotScaleFrom, topNotScaleFrom), LocalizationManager.ToLocalizedString(LocalizationKey.ExperienceNextRank) + ":", style);

                Rank rank = Profile.Pilot.Rank;
                int experience = Profile.Pilot.Experience;
                // At the top rank the bar is full, and the text says so instead of showing
                // numbers.
                bool isMaxRank = rank == RankHelper.MaxRank;
                float progress = 1f;
                int nextRankExperience = experience;
                if (!isMaxRank)
                {
                    int rankExperience = RankHelper.GetMinExperienceForRank(rank);
                    nextRankExperience = RankHelper.GetMinExperienceForRank(RankHelper.GetNextRank(rank));
                    // Progress within the current rank. With a rank start of 1000, a next rank at
                    // 3000 and 1500 experience, the value is 500 / 2000 = 0.25. Equal thresholds
                    // give a full bar instead of a division by zero.
                    progress = nextRankExperience > rankExperience ? (experience - rankExperience) / (float)(nextRankExperience - rankExperience) : 1f;
                }

                // The bar sits right of the 300-wide label and 10 lower, so it lines up with the
                // text's middle.
                DrawLine(left + labelWidth, top + 10, lineWidth, progress, 0, false, leftNotScaleFrom, topNotScaleFrom);

                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                // Below the top rank the text is "current / needed"; both numbers are formatted
                // like money.
                string value = isMaxRank
                                   ? LocalizationManager.ToLocalizedString(LocalizationKey.YouHaveTheSeniorRank)
                                   : "{0} / {1}".F(MoneyHelper.GetFormattedMoneyString(experience), MoneyHelper.GetFormattedMoneyString(nextRankExperience));
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + labelWidth + lineWidth + 10, top, 400, 30, leftNotScaleFrom, topNotScaleFrom), value, style);
            }

            /// <summary>
            /// "Name: value" on one line; answers the width it took, so that parameters can follow
            /// one another. A value longer than maxValueLength is cut.
            /// </summary>
            public static int DrawStatisticsParameter(int left, int top, string name, string value, int leftNotScaleFrom, int topNotScaleFrom, bool isValueOrange = true, bool isBigFont = false, int maxWidth = 700, int maxValueLength = 0, GUIStyle style = null, int space = 10)
            {
                FontHelper.SetFontSize(isBigFont ? FontSize.Pt30 : FontSize.Pt24);
                GUIStyle labelStyle = style ?? StyleHelper.LabelStyle;
                labelStyle.alignment = TextAnchor.UpperLeft;

                // A null value is drawn as empty.
                value = value ?? string.Empty;
                if (maxValueLength > 0 && value.Length > maxValueLength)
                {
                    // The text is cut at maxValueLength characters and "..." is added. With 5,
                    // "Helicopter" becomes "Helic...". A limit of 0 or less never cuts.
                    value = value.Substring(0, maxValueLength) + "...";
                }

                string label = name + ":";
                // The name takes at most maxWidth, and the value gets what is left after the name
                // and the space, never below 0. With maxWidth 700 and a 200-wide name, the value
                // gets at most 490.
                int nameWidth = Mathf.Min(StyleHelper.GetStringWidth(label, labelStyle), maxWidth);
                int valueWidth = Mathf.Min(StyleHelper.GetStringWidth(value, labelStyle), Mathf.Max(0, maxWidth - nameWidth - space));

                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, nameWidth + 5, 40, leftNotScaleFrom, topNotScaleFrom), label, labelStyle);

                labelStyle.normal.textColor = isValueOrange ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + nameWidth + space, top, valueWidth + 5, 40, leftNotScaleFrom, topNotScaleFrom), value, labelStyle);

                // The returned width excludes the 5-unit padding added to each label rect, so a
                // caller that chains parameters adds its own gap.
                return nameWidth + space + valueWidth;
            }

            /// <summary>
            /// The rewards in a scrolled grid of columnsCount columns.
            /// </summary>
            public static void DrawListOfRewards(List<RewardBase> rewards, GuiMenuSlider slider, int left, int top, int leftNotScaleFrom, int topNotScaleFrom, bool isInGame = false, int columnsCount = 2)
            {
                const int width = 650;
                const int cellHeight = 100;
                int height = isInGame ? 230 : 260;
                // A column count below 1 is treated as 1.
                int columns = Mathf.Max(1, columnsCount);
                int cellWidth = width / columns;
                // Rows round up: 5 rewards in 2 columns make 3 rows, 300 units high, which scrolls
                // inside the 230 or 260 units of visible height.
                int rows = (rewards.Count + columns - 1) / columns;

                // Between BeginSlider and EndSlider, cells use content coordinates with anchor (0,
                // 0), relative to the slider's area.
                slider.BeginSlider(left, top, width, height, leftNotScaleFrom, topNotScaleFrom, 0, 0, width, rows * cellHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);

                Texture tab = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardTab"];
                GUIStyle style = StyleHelper.LabelStyle;
                for (int i = 0; i < rewards.Count; i++)
                {
                    RewardBase reward = rewards[i];
                    int cellLeft = (i % columns) * cellWidth;
                    int cellTop = (i / columns) * cellHeight;

                    // The tab is 10 smaller than its cell both ways, which leaves a gap between
                    // neighbours.
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, cellLeft, cellTop, cellWidth - 10, cellHeight - 10, 0, 0), tab);

                    Texture icon = reward.Texture;
                    int iconWidth = 0;
                    if (icon != null)
                    {
                        iconWidth = icon.width;
                        // The icon sits 5 in from the cell and is centred vertically in the
                        // 90-high tab; without an icon the text starts further left.
                        GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, cellLeft + 5, cellTop + (cellHeight - 10 - icon.height) / 2, icon.width, icon.height, 0, 0), icon);
                    }

                    int textLeft = cellLeft + iconWidth + 13;
                    // The text column runs from 13 past the icon to 15 short of the tab's right
                    // edge.
                    int textWidth = cellWidth - iconWidth - 28;

                    FontHelper.SetFontSize(FontSize.Pt24);
                    // Word wrap is switched per line: the name stays on one line and the
                    // description wraps in the 55 units under it.
                    style.wordWrap = false;
                    style.normal.textColor = reward.IsGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, textLeft, cellTop + 5, textWidth, 30, 0, 0), reward.Name, style);

                    FontHelper.SetFontSize(FontSize.Pt18);
                    style.wordWrap = true;
                    style.normal.textColor = ColorHelper.LightBlueColor;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, textLeft, cellTop + 35, textWidth, cellHeight - 45, 0, 0), reward.Description, style);
                }

                // EndSlider must close the BeginSlider above before anything else is drawn. The
                // scrollbar then goes 5 right of the visible area, at its height.
                slider.EndSlider();
                slider.DrawVerticalScrollBar(left + width + 5, top, height, leftNotScaleFrom, topNotScaleFrom);
            }

            /// <summary>
            /// The window of the rewards just earned in a mission, with a Next button.
            /// </summary>
            public static void DrawPresentReward(List<RewardBase> rewards, Delegates.DelegateWithManyParameters onNextClick, GuiMenuSlider slider)
            {
                // Always the in-game variant of the instructor window.
                DrawMainWindowWithInstuctorFace(LocalizationManager.ToLocalizedString(LocalizationKey.NewAchievement).ToUpper(), true);

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                style.wordWrap = true;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 325, 163, 480, 100, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom), LocalizationManager.ToLocalizedString(LocalizationKey.YouGotNewAchievement), style);

                DrawListOfRewards(rewards, slider, 140, 300, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, true, 2);

                // The Next button's corner is (120, 113), not the window's (120, 63), with offsets
                // 570 and 465 from it.
                DrawRightButtonOnAnyWindow(onNextClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Next).ToUpper(), 120, 113, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 570, 465, TextAnchor.UpperCenter);
            }

            #endregion

            #region Missions

            /// <summary>
            /// The result of a single-player mission. The amounts count up with their progress
            /// (0..1), as the caller animates them.
            /// </summary>
            public static void DrawMissionCompleteBox(bool succeeded, string bonus1Label, int bonus1Value, float bonus1Progress, string bonus2Label, int bonus2Value, float bonus2Progress, int earnedMoney, float moneyProgress, int earnedExperience, Rank oldRank, Rank newRank, string newMission)
            {
                const int boxLeft = 170;
                const int boxTop = 65;
                const int lineStep = 50;

                Texture box = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMissionBox"];
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, boxLeft, boxTop, box.width, box.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom), box);

                // A success gets the complete head and white text; a failure gets the plain head
                // and orange text. Both are centred.
                string caption = LocalizationManager.ToLocalizedString(LocalizationKey.Mission) + " " + LocalizationManager.ToLocalizedString(succeeded ? LocalizationKey.Completed : LocalizationKey.Failed);
                DrawWindowCaption(caption.ToUpper(), true, succeeded, boxTop, false, !succeeded, true, boxLeft);

                int top = boxTop + 70;
                // A failure adds an apology line and pushes every following line down by one step
                // (50).
                if (!succeeded)
                {
                    DrawMissionCompleteLine(boxLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.SorryYouAreFailed), null);
                    top += lineStep;
                }

                // The amounts grow with their progress values. For example, 500 earned at progress
                // 0.5 shows 250; progress is clamped to 0 to 1.
                int money = Mathf.RoundToInt(earnedMoney * Mathf.Clamp01(moneyProgress));
                DrawMissionCompleteLine(boxLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.Reward), MoneyHelper.GetFormattedMoneyString(money, true));
                top += lineStep;

                // The bonus is computed, and counts in the total, even when its label is empty and
                // its line is not drawn.
                int bonus1 = Mathf.RoundToInt(bonus1Value * Mathf.Clamp01(bonus1Progress));
                if (!string.IsNullOrEmpty(bonus1Label))
                {
                    DrawMissionCompleteLine(boxLeft, top, bonus1Label, MoneyHelper.GetFormattedMoneyString(bonus1, true));
                    top += lineStep;
                }

                int bonus2 = Mathf.RoundToInt(bonus2Value * Mathf.Clamp01(bonus2Progress));
                if (!string.IsNullOrEmpty(bonus2Label))
                {
                    DrawMissionCompleteLine(boxLeft, top, bonus2Label, MoneyHelper.GetFormattedMoneyString(bonus2, true));
                    top += lineStep;
                }

                // The total adds the animated values, so it counts up together with the lines
                // above it.
                DrawMissionCompleteLine(boxLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.Total), MoneyHelper.GetFormattedMoneyString(money + bonus1 + bonus2, true));
                top += lineStep;

                DrawMissionCompleteLine(boxLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.Experience), "+" + MoneyHelper.GetFormattedMoneyString(earnedExperience));
                top += lineStep;

                // The rank line appears only when the rank changed during the mission.
                if (oldRank != newRank)
                {
                    DrawMissionCompleteLine(boxLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.NewRank), RankHelper.GetRankString(newRank));
                    top += lineStep;
                }

                // Without a newly opened mission there is no last line.
                if (!string.IsNullOrEmpty(newMission))
                {
                    DrawMissionCompleteLine(boxLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.NewMissionAvaliable), newMission);
                }
            }

            /// <summary>
            /// The picture of the chosen mission under the head of the small window.
            /// </summary>
            public static void DrawMissionImageAtWindowSmall(Texture picture)
            {
                if (picture != null)
                {
                    // 7 right of the small window's edge and 56 below its top (y 115), under the
                    // head.
                    Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft + 7, 59 + 56, picture.width, picture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                    GUI.DrawTexture(rect, picture);
                }
            }

            #endregion

            #region Bottom icons

            /// <summary>
            /// The left edge of an icon's slot in the bottom row: the row is centred on the screen,
            /// or, in the icons' slider, starts at the slider's left edge.
            /// </summary>
            public static int GetLeftForIcon(int zeroBasedIndex, int iconsCount, int leftOffset, bool isInSlider = false)
            {
                if (isInSlider)
                {
                    // In the slider every slot is a full IconStep wide; scrolling is left to the
                    // slider.
                    return zeroBasedIndex * IconStep + leftOffset;
                }

                // The step shrinks when the icons would not fit. 4 icons keep 162 and give a
                // 648-wide row starting at 156, so index 2 starts at 480. 8 icons give a step of
                // 120 and start at 0. Max(1, …) keeps an icon count of 0 from dividing by zero.
                int step = Mathf.Min(IconStep, 960 / Mathf.Max(1, iconsCount));
                return (960 - step * iconsCount) / 2 + step * zeroBasedIndex + leftOffset;
            }

            /// <summary>
            /// An icon of the bottom row in its frame (bold while selected), with a glow while it
            /// has the focus of the keys, its label, its stars of upgrade and a "new" mark while the
            /// feature is new. A disabled icon is greyed.
            /// </summary>
            public static void DrawIcon(Texture icon, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, int iconsCount, bool isSelected, bool isHighlighted = false, bool isClickable = true, float opacity = 1, bool isInSlider = false, int leftOffset = 0, bool drawLabel = false, bool drawStars = false, float starsCount = 0, bool isDisabled = false, int topOffset = 0, bool isGoldStars = false, string newFeatureKey = null)
            {
                Texture frame = CommonGameObject.Instance.MenuAndGameTextures[isSelected ? "GUI/Textures/Menu3/MenuCornersBold" : "GUI/Textures/Menu3/MenuCorners"];
                int frameLeft, frameTop, leftNotScaleFrom, topNotScaleFrom;
                // The frame's position and anchors come from GetIconFrame, so the highlight, icon,
                // label, stars and mark are all placed relative to it.
                GetIconFrame(frame, zeroBasedIndex, iconsCount, isInSlider, leftOffset, topOffset, out frameLeft, out frameTop, out leftNotScaleFrom, out topNotScaleFrom);
                Rect frameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft, frameTop, frame.width, frame.height, leftNotScaleFrom, topNotScaleFrom);

                if (isHighlighted)
                {
                    // The glow pulses between 0.6 and 1 of the icon's opacity.
                    highlightAnimation += Time.unscaledDeltaTime;
                    Texture highlight = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconHighlight"];
                    // Every highlighted icon advances the same highlightAnimation clock on each
                    // call.
                    ColorHelper.SetDefaultGuiColor(opacity * (0.8f + 0.2f * Mathf.Sin(highlightAnimation * 4f)));
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft + (frame.width - highlight.width) / 2, frameTop + (frame.height - highlight.height) / 2, highlight.width, highlight.height, leftNotScaleFrom, topNotScaleFrom), highlight);
                }

                // The tint is set before the icon and the frame, so both are greyed or faded
                // alike.
                if (isDisabled)
                {
                    ColorHelper.SetGuiColor(ColorHelper.GreyColor, opacity);
                }
                else
                {
                    ColorHelper.SetDefaultGuiColor(opacity);
                }

                if (icon != null)
                {
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft + (frame.width - icon.width) / 2, frameTop + (frame.height - icon.height) / 2, icon.width, icon.height, leftNotScaleFrom, topNotScaleFrom), icon);
                }

                // The frame is drawn after the icon so its corners lie on top of it.
                GUI.DrawTexture(frameRect, frame);

                if (drawLabel && label != null)
                {
                    FontHelper.SetFontSize(FontSize.Pt24);
                    GUIStyle style = StyleHelper.LabelStyle;
                    style.alignment = TextAnchor.UpperCenter;
                    // A disabled icon gets a dark grey label even when selected; otherwise the
                    // selected one is orange.
                    style.normal.textColor = isDisabled ? ColorHelper.DarkGreyColor : isSelected ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft - 20, frameTop + frame.height - 30, frame.width + 40, 30, leftNotScaleFrom, topNotScaleFrom), label, style);
                }

                if (drawStars)
                {
                    DrawStars(frameLeft, frameTop, frame.width, starsCount, isGoldStars, leftNotScaleFrom, topNotScaleFrom);
                }

                // The "new" mark needs a key with a non-zero entry in
                // Consts.NewFeaturesInGameDictionary, and the menu manager whose texture it uses.
                if (IsNewFeature(newFeatureKey) && GuiMenuManager.Instance != null)
                {
                    Texture newMark = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoNew"];
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft + frame.width - newMark.width, frameTop, newMark.width, newMark.height, leftNotScaleFrom, topNotScaleFrom), newMark);
                }

                // Reset before the click area, so no tint is left for the next drawer.
                ColorHelper.ResetColor();

                // The click area is the whole frame, not only the icon's own size.
                if (isClickable)
                {
                    ButtonHelper.Button(frameRect, onClick, parameters);
                }
            }

            /// <summary>
            /// The icons of the pause menus in the game: always labelled and clickable.
            /// </summary>
            public static void DrawIcon(Texture icon, string label, Delegates.DelegateWithoutParameters onClick, int zeroBasedIndex, int iconsCount, bool isSelected = false, bool isHighlighted = false)
            {
                // Pause-menu icons are always labelled and clickable, never greyed or in the
                // slider.
                DrawIcon(icon, label, onClick == null ? (Delegates.DelegateWithManyParameters)null : objects => onClick(), null, zeroBasedIndex, iconsCount, isSelected, isHighlighted, drawLabel: true);
            }

            /// <summary>
            /// A text (a count, a price) written over an icon of the bottom row, on an optional
            /// background; textTop 0 centres it vertically.
            /// </summary>
            public static void DrawStringOnIcon(string text, Texture background, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, int iconsCount, bool isSelected, bool isHighlighted = false, bool isClickable = true, float opacity = 1, bool alignRight = false, int textTop = 0, bool isInSlider = false, bool isOrange = false, bool isSmallFont = false)
            {
                // The plain frame is used for placement whatever the selection, with no extra
                // offsets, so the text sits over the icon at the same index in an unshifted row.
                Texture frame = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];
                int frameLeft, frameTop, leftNotScaleFrom, topNotScaleFrom;
                GetIconFrame(frame, zeroBasedIndex, iconsCount, isInSlider, 0, 0, out frameLeft, out frameTop, out leftNotScaleFrom, out topNotScaleFrom);
                Rect frameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft, frameTop, frame.width, frame.height, leftNotScaleFrom, topNotScaleFrom);

                ColorHelper.SetOpacity(opacity);
                if (background != null)
                {
                    GUI.DrawTexture(frameRect, background);
                }

                FontHelper.SetFontSize(isSmallFont ? FontSize.Pt18 : FontSize.Pt24);
                GUIStyle style = StyleHelper.LabelStyle;
                // Orange when asked, and also while the icon is selected or highlighted.
                style.normal.textColor = isOrange || isSelected || isHighlighted ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                style.alignment = textTop == 0
                                      ? (alignRight ? TextAnchor.MiddleRight : TextAnchor.MiddleCenter)
                                      : (alignRight ? TextAnchor.UpperRight : TextAnchor.UpperCenter);
                // With textTop 0 the text is centred in the whole frame. Otherwise it is a 30-high
                // line starting textTop below the frame's top, 8 narrower than the frame.
                Rect textRect = textTop == 0
                                    ? frameRect
                                    : RectHelper.CreateScaledRect(ScaleType.ScalePosition, frameLeft, frameTop + textTop, frame.width - 8, 30, leftNotScaleFrom, topNotScaleFrom);
                LabelHelper.GuiLabel(textRect, text, style);
                ColorHelper.ResetOpacity();

                if (isClickable)
                {
                    ButtonHelper.Button(frameRect, onClick, parameters);
                }
            }

            /// <summary>
            /// A skin in the column that rises over the last icon: index 1 is next to the icon.
            /// An unbought skin shows its price in gold, a locked one a lock.
            /// </summary>
            public static void DrawDropUpBuySkin(Delegates.DelegateWithManyParameters onClick, Skin skin, Texture icon, string name, int price, int index, int iconsCount, bool canPress, bool isNotBought, bool isLocked, bool isFocused, bool isCurrentSkin, string newFeatureKey = null)
            {
                // canPress is false for the unowned skin armed for buying: it is drawn pressed, and
                // the next click on it buys it.
                Texture dropUp = GuiMenuManager.Instance.MainMenuTextures[isFocused || isCurrentSkin || !canPress ? "GUI/Textures/Menu3/MenuDropUpButtonRightOn" : "GUI/Textures/Menu3/MenuDropUpButtonRight"];
                // The column rises over the last slot and is centred on an IconStep width. With 4
                // icons the slot starts at 642.
                int slotLeft = GetLeftForIcon(iconsCount - 1, iconsCount, 0);
                int left = slotLeft + (IconStep - dropUp.width) / 2;
                // Index 1 sits one button height above IconsTop, so right over the icon row, and
                // each higher index is one more height up. Index 0 would overlap the row.
                int top = IconsTop - index * dropUp.height;

                // Anchored at the last slot's corner, so the column moves with that icon on other
                // screens.
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, dropUp.width, dropUp.height, slotLeft, IconsTop);
                GUI.DrawTexture(rect, dropUp);

                int textLeft = left + 8;
                if (icon != null)
                {
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 8, top + (dropUp.height - icon.height) / 2, icon.width, icon.height, slotLeft, IconsTop), icon);
                    // With an icon the name starts 6 past it; without one it starts 8 in from the
                    // button's edge.
                    textLeft += icon.width + 6;
                }

                FontHelper.SetFontSize(FontSize.Pt20);
                GUIStyle style = StyleHelper.LabelStyle;
                style.alignment = TextAnchor.UpperLeft;
                style.normal.textColor = isCurrentSkin ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, textLeft, top + 4, left + dropUp.width - textLeft, 26, slotLeft, IconsTop), name, style);

                // A lock wins over the price: a locked skin never shows a gold cost.
                if (isLocked)
                {
                    Texture lockTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBigLock"];
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + dropUp.width - lockTexture.width - 4, top + (dropUp.height - lockTexture.height) / 2, lockTexture.width, lockTexture.height, slotLeft, IconsTop), lockTexture);
                }
                else if (isNotBought)
                {
                    Texture gold = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"];
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, textLeft, top + 30, gold.width, gold.height, slotLeft, IconsTop), gold);
                    style.normal.textColor = ColorHelper.OrangeColor;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, textLeft + gold.width + 4, top + 30, 100, 26, slotLeft, IconsTop), MoneyHelper.GetFormattedMoneyString(price), style);
                }

                if (IsNewFeature(newFeatureKey))
                {
                    Texture newMark = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPromoNew"];
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + dropUp.width - newMark.width, top, newMark.width, newMark.height, slotLeft, IconsTop), newMark);
                }

                // The click hands the skin itself as the handler's only parameter.
                ButtonHelper.Button(rect, onClick, new object[] { skin });
            }

            /// <summary>
            /// objects: the arrow's handler and its parameters, whether the icons slide, and whether
            /// it is the right arrow. A handler does the move itself; without one the icons' slider
            /// moves by one icon.
            /// </summary>
            public static void OnArrowClick(object[] objects)
            {
                // The array must hold exactly these four items in this order and with these types.
                // Otherwise the casts or the indexing throw.
                var onClick = (Delegates.DelegateWithManyParameters)objects[0];
                var parameters = (object[])objects[1];
                var useSlide = (bool)objects[2];
                var isRight = (bool)objects[3];

                // A handler takes precedence; the icons' slider moves by one only when there is no
                // handler and sliding is on.
                if (onClick != null)
                {
                    onClick(parameters);
                }
                else if (useSlide)
                {
                    SliderForIcons.MoveToNeighbourIcon(isRight);
                }
            }

            #endregion

            #region Hangar

            /// <summary>
            /// The name of the helicopter on its plate at the top of the hangar; gold models in
            /// orange.
            /// </summary>
            public static void DrawHelicopterName(HelicopterModelType helicopterModelType, int top = 40)
            {
                HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
                Texture plate = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterName"];
                // The plate is centred on x 480 and anchored there and at the top edge.
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 480 - plate.width / 2, top, plate.width, plate.height, 480, 0);
                GUI.DrawTexture(rect, plate);

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle style = StyleHelper.LabelStyle;
                style.alignment = TextAnchor.MiddleCenter;
                // Gold models get an orange name; the name is upper-cased.
                style.normal.textColor = data.IsGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                LabelHelper.GuiLabel(rect, data.FullName.ToUpper(), style);
            }

            /// <summary>
            /// A row of the hangar's parameters: the name and value over a bar filled to progress,
            /// and the additional part (an upgrade to buy, or what a repair would give back) after
            /// it, with its value. A three-value row shows bullets, rockets and auto-locks with
            /// their icons.
            /// </summary>
            public static void DrawHelicopterParameter(int index, string name, string value, float progress, float additionalProgress, string additionalValue, bool hasThreeValues, string bulletValue = null, string rocketValue = null, string autoLockValue = null, bool isAdditionalUpgrade = false, bool isGold = false, bool isLightLabel = false)
            {
                const int leftNotScaleFrom = 0;
                const int topNotScaleFrom = Consts.MainWindowTopNotScaleFrom;

                // The anchor is the left edge and the window's vertical middle, so the column
                // keeps to the left side of the hangar.
                int top = ParameterTop + index * ParameterStep;
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = isLightLabel ? ColorHelper.LightBlueColor : ColorHelper.AlmostWhiteColor;
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, ParameterLeft, top, ParameterWidth, 30, leftNotScaleFrom, topNotScaleFrom), name, style);

                style.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                // The three values flow left to right after the name column. Each icon is followed
                // by its text, and the next icon starts 10 past that text's measured width.
                if (hasThreeValues)
                {
                    string[] values = { bulletValue, rocketValue, autoLockValue };
                    string[] icons = { "GUI/Textures/Menu3/MenuUpgradeGunSmall", "GUI/Textures/Menu3/MenuUpgradeRocketSmall", "GUI/Textures/Menu3/MenuUpgradeAutoLockSmall" };
                    int valueLeft = ParameterLeft + ParameterWidth + 10;
                    style.alignment = TextAnchor.UpperLeft;
                    for (int i = 0; i < values.Length; i++)
                    {
                        Texture icon = GuiMenuManager.Instance.MainMenuTextures[icons[i]];
                        GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, valueLeft, top + 22, icon.width, icon.height, leftNotScaleFrom, topNotScaleFrom), icon);
                        valueLeft += icon.width + 2;
                        LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, valueLeft, top + 22, 60, 30, leftNotScaleFrom, topNotScaleFrom), values[i], style);
                        valueLeft += StyleHelper.GetStringWidth(values[i], style) + 10;
                    }
                }
                else
                {
                    style.alignment = TextAnchor.UpperRight;
                    // A single value is right-aligned on the name's own line, inside the same
                    // 250-wide box.
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, ParameterLeft, top, ParameterWidth, 30, leftNotScaleFrom, topNotScaleFrom), value, style);
                }

                // The bar sits 32 under the row's top, below the text.
                DrawLine(ParameterLeft, top + 32, ParameterWidth, progress, additionalProgress, isAdditionalUpgrade, leftNotScaleFrom, topNotScaleFrom);

                // The "+value" label appears only for single-value rows with a visible extra part,
                // in orange for an upgrade and light blue otherwise.
                if (additionalProgress > 0 && additionalValue != null && !hasThreeValues)
                {
                    style.alignment = TextAnchor.UpperLeft;
                    style.normal.textColor = isAdditionalUpgrade ? ColorHelper.OrangeColor : ColorHelper.LightBlueColor;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, ParameterLeft + ParameterWidth + 8, top + 20, 90, 30, leftNotScaleFrom, topNotScaleFrom), "+" + additionalValue, style);
                }
            }

            #endregion

            #region Inputs

            /// <summary>
            /// A slider under its caption: the value is written in the middle of the slider, or,
            /// with fancyPositionText, beside the thumb (on its left side when asked). A click or a
            /// drag on the slider moves the thumb there.
            /// </summary>
            public static void DrawSlider(int left, int top, string message, string value, ref float sliderPosition, float sliderPositionMin, float sliderPositionMax, bool isLong = false, bool isBigThumb = false, Texture thumbTexture = null, bool isValueOnTheLeft = false, bool fancyPositionText = false)
            {
                const int sliderTopOffset = 37;
                const int messageLeftOffset = 10;

                Texture back = CommonGameObject.Instance.MenuAndGameTextures[isLong ? "GUI/Textures/Menu3/MenuSliderBackBig" : "GUI/Textures/Menu3/MenuSliderBack"];
                Texture thumb = thumbTexture ?? CommonGameObject.Instance.MenuAndGameTextures[isBigThumb ? "GUI/Textures/Menu3/MenuSliderBigThumb" : "GUI/Textures/Menu3/MenuSliderThumb"];

                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + sliderTopOffset, back.width, back.height, 0, 0);
                GUI.DrawTexture(backRect, back);

                float range = sliderPositionMax - sliderPositionMin;
                Event current = Event.current;
                // Clicks and drags count only inside the bar's scaled rect, while input is allowed
                // and the range is positive. A range of 0 or less leaves the value untouched.
                if (IsInputAllowed && current != null && range > 0
                    && (current.type == EventType.MouseDown || current.type == EventType.MouseDrag || current.type == EventType.MouseUp)
                    && backRect.Contains(current.mousePosition))
                {
                    float thumbWidth = thumb.width * DeviceMultipliers.SizeMultiplier;
                    // The thumb's centre follows the mouse. For example, with a 300-wide bar and a
                    // 40-wide thumb (scaled), the mouse at 150 from the left gives (150 - 20) /
                    // 260 = 0.5, the middle of the range. Max(1, …) avoids dividing by zero when
                    // the thumb is as wide as the bar.
                    float position = (current.mousePosition.x - backRect.x - thumbWidth / 2) / Mathf.Max(1f, backRect.width - thumbWidth);
                    sliderPosition = sliderPositionMin + Mathf.Clamp01(position) * range;
                    // The event is used so that no other control under the slider reacts to it.
                    current.Use();
                }

                float progress = range > 0 ? Mathf.Clamp01((sliderPosition - sliderPositionMin) / range) : 0;
                // The thumb is drawn from the clamped progress in layout units. An outside value
                // beyond the range still draws at an end.
                int thumbLeft = left + (int)((back.width - thumb.width) * progress);
                int thumbTop = top + sliderTopOffset + (back.height - thumb.height) / 2;
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, thumbLeft, thumbTop, thumb.width, thumb.height, 0, 0), thumb);

                GUIStyle style = StyleHelper.LabelStyle;
                if (message != null)
                {
                    FontHelper.SetFontSize(FontSize.Pt36);
                    style.normal.textColor = ColorHelper.OrangeColor;
                    style.alignment = TextAnchor.UpperLeft;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + messageLeftOffset, top, 500, 40, 0, 0), message, style);
                }

                if (value != null)
                {
                    FontHelper.SetFontSize(FontSize.Pt30);
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                    Rect valueRect;
                    if (fancyPositionText)
                    {
                        const int valueWidth = 300;
                        style.alignment = isValueOnTheLeft ? TextAnchor.MiddleRight : TextAnchor.MiddleLeft;
                        // Beside the thumb, the 300-wide value box ends 5 left of it or starts 5
                        // right of it, and follows the thumb as it moves.
                        int valueLeft = isValueOnTheLeft ? thumbLeft - valueWidth - 5 : thumbLeft + thumb.width + 5;
                        valueRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, valueLeft, top + sliderTopOffset, valueWidth, back.height, 0, 0);
                    }
                    else
                    {
                        style.alignment = TextAnchor.MiddleCenter;
                        valueRect = backRect;
                    }

                    LabelHelper.GuiLabel(valueRect, value, style);
                }
            }

            /// <summary>
            /// The bindings of the gamepad's controls, one under the other below the volume row:
            /// a click on a control waits for the button or axis to bind to it.
            /// </summary>
            public static void DrawJoystickControl(int top)
            {
                const int left = 115;
                const int lineHeight = 80;
                const int firstLineOffset = 91;

                // One line per value of ControlAxises, placed by the value's integer. Axis 2 is at
                // top + 91 + 160.
                foreach (JoystickAxis.ControlAxises controlAxis in System.Enum.GetValues(typeof(JoystickAxis.ControlAxises)))
                {
                    int axisIndex = (int)controlAxis;
                    // The line shows as active only while an axis is being bound and it is this
                    // one.
                    bool isActive = JoystickAxis.IsAnyAxisSelected && JoystickAxis.SelectedAxisIndex == axisIndex;
                    DrawAxisInput(
                        left,
                        top + firstLineOffset + axisIndex * lineHeight,
                        JoystickAxis.GetNameForAxis(controlAxis),
                        JoystickAxis.GetStringForAxis(axisIndex),
                        true,
                        JoystickAxis.SelectControlAxis,
                        new object[] { axisIndex },
                        isActive);
                }
            }

            /// <summary>
            /// The input line of the chat; answers the text as typed. On mobiles a tap opens the
            /// keyboard through onInputClick; on desktops Enter sends once the wait is over.
            /// </summary>
            public static string DrawMessageInputBox(Delegates.DelegateWithManyParameters onInputClick, Delegates.DelegateWithManyParameters onSendClick, object[] parameters, string text, int leftNotScaleFrom, int topNotScaleFrom, int left, int top, float opacity, float timeLeftToSend, int maxLength)
            {
                // A null text is treated as empty and is returned as empty.
                text = text ?? string.Empty;

                ColorHelper.SetOpacity(opacity);
                Texture box = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTextBox"];
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, box.width, box.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rect, box);

                FontHelper.SetFontSize(FontSize.Pt24);
                GUIStyle style = StyleHelper.LabelStyle;
                style.alignment = TextAnchor.MiddleLeft;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;

                // On mobiles no text field is drawn. The box shows the text, or a grey prompt when
                // empty, and a tap calls onInputClick.
                if (Version.IsMobileOs)
                {
                    bool isEmpty = string.IsNullOrEmpty(text);
                    if (isEmpty)
                    {
                        style.normal.textColor = ColorHelper.GreyColor;
                    }

                    LabelHelper.GuiLabel(rect, isEmpty ? LocalizationManager.ToLocalizedString(LocalizationKey.EnterAMessage) : text, style);
                    ButtonHelper.Button(rect, onInputClick, parameters);
                }
                else
                {
                    // On desktops the text field edits the text directly, up to maxLength
                    // characters.
                    text = GUI.TextField(rect, text, maxLength, style);

                    Event current = Event.current;
                    // Enter sends only when input is allowed, no alert took a key this frame, and
                    // the wait (timeLeftToSend) is over.
                    if (IsInputAllowed && !AlertHelper.HasTakenKeyThisFrame && timeLeftToSend <= 0 && current != null && current.type == EventType.KeyDown
                        && (current.keyCode == KeyCode.Return || current.keyCode == KeyCode.KeypadEnter))
                    {
                        // The key is used even without a send handler, so Enter goes no further
                        // this frame.
                        current.Use();
                        if (onSendClick != null)
                        {
                            onSendClick(parameters);
                        }
                    }
                }

                ColorHelper.ResetOpacity();
                return text;
            }

            #endregion

            #region Description slider

            public static void ResetDescriptionScroll()
            {
                // These three only forward to descriptionSlider, the scroll state of the
                // description area.
                descriptionSlider.Reset();
            }

            public static void UpdateDescriptionSlider()
            {
                descriptionSlider.Update();
            }

            public static void SlideDescriptionSliderToTheBottom()
            {
                descriptionSlider.MoveToTheBottom();
            }

            #endregion

            #region Messages and pages

            /// <summary>
            /// objects: whether the price is in gold, and the price. Where the store can be
            /// reached, the player is offered to go and buy more.
            /// </summary>
            public static void ShowNotEnoughMoneyMessage(params object[] objects)
            {
                // A missing, null or non-bool first item means silver. A missing or null second
                // item means a cost of 0; Convert.ToInt32 also accepts other numeric types and
                // numeric strings.
                bool isGold = objects != null && objects.Length > 0 && objects[0] is bool && (bool)objects[0];
                int cost = objects != null && objects.Length > 1 && objects[1] != null ? System.Convert.ToInt32(objects[1]) : 0;

                string message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughMoneyItCosts), MoneyHelper.GetFormattedMoneyString(cost, !isGold));
                // The offer to buy more is made only outside the game and where the purchase page
                // is available. Otherwise the message is a plain notification.
                if (MoneyHelper.IsPurchasePageAvailable && !DialogsHelper.IsInGame)
                {
                    string currency = LocalizationManager.ToLocalizedString(isGold ? LocalizationKey.Gold : LocalizationKey.Silver).ToLower();
                    AlertHelper.AddAlert(
                        LocalizationManager.ToLocalizedString(LocalizationKey.Notification),
                        message + " " + string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToBuyMore), currency),
                        true,
                        GoToPurchasePage);
                }
                else
                {
                    AlertHelper.AddNotification(message);
                }
            }

            public static void ShowHelicopterAvailableWithRankMessage(HelicopterModelType helicopterModelType)
            {
                // The rank named is the lowest one that unlocks the model.
                Rank rank = RankHelper.GetMinRankForHelicopter(helicopterModelType);
                AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.HelicopterAvailableWithRank), RankHelper.GetRankString(rank)));
            }

            /// <summary>
            /// Opens the bank of the purchase dialog.
            /// </summary>
            public static void GoToPurchasePage(object[] objects)
            {
                // The tab is set before switching, so the purchase dialog opens on it.
                GuiMenuPurchase.CurrentTab = GuiMenuPurchase.Tab.Bank;
                Click.OnNextDialogClick(GameDialog.Purchase, 0.3f);
            }

            public static void GoToVipMarketPage(object[] objects)
            {
                // Same switch as GoToPurchasePage, but to the VIP market tab.
                GuiMenuPurchase.CurrentTab = GuiMenuPurchase.Tab.VipMarket;
                Click.OnNextDialogClick(GameDialog.Purchase, 0.3f);
            }

            #endregion

            #region Private helpers

            /// <summary>
            /// Where the frame of an icon goes: centred in its slot, on the bottom row or in the
            /// icons' slider, with the anchor that keeps the row in place on other screens.
            /// </summary>
            private static void GetIconFrame(Texture frame, int zeroBasedIndex, int iconsCount, bool isInSlider, int leftOffset, int topOffset, out int frameLeft, out int frameTop, out int leftNotScaleFrom, out int topNotScaleFrom)
            {
                // The slot's left edge, with leftOffset already applied; the frame is then centred
                // in the slot's width.
                int slotLeft = GetLeftForIcon(zeroBasedIndex, iconsCount, leftOffset, isInSlider);
                int slotWidth = isInSlider ? IconStep : Mathf.Min(IconStep, 960 / Mathf.Max(1, iconsCount));
                frameLeft = slotLeft + (slotWidth - frame.width) / 2;
                // In the slider the frame is 10 below the slider's top, which is then the anchor
                // (0, 0). On the bottom row it sits at IconsTop, anchored at its own slot.
                // topOffset shifts both.
                frameTop = (isInSlider ? Consts.CornersTopTouchSliderOffset : IconsTop) + topOffset;
                leftNotScaleFrom = isInSlider ? 0 : slotLeft;
                topNotScaleFrom = isInSlider ? 0 : IconsTop;
            }

            private static bool IsNewFeature(string newFeatureKey)
            {
                int value;
                // A null key, a key not in the dictionary, or an entry of 0 all mean "not new".
                return newFeatureKey != null && Consts.NewFeaturesInGameDictionary.TryGetValue(newFeatureKey, out value) && value != 0;
            }

            /// <summary>
            /// Three stars over an icon, as many lit as starsCount.
            /// </summary>
            private static void DrawStars(int frameLeft, int frameTop, int frameWidth, float starsCount, bool isGold, int leftNotScaleFrom, int topNotScaleFrom)
            {
                const int starsTotal = 3;
                Texture starOn = GuiMenuManager.Instance.MainMenuTextures[isGold ? "GUI/Textures/Menu3/MenuGoldStarOn" : "GUI/Textures/Menu3/MenuSilverStarOn"];
                Texture starOff = GuiMenuManager.Instance.MainMenuTextures[isGold ? "GUI/Textures/Menu3/MenuGoldStarOff" : "GUI/Textures/Menu3/MenuSilverStarOff"];
                // Three stars are centred over the frame, 4 below its top, one star's width apart.
                int starsLeft = frameLeft + (frameWidth - starOn.width * starsTotal) / 2;
                for (int i = 0; i < starsTotal; i++)
                {
                    // The count is a float compared per star, so it rounds up: 1.5 lights stars 0
                    // and 1, and 0 lights none.
                    Texture star = i < starsCount ? starOn : starOff;
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, starsLeft + i * starOn.width, frameTop + 4, star.width, star.height, leftNotScaleFrom, topNotScaleFrom), star);
                }
            }

            /// <summary>
            /// A bar filled to progress, then to the additional part in orange (an upgrade) or in
            /// light blue.
            /// </summary>
            private static void DrawLine(int left, int top, int width, float progress, float additionalProgress, bool isAdditionalUpgrade, int leftNotScaleFrom, int topNotScaleFrom)
            {
                Texture back = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
                Texture fore = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineFore"];
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, back.height, leftNotScaleFrom, topNotScaleFrom), back);

                // The filled part is clamped to the bar. For example, a width of 250 at progress
                // 0.8 fills 200.
                int filledWidth = (int)(width * Mathf.Clamp01(progress));
                GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, filledWidth, fore.height, leftNotScaleFrom, topNotScaleFrom), fore);

                // The extra part is capped to what is still empty: in the same bar, an extra 0.3
                // (75) is cut to 50.
                int additionalWidth = Mathf.Min((int)(width * Mathf.Clamp01(additionalProgress)), width - filledWidth);
                if (additionalWidth > 0)
                {
                    ColorHelper.SetGuiColor(isAdditionalUpgrade ? ColorHelper.OrangeColor : ColorHelper.LightBlueColor);
                    GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + filledWidth, top, additionalWidth, fore.height, leftNotScaleFrom, topNotScaleFrom), fore);
                    // Reset so the tint does not spill into the next drawer.
                    ColorHelper.ResetColor();
                }
            }

            private static void DrawMissionCompleteLine(int boxLeft, int top, string label, string value)
            {
                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.LightBlueColor;
                // The label column starts earnedMoneyAndXpLeftOffset in from the box and is
                // moneyWidth wide. The value is right-aligned in the 280 units after it.
                LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, boxLeft + earnedMoneyAndXpLeftOffset, top, moneyWidth, 40, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom), label, style);

                if (value != null)
                {
                    style.normal.textColor = ColorHelper.OrangeColor;
                    style.alignment = TextAnchor.UpperRight;
                    LabelHelper.GuiLabel(RectHelper.CreateScaledRect(ScaleType.ScalePosition, boxLeft + earnedMoneyAndXpLeftOffset + moneyWidth, top, 280, 40, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom), value, style);
                }
            }

            private static void DrawLinkButton(Texture texture, Delegates.DelegateWithManyParameters onClick, bool isOnSmallWindow, int position)
            {
                int windowLeft = isOnSmallWindow ? Consts.MainWindowSmallLeft : 120;
                int windowTop = isOnSmallWindow ? 59 : 63;
                int leftNotScaleFrom = isOnSmallWindow ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom;
                int topNotScaleFrom = isOnSmallWindow ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom;

                // Links sit 8 left of the window's edge, from 70 below its top, each one texture
                // height plus 10 below the one before.
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft - texture.width - 8, windowTop + 70 + position * (texture.height + 10), texture.width, texture.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rect, texture);
                // The link passes no parameters to its handler.
                ButtonHelper.Button(rect, onClick, null);
            }

            #endregion
        }
    }
}
