/*
 * Draws the level-loading screen with Unity's immediate-mode GUI: OnGui paints it only while
 * IsLoading is set or the common game object reports it is not calibrated. DrawScreen draws the
 * background first and then layers the logo, either pulsing progress indicators or a tap-to-start
 * prompt, the description, installed upgrade-bonus icons and armory slots on top. A tap, Enter,
 * keypad Enter or a joystick button calls OnTapToStartClickInSinglePlayer, which calibrates, sets
 * ClickEnabled and starts the mission. For tutorial missions it also logs how long the prompt was
 * on screen, using readyToPlayDateTime stamped by DrawScreen.
 */
using System;
using Irrelevant.Assets.Scripts.Menu;
using Assets.Plugins.Analytics;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using UnityEngine;

/// <summary>
/// Loading menu scene.
/// </summary>
public static class GuiMenuLoadingLevel {
    /// <summary>
    /// Set by other code to force the tournament background even when no tournament game or video
    /// mission is active.
    /// </summary>
    public static Boolean NeedToDrawTournamentBack {
        get;
        set;
    }

    public static Boolean IsShowing {
        get { return IsLoading || NeedToCalibrate; }
    }

    public static Boolean NeedToCalibrate {
        get {
            // Without a CommonGameObject instance there is nothing to calibrate, so no prompt is
            // requested.
            if (CommonGameObject.Instance != null) {
                return !CommonGameObject.Instance.IsCalibrated;
            }
            return false;
        }
    }

    private static Boolean IsTournamentOrVideo {
        // True for a forced tournament back, a running tournament game, a playing description
        // video or a video mission; it picks the tournament background and suppresses the logo and
        // progress indicators.
        get { return NeedToDrawTournamentBack || (NetworkManager.CurrentTournamentGame != null) || MissionDescriptionVideo.IsVideoPlay || (PlayerFactory.MissionDescription != null && PlayerFactory.MissionDescription is MissionDescriptionVideo); }
    }

    public static void OnGui() {
        if (IsShowing) {
            DrawScreen();
        }
    }

    /// <summary>
    /// Draw background.
    /// </summary>
    private static void DrawBackground() {
        Texture background;
        Rect coords;

        if (IsTournamentOrVideo) {
            background = CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingBackTournament"];
            // Fits the tournament image to the screen width and centres it vertically, e.g. a
            // 1024x512 image on a 2048x1536 screen gives factor 2, height 1024 and y 256.
            float factor = (float)DeviceMultipliers.ScreenWidth / background.width;
            coords = new Rect(0, (DeviceMultipliers.ScreenHeight - (int)(background.height * factor)) / 2, DeviceMultipliers.ScreenWidth, (int)(background.height * factor));
            // With that example the value is 500 - 0.5 * 512 = 244.
            tournamentProgressTop = (int)(500 - 0.5 * (DeviceMultipliers.ScreenHeight - (int)(background.height * factor)));
            
            //выключаем моргание на ios
            if(DeviceMultipliers.ScreenHeight > (int)(background.height * factor)) {
                Texture lineBackground = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
                Rect lineCoords = new Rect(0, 0, DeviceMultipliers.ScreenWidth, DeviceMultipliers.ScreenHeight);
                GUI.DrawTexture(lineCoords, lineBackground);
                tournamentProgressTop = 500;
            }
        } else {
            // Mobile devices with a size multiplier below 2 get the standard texture; everything
            // else gets the HD one.
            background = DeviceMultipliers.SizeMultiplier < 2f && Version.IsMobileOs
                                  ? CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingBack"]
                                  : CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingBackHD"];
            coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, 0, 0);
            // Taking the larger ratio makes the 1024x768 image cover the whole screen and crop the
            // overflow, e.g. 1920x1080 gives factor 1.875, a 1920x1440 rect and y = -180.
            float factor = Mathf.Max((DeviceMultipliers.ScreenWidth) / 1024f, (DeviceMultipliers.ScreenHeight) / 768f);
            coords.width = 1024 * factor;
            coords.height = 768 * factor;
            coords.x = (DeviceMultipliers.ScreenWidth - coords.width) / 2;
            coords.y = (DeviceMultipliers.ScreenHeight - coords.height) / 2;
        }

        GUI.DrawTexture(coords, background);

        if (NeedToCalibrate && GuiManager.Instance != null) {
            // Above mission index 8 the start button only exists until ClickEnabled is set by the
            // first tap; for other missions it is always available.
            if (GuiMenuChooseMission.selectedMissionIndex > 8 ? !ClickEnabled : true ) {
                // The button covers a 960x510 area so a tap almost anywhere starts the level.
                coords = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 510);
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || (JoystickGameController.IsHasKnowPads && JoystickGameController.isPressed(ControllerButtons.BUTX))) {
                    OnTapToStartClickInSinglePlayer();
                }
                ButtonHelper.Button(coords, OnTapToStartClickInSinglePlayer);
            }
        }
    }

    /// <summary>
    /// Draw boosts.
    /// </summary>
    private static void DrawBoosts() {
        // Boost icons are skipped when no level is set and for video missions.
        if (LevelToLoad != Level.Unknown && !(PlayerFactory.MissionDescription is MissionDescriptionVideo)) {
            int yOffset = 0;
            foreach (Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonus upgradeBonus in Enum.GetValues(typeof(Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonus))) {
                if (UpgradeBonusHelper.IsUpgradeBonusInstalled(upgradeBonus)) {
                    int spacing = 65;
                    int width = 80;
                    Texture icon = UpgradeBonusHelper.GetIconForUpgradeBonus(upgradeBonus);
                    // The column is centred on y 320 using the count from the previous frame, e.g.
                    // three bonuses with spacing 65 start at 320 - 97 = 223 and sit at 223, 288
                    // and 353, each icon centred inside its 65-pixel slot and an 80-pixel column
                    // at the right edge.
                    Rect coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 960 - width + (width - icon.width) / 2, yOffset * spacing + (320 - spacing * upgradeBonusesInstalledCount / 2) + (spacing - icon.height) / 2, icon.width, icon.height, 480, 640);
                    GUI.DrawTexture(coords, icon);
                    yOffset++;
                }
            }
            // The count is only stored after the loop, so a change in installed bonuses re-centres
            // the column on the next frame.
            upgradeBonusesInstalledCount = yOffset;
        }
    }

    /// <summary>
    /// Starts at 3 so the first frame is centred before any real count is known.
    /// </summary>
    private static Int32 upgradeBonusesInstalledCount = 3;

    /// <summary>
    /// Draw description.
    /// </summary>
    private static void DrawDescription() {
        // Nothing is drawn for a null or empty description; DrawScreen also raises the logo by 30
        // in that case.
        if (!String.IsNullOrEmpty(Description)) {
            FontHelper.SetFontSize(FontSize.Pt30);
            GUIStyle descriptionStyle = StyleHelper.LabelStyle;
            descriptionStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
            descriptionStyle.alignment = TextAnchor.MiddleCenter;

            Rect coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 80, 0, 800, 270, 480);
            LabelHelper.GuiLabel(coords, Description, descriptionStyle);
        }
    }

    /// <summary>
    /// Draw logo.
    /// </summary>
    /// <param name='logoTop'>Logo top.</param>
    private static void DrawLogo(Int32 logoTop) {
        Texture logo = DeviceMultipliers.SizeMultiplier < 2f && Version.IsMobileOs
                             ? CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingLogo"]
                             : CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingLogoHD"];

        Int32 logoWidth = (int)(2f*134);
        Int32 logoHeight = 164;

        // Centres the logo on x 480, e.g. width 268 gives left 346.
        Int32 logoLeft = 480 - logoWidth / 2;
        Rect logoRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, logoLeft, logoTop, logoWidth, logoHeight, 480, logoTop);

        GUI.DrawTexture(logoRect, logo);
    }

    /// <summary>
    /// Draw progress.
    /// </summary>
    /// <param name='logoTop'>Logo top.</param>
    private static void DrawProgress(Int32 logoTop) {
        Int32 mediumSpacing = 50;

        // Five indicators spaced 50 apart are centred on 480, starting at 480 - 125 = 355.
        Int32 progressIndicatorsLeft = 480 - 5 * mediumSpacing / 2;
        Int32 progressIndicatorsTop = logoTop + 170;

        Texture onPicture = DeviceMultipliers.SizeMultiplier < 2f && Version.IsMobileOs
                                  ? CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingOn"]
                                  : CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingOnHD"];
        Texture offPicture = DeviceMultipliers.SizeMultiplier < 2f && Version.IsMobileOs
                                   ? CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingOff"]
                                   : CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuLoadingOffHD"];
        for (Int32 i = 0; i < 5; i++) {
            Rect progressIndicatorRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, progressIndicatorsLeft + i * mediumSpacing, progressIndicatorsTop, 45, 19, 480, logoTop);
            // Each indicator draws its dim texture and then the lit texture over it with a
            // time-based opacity.
            GUI.DrawTexture(progressIndicatorRect, offPicture);
            // The phase is shifted by 200 ms per indicator, and C# remainder keeps the sign, so
            // the value can be negative before the offset is added; at Millisecond 100, indicator
            // 0 gives 0.1 + 0.4 = 0.5 and indicator 1 gives -0.1 + 0.32 = 0.22.
            float opacity = (DateTime.Now.Millisecond - i * 200) % 1000 / 1000f;
            opacity += (5 - i) * 0.08f;
            // Clamped to 1 because the per-indicator offset can push the sum past full opacity.
            opacity = opacity > 1f ? 1f : opacity;
            ColorHelper.SetOpacity(opacity);
            GUI.DrawTexture(progressIndicatorRect, onPicture);
            // Opacity is reset after each draw so later GUI elements are not faded.
            ColorHelper.ResetOpacity();
        }
    }

    /// <summary>
    /// Draw armory items
    /// </summary>
    private static void DrawArmory() {
        if (LevelToLoad == Level.Unknown) {
            return;
        }

        const int iconSize = 130;
        const int defaultIconSize = 60;
        const int medSpacing = 37;
        int top = 480;

        int left = 80;
        // Each armory type gets one 130-wide column, starting at x 80 and advancing by 167 per
        // type.
        foreach (ArmoryItemType armorType in Enum.GetValues(typeof(ArmoryItemType))) {
          
          Texture icon = ArmoryManager.GetImageLoadingForType(armorType);
          Texture plusSign = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/plus_up"];
          String armorName = ArmoryManager.GetShortNameForType(armorType);
          Int32 currentCount = ArmoryManager.GetCountForType(armorType);
          Boolean isDefaultItem = ArmoryManager.IsDefaultItem(ArmoryManager.GetSelectedItemForType(armorType));
          if (isDefaultItem) {
              armorName = LocalizationManager.ToLocalizedString(LocalizationKey.ArmoryItemInstall);
          }
          Rect coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + (120 - icon.height) / 2, icon.width, icon.height, 480, 640);
          coords.x = coords.x + (iconSize - icon.width) / 2;

          // The item icon is hidden only when the default item is selected while offline, where
          // the plus sign takes its place.
          if(!isDefaultItem) {
            GUI.DrawTexture(coords, icon, ScaleMode.ScaleToFit);
          } else if(IsOnline) {
            GUI.DrawTexture(coords, icon, ScaleMode.ScaleToFit);
          }

          icon = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];
          coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 2, top - 2, iconSize + 4, 124, 480, 640);
          GUI.DrawTexture(coords, icon);

          // Offline with only the default item, the framed slot becomes a button that passes the
          // selected item and its type to OnSelectArmoryItemClick.
          if (isDefaultItem && !IsOnline) {
            object[] parameters = new object[] { ArmoryManager.GetSelectedItemForType(armorType), armorType };
            ButtonHelper.Button(coords, OnSelectArmoryItemClick, parameters);

            coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + (120 - plusSign.height) / 2, plusSign.width, plusSign.height, 480, 640);
            coords.x = coords.x + (iconSize - plusSign.width) / 2;
            GUI.DrawTexture(coords, plusSign, ScaleMode.ScaleToFit);
          }

          if(!isDefaultItem && !IsOnline) {
             // draw capture
            coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - medSpacing/2, 600, iconSize + medSpacing, 30, 480, 640);
            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle armoryNameLabelStyle = StyleHelper.LabelStyle;
            armoryNameLabelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
            armoryNameLabelStyle.alignment = TextAnchor.MiddleCenter;
            LabelHelper.GuiLabel(coords, armorName.ToUpper(), armoryNameLabelStyle);
          }

          // The count is drawn for every non-default item, online or offline.
          if(!isDefaultItem) {
            // draw count
            coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, 485, defaultIconSize, 28, 480, 640);
            FontHelper.SetFontSize(FontSize.Pt24);
            GUIStyle counterLabelStyle = StyleHelper.LabelStyle;
            counterLabelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
            counterLabelStyle.alignment = TextAnchor.MiddleLeft;
            LabelHelper.GuiLabel(coords, currentCount.ToString(), counterLabelStyle);
          }

          left = left + iconSize + medSpacing;
        }
    }
  
    private static void OnSelectArmoryItemClick(object[] objects) {
      // The array order matches the parameters built in DrawArmory: item first, then its type.
      GuiMenuHangar.currentArmoryItem = (ArmoryItem)objects[0];
      GuiMenuHangar.currentArmoryItemType = (ArmoryItemType)objects[1];
      PlayerFactory.GoToArmory();
    }

    /// <summary>
    /// Draw order matters: the background goes first and everything else is painted over it.
    /// </summary>
    private static void DrawScreen() {
        DrawBackground();
        // Without a description the logo and everything positioned from it move up 30, e.g.
        // logoTop 205 instead of 235.
        Int32 verticalOffset = string.IsNullOrEmpty(Description) ? -30 : 0;
        Int32 logoTop = 235 + verticalOffset;
        if(!IsTournamentOrVideo) {
            DrawLogo(logoTop);
        }

        // While no calibration is pending, or without a GuiManager, the loading indicators are
        // shown instead of a prompt.
        if (!NeedToCalibrate || GuiManager.Instance == null) {
            if(!IsTournamentOrVideo) {
                DrawProgress(logoTop);
            }
        } else if (PlayerFactory.MissionDescription != null && PlayerFactory.MissionDescription is MissionDescriptionVideo) {
            // Video missions start on their own without waiting for a tap.
            OnTapToStartClickInSinglePlayer();
        } else {
            // The first frame the tutorial prompt appears is stamped so the wait can be logged
            // when the player taps; the MinValue check keeps later frames from moving it.
            if (PlayerFactory.MissionDescription is MissionDescriptionTutorial && readyToPlayDateTime == DateTime.MinValue) {
                readyToPlayDateTime = DateTime.Now;
            }
            DrawTapToStartlabel(logoTop);
        }
        DrawDescription();
        DrawBoosts();
        DrawArmory();
    }

    /// <summary>
    /// Draw label "Tap to start" if necessary
    /// </summary>
    /// <param name='logoTop'>Logo top.</param>
    private static void DrawTapToStartlabel(Int32 logoTop) {
        GUIStyle calibrationNoticeStyle = StyleHelper.LabelStyle;
        calibrationNoticeStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        calibrationNoticeStyle.alignment = TextAnchor.UpperCenter;

        // Mobile shows a smaller calibration notice with a finger animation, desktop an upper-case
        // click-to-start text.
        FontHelper.SetFontSize(Version.IsMobileOs ? FontSize.Pt20 : FontSize.Pt28);
        string calibrationNotice = Version.IsMobileOs
                                       ? LocalizationManager.ToLocalizedString(LocalizationKey.CalibrationNotice)
                                       : LocalizationManager.ToLocalizedString(LocalizationKey.ClickToStart).ToUpper();
        Int32 calibrationNoticeTop = logoTop + 150;

        Rect calibrationNoticeRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 200, calibrationNoticeTop, 560, 300, 480);
        LabelHelper.GuiLabel(calibrationNoticeRect, calibrationNotice, calibrationNoticeStyle);

        if (Version.IsMobileOs) {
          DrawFingerTouch(calibrationNoticeTop);
        }
    }

    /// <summary>
    /// Draw finger touch cursor
    /// </summary>
    /// <param name="top"></param>
    private static void DrawFingerTouch(int top) {
        Texture pic = CommonGameObject.Instance.LoadingLevelTextures["GUI/Textures/Menu3/MenuFingerTouch"];
        Rect coords = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 670, top - 145, pic.width, pic.height);
        // Opacity moves by one unit per second of unscaled time, so it keeps pulsing while the
        // game is paused, bouncing between about 0.3 and 1.
        opocity += Time.unscaledDeltaTime * sign * 1f;
        // Starting at 0 while decreasing, the first frame is already below 0.3 and flips the
        // direction to rising.
        if (opocity > 1.0f && sign > 0) { sign = -1;} else if (opocity < 0.3 && sign < 0) { sign = 1;};

        ColorHelper.SetOpacity(opocity);
        GUI.DrawTexture(coords, pic);
        ColorHelper.ResetOpacity();
    }

    /// <summary>
    /// Shared with sign across frames to keep the pulse running between calls.
    /// </summary>
    private static Single opocity = 0f;
    private static Int32 sign = -1;
    /// <summary>
    /// On tap to start clicked.
    /// </summary>
    private static void OnTapToStartClickInSinglePlayer() {
        // The Calibrate call and GUI deactivation run only when GameTypeMission is not Mission.
        if (GameContent.GameTypeMission != GameType.Mission) {
            GuiManager.Instance.Calibrate();
            GameContent.Instance.DeactivateGui();
        }

        // Once set, the start button for missions above index 8 is no longer drawn.
        ClickEnabled = true;
        if (MissionManager.Instance != null) {
            // Logging comes before InitMission so the elapsed time excludes mission setup.
            LogEventTutorialScreenLoaded();
            MissionManager.Instance.InitMission();
        }
    }

    private static void LogEventTutorialScreenLoaded() {
        if (PlayerFactory.MissionDescription is MissionDescriptionTutorial) {
            // Seconds between the prompt first appearing and the tap; the screen name uses the
            // pilot rank, e.g. rank 3 gives "lvl3".
            TimeSpan spaned = DateTime.Now - readyToPlayDateTime;
            String screenName = "lvl" + ((int)Profile.Pilot.Rank).ToString();
            Analytics.LogEvent("Tutorial", "loading_screen", screenName, (long)spaned.TotalSeconds);
            // Cleared so the next tutorial loading screen stamps a fresh start time.
            readyToPlayDateTime = DateTime.MinValue;
        }
    }

    private static Int32 tournamentProgressTop;
    public static String Description;
    /// <summary>
    /// Set by other code while a level loads; together with NeedToCalibrate it decides whether the
    /// screen shows.
    /// </summary>
    public static Boolean IsLoading;
    /// <summary>
    /// When true, default-item slots are not clickable and item names are not drawn.
    /// </summary>
    public static Boolean IsOnline = false;
    public static Level LevelToLoad;
    public static Boolean ClickEnabled;
    /// <summary>
    /// MinValue marks that no tutorial prompt is currently being timed.
    /// </summary>
    private static DateTime readyToPlayDateTime = DateTime.MinValue;
}
