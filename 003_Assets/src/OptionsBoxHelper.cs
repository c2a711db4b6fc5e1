/*
 * Draws the options window, either over the game in a small window or in the main menu in a full
 * window, with three pages (common, control, graphics). A static current page chooses what is
 * shown: the three page buttons set it and ResetDialog returns it to the common page. On each call
 * the entry method draws the window frame and opens a vertical scroll area, then
 * DrawOptionsBoxContent picks the page drawer, then the area is closed and the scroll bar,
 * defaults button and page buttons are drawn. Page drawers copy each setting into a temporary
 * float, pass it by ref to a slider, and write the converted result straight back to the profile
 * or options.
 */
using Assets.Scripts.Device;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public static class OptionsBoxHelper
{
    /// <summary>
    /// Pages of the options window; the value held in currentDialog picks which page
    /// DrawOptionsBoxContent draws and which page button is marked as selected.
    /// </summary>
    public enum Dialog
    {
        Common,
        Control,
        Graphics,
    }

    /// <summary>
    /// Horizontal positions inside the scroll area: ShortLeftLeft and ShortRightLeft place two
    /// half-width sliders side by side on one row, and LongLeft places a single wide slider (it is
    /// also the area's top in the menu layout); LineFullHeight is the vertical step between rows.
    /// </summary>
    private const int ShortLeftLeft = 20;
    private const int ShortRightLeft = 373;
    private const int LongLeft = 115;
    private const int LineFullHeight = 91;

    /// <summary>
    /// Static, so the chosen page persists between openings of the window until ResetDialog is
    /// called; before any assignment it is Common, the enum's default value.
    /// </summary>
    private static Dialog currentDialog;

    public static void ResetDialog()
    {
        currentDialog = Dialog.Common;
    }

    public static void DrawOptionsBoxInGame(GuiMenuSlider slider)
    {
        Draw.DrawMainWindowSmall(LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper(), true);
        // On the common page a connected joystick adds the joystick control, so the scrollable
        // content grows from 350 to 910; in every other case it equals the 350 passed as the
        // area's height.
        var contentHeight = currentDialog == Dialog.Common && JoystickAxis.IsJoystickConnected ? 910 : 350;
        slider.BeginSlider(Consts.MainWindowSmallLeft, 104, 700, 350, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, 0, 0, 700, contentHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
        DrawOptionsBoxContent();
        // EndSlider closes the area opened by BeginSlider before anything is drawn outside it; the
        // scroll bar and buttons that follow are placed in window coordinates.
        slider.EndSlider();
        slider.DrawVerticalScrollBar(Consts.MainWindowSmallLeft + 700, 114, 355, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
        DrawDefaultsButton(true);
        DrawDialogsButtons(true);
    }

    /// <summary>
    /// Menu variant with the full-size window, using the same order of steps as the in-game one;
    /// the visible height is 445, and content grows to 918 on the common page when a joystick is
    /// connected.
    /// </summary>
    public static void DrawOptionsBoxInMenu(GuiMenuSlider slider)
    {
        Draw.DrawMainWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper()); 
        var contentHeight = currentDialog == Dialog.Common && JoystickAxis.IsJoystickConnected ? 918 : 445;
        slider.BeginSlider(120, LongLeft, 700, 445, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 0, 0, 700, contentHeight, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
        DrawOptionsBoxContent();
        slider.EndSlider();
        slider.DrawVerticalScrollBar(820, 118, 450, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        DrawDefaultsButton(false);
        DrawDialogsButtons(false);
    }

    /// <summary>
    /// Dispatches to the drawer of the current page; any value outside the three pages, such as an
    /// integer cast to Dialog, throws.
    /// </summary>
    private static void DrawOptionsBoxContent()
    {
        switch (currentDialog)
        {
            case Dialog.Common:
                DrawOptionsForCommon();
                break;
            case Dialog.Control:
                DrawOptionsForControl();
                break;
            case Dialog.Graphics:
                DrawOptionsForGraphics();
                break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// Row spacing is 88 in game and 91 in the menu. Rows are language, then region, then an
    /// optional Facebook toggle sharing a row with the chat toggle, then sound and music volume
    /// sharing a row; the joystick control is drawn at the volume row's top.
    /// </summary>
    private static void DrawOptionsForCommon()
    {
        int top = 0;
        int vosp = LineFullHeight - (DialogsHelper.IsInGame ? 3 : 0);

        LanguageHelper.DrawLanguageSlider(top, LongLeft, true, false);
        top += vosp;

        DrawRegionalServerTypeSlider(top);
        top += vosp;
        
        if (Version.IsIOs || Version.IsAndroid)
        {
            // The slider shows visibility, so a hidden flag maps to 0 and a visible one to 1; a
            // value of 0.5 or more afterwards means visible and is stored inverted, as
            // HideFacebook false.
            var tempHideFacebook = Profile.ProfileData.HideFacebook ? 0 : 1f;
            Draw.DrawSlider(
                ShortLeftLeft,
                top,
                "Facebook",
                (!Profile.ProfileData.HideFacebook ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No)),
                ref tempHideFacebook, 0.0f, 1f);
            var tempHideFacebookbool = tempHideFacebook >= 0.5f;
            Profile.ProfileData.HideFacebook = !tempHideFacebookbool;
        }

        // Same inverted mapping as the Facebook toggle: position 1 means chat is shown, and
        // HideChat is stored as its negation.
        var tempHideChat = Profile.ProfileData.HideChat ? 0 : 1f;
        Draw.DrawSlider(
            ShortRightLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.Chat),
            (!Profile.ProfileData.HideChat ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No)),
            ref tempHideChat, 0.0f, 1f);
        var tempHideChatbool = tempHideChat >= 0.5f;
        Profile.ProfileData.HideChat = !tempHideChatbool;
        top += vosp;

        var tempSoundVolume = Profile.ProfileData.SoundVolume;
        // The label uses the stored volume from before this slider's change is written back,
        // truncated by the cast, so 0.735 is shown as 73.
        Draw.DrawSlider(
            ShortLeftLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.SoundVolume),
            ((int)(Profile.ProfileData.SoundVolume * 100)).ToString(),
            ref tempSoundVolume, 0.0f, 1f);
        Profile.ProfileData.SoundVolume = tempSoundVolume;

        var tempMusicVolume = Profile.ProfileData.MusicVolume;
        Draw.DrawSlider(
            ShortRightLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.Music),
            ((int)(Profile.ProfileData.MusicVolume * 100)).ToString(),
            ref tempMusicVolume, 0.0f, 1f);
        Profile.ProfileData.MusicVolume = tempMusicVolume;

        if (JoystickAxis.IsJoystickConnected)
        {
            Draw.DrawJoystickControl(top);
        }
    }

    /// <summary>
    /// Maps the region override to a slider position: 0 when automatic, and 0.25, 0.5, 0.75 and 1
    /// for US, EU, Asia and Japan; an override to any other region also leaves 0.
    /// </summary>
    private static void DrawRegionalServerTypeSlider(int top)
    {
        // Regional servers enabled 
        var tempRegionalServerType = 0F;
        if (PingCloudRegions.IsOverrideRegion())
        {
            switch (PingCloudRegions.closestRegion)
            {
                case CloudServerRegion.US :
                    tempRegionalServerType = 0.25f;
                    break;
                case CloudServerRegion.EU:
                    tempRegionalServerType = 0.5f;
                    break;
                case CloudServerRegion.Asia:
                    tempRegionalServerType = 0.75f;
                    break;
                case CloudServerRegion.Japan:
                    tempRegionalServerType = 1F;
                    break;
            }
        }
            
        // The region name is shown only for a position above 0, which only the four mapped regions
        // produce, so the label lookup cannot reach its throwing branch here.
        Draw.DrawSlider(LongLeft, top, LocalizationManager.ToLocalizedString(LocalizationKey.GameRegion),
            tempRegionalServerType > 0 ? GetLabelForRegionalServerType(PingCloudRegions.closestRegion) : LocalizationManager.ToLocalizedString(LocalizationKey.Auto),
            ref tempRegionalServerType, 0.0f, 1f, true);
        
        // Snapshot of the state before the new position is applied, so that a real change can be
        // detected below.
        var oldRegionOverrided = PingCloudRegions.IsOverrideRegion();
        var oldRegion          = PingCloudRegions.closestRegion;

        // The value is bucketed at points between the preset positions, snapping a drag to the
        // nearest region: for example 0.55 is above 0.3 but not above 0.6 and selects EU, while
        // 0.1 or less returns to automatic.
        if (tempRegionalServerType > 0.8)
        {
            PingCloudRegions.OverrideRegion(CloudServerRegion.Japan);
        }
        else if (tempRegionalServerType > 0.6)
        {
            PingCloudRegions.OverrideRegion(CloudServerRegion.Asia);
        }
        else if (tempRegionalServerType > 0.3)
        {
            PingCloudRegions.OverrideRegion(CloudServerRegion.EU);
        }
        else if (tempRegionalServerType > 0.1)
        {
            PingCloudRegions.OverrideRegion(CloudServerRegion.US);
        }
        else
        {
            PingCloudRegions.NoOverrideRegion();
        }

        // Runs only when the override state or the region actually changed: tournament selections
        // and lists are cleared and Photon is disconnected, and on return to automatic the region
        // rating is refreshed.
        if(PingCloudRegions.IsOverrideRegion() != oldRegionOverrided || oldRegion != PingCloudRegions.closestRegion)
        {
            GuiTournamentUpdater.CurrentTournament = null;
            GuiTournamentUpdater.Instance.AvailableTournaments = null;
            GuiTournamentUpdater.Instance.ActiveTournaments = null;
            GuiTournamentUpdater.Instance.SelectedTournament = null;
            PhotonNetwork.Disconnect();

			if (!PingCloudRegions.IsOverrideRegion())
			{
				PingCloudRegions.RefreshCloudServerRating();
			}
        }
    }

    /// <summary>
    /// Localized region name for the slider label; only the four selectable regions are mapped, and
    /// any other value throws.
    /// </summary>
    private static string GetLabelForRegionalServerType(CloudServerRegion regionalServerType)
    {
        string result;
        switch (regionalServerType)
        {
            case CloudServerRegion.US :
                result = LocalizationManager.ToLocalizedString(LocalizationKey.American);
                break;
            case CloudServerRegion.EU:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.European);
                break;
            case CloudServerRegion.Asia:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Asian);
                break;
            case CloudServerRegion.Japan:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Japan);
                break;
            default:
                throw new System.ArgumentOutOfRangeException("regionalServerType");
        }
        return result;
    }

    /// <summary>
    /// Accelerometer sensitivities range from 1 to 8 and are truncated to one decimal before
    /// storing, so 3.47 becomes 3.4; mouse sensitivity, shown only off mobile, ranges from 0.1 to 1
    /// and is truncated to two decimals, so 0.456 becomes 0.45.
    /// </summary>
    private static void DrawOptionsForControl()
    {
        int top = 0;
        int vosp = LineFullHeight;

        var tempAccelerometrHorizontalSensitivity = Profile.ProfileData.AccelerometerHorizontalSensitivity;
        Draw.DrawSlider(
            ShortLeftLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.AccelerometerHorizontalSensitivity),
            tempAccelerometrHorizontalSensitivity.ToString(),
            ref tempAccelerometrHorizontalSensitivity, 1, 8, false);
        Profile.ProfileData.AccelerometerHorizontalSensitivity = ((int)(tempAccelerometrHorizontalSensitivity * 10)) / 10f;
        var tempAccelerometrVerticalSensitivity = Profile.ProfileData.AccelerometerVerticalSensitivity;
        Draw.DrawSlider(
            ShortRightLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.AccelerometerVerticalSensitivity),
            tempAccelerometrVerticalSensitivity.ToString(),
            ref tempAccelerometrVerticalSensitivity, 1, 8, false);
        Profile.ProfileData.AccelerometerVerticalSensitivity = ((int)(tempAccelerometrVerticalSensitivity * 10)) / 10f;
        top += vosp;

        if (!Version.IsMobileOs)
        {
            var tempMouseSensitivity = Profile.ProfileData.MouseSensitivity;
            Draw.DrawSlider(
                LongLeft,
                top,
                LocalizationManager.ToLocalizedString(LocalizationKey.MouseSensitivity),
                tempMouseSensitivity.ToString(),
                ref tempMouseSensitivity, 0.1f, 1f, true);
            Profile.ProfileData.MouseSensitivity = ((int)(tempMouseSensitivity * 100)) / 100f;
            top += vosp;
        }

        // On mobile, except iPad, the control mode takes a half-width slot and shares its row with
        // the vibration toggle. On iPad it takes the wide slot and vibration is not drawn. The
        // standalone and web checks only matter if those also count as mobile.
        var isControlTypeOnSingleLine = !(Version.IsIPad || Version.IsStandalone || Version.IsWeb);
        if (Version.IsMobileOs)
        {
            float tempControlType = Options.ControlType;
            Draw.DrawSlider(
                isControlTypeOnSingleLine ? ShortLeftLeft : LongLeft,
                top,
                LocalizationManager.ToLocalizedString(LocalizationKey.ControlMode),
                Options.ControlType == 0 ? LocalizationManager.ToLocalizedString(LocalizationKey.Arcade) : LocalizationManager.ToLocalizedString(LocalizationKey.Simulator),
                ref tempControlType, 0.0f, 1f, !isControlTypeOnSingleLine);
            // Stored as 0, labelled arcade, or 1, labelled simulator; exactly 0.5 becomes 0.
            Options.ControlType = tempControlType > 0.5f ? 1 : 0;

            if (isControlTypeOnSingleLine)
            {
                var tempUseVibro = Profile.ProfileData.UseVibration ? 1f : 0f;
                Draw.DrawSlider(
                    ShortRightLeft,
                    top,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Vibration),
                    Profile.ProfileData.UseVibration ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No),
                    ref tempUseVibro, 0.0f, 1f);
                Profile.ProfileData.UseVibration = tempUseVibro >= 0.5f;
            }
            top += vosp;
        }
    }

    /// <summary>
    /// Rows are water reflection, then HD effects only when the bundle's version type is HD, then
    /// the light and hit-effects toggles side by side. Light switches on at 0.5 or more, while hit
    /// effects need strictly more than 0.5.
    /// </summary>
    private static void DrawOptionsForGraphics()
    {
        int top = 0;
        int vosp = LineFullHeight;

        DrawWaterReflectionLevelSlider(top);
        top += vosp;
        
        if (Options.GameVersionTypeByBundle == VersionType.Hd)
        {
            var tempHdEffects = Profile.ProfileData.HdEffects ? 1f : 0f;
            Draw.DrawSlider(
                LongLeft,
                top,
                LocalizationManager.ToLocalizedString(LocalizationKey.HdEffects),
                (Profile.ProfileData.HdEffects ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No)),
                ref tempHdEffects, 0.0f, 1f, true);
            Profile.ProfileData.HdEffects = tempHdEffects >= 0.5f;

            top += vosp;
        }

        var tempUseFlares = Profile.ProfileData.UseFlares ? 1f : 0f;
        Draw.DrawSlider(
            ShortLeftLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.Light),
            (Profile.ProfileData.UseFlares ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No)),
            ref tempUseFlares, 0.0f, 1f);
        Profile.ProfileData.UseFlares = tempUseFlares >= 0.5f;

        var useHitEffects = Options.UseHitEffects ? 1f : 0f;
        Draw.DrawSlider(
            ShortRightLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.UseHitEffects),
            (Options.UseHitEffects ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : LocalizationManager.ToLocalizedString(LocalizationKey.No)),
            ref useHitEffects, 0.0f, 1f);
        var useHitEffectsbool = useHitEffects > 0.5f;
        Options.UseHitEffects = useHitEffectsbool;
    }

    /// <summary>
    /// Maps the four reflection levels to evenly spaced positions 0, 0.333, 0.667 and 1, then maps
    /// the dragged value back with thresholds at 0.25, 0.5 and 0.75, so an untouched level returns
    /// to itself: 0.667 passes 0.5 but not 0.75 and stays Simple.
    /// </summary>
    private static void DrawWaterReflectionLevelSlider(int top)
    {
        var waterReflectionLevel = Profile.ProfileData.WaterReflectionLevel;
        float waterReflectionLevelValue;
        switch (waterReflectionLevel)
        {
            case WaterReflectionLevel.Off :
                waterReflectionLevelValue = 0f;
                break;
            case WaterReflectionLevel.Sky :
                waterReflectionLevelValue = 0.333f;
                break;
            case WaterReflectionLevel.Simple :
                waterReflectionLevelValue = 0.667f;
                break;
            case WaterReflectionLevel.Full :
                waterReflectionLevelValue = 1f;
                break;
            default:
                throw new System.ArgumentOutOfRangeException();
        }

        Draw.DrawSlider(
            LongLeft,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflection),
            GetNameFor(waterReflectionLevel),
            ref waterReflectionLevelValue, 0.0f, 1f, true);

        
        // Thresholds are checked in rising order, each overwriting the previous result, so the
        // highest threshold passed wins.
        var newWaterReflectionLevel = WaterReflectionLevel.Off;
        if (waterReflectionLevelValue >= 0.25f)
        {
            newWaterReflectionLevel = WaterReflectionLevel.Sky;
        }
        if (waterReflectionLevelValue >= 0.5f)
        {
            newWaterReflectionLevel = WaterReflectionLevel.Simple;
        }
        if (waterReflectionLevelValue >= 0.75f)
        {
            newWaterReflectionLevel = WaterReflectionLevel.Full;
        }
        Profile.ProfileData.WaterReflectionLevel = newWaterReflectionLevel;

    }

    /// <summary>
    /// Off uses the generic No label; values outside the four levels throw.
    /// </summary>
    private static string GetNameFor(WaterReflectionLevel waterReflectionLevel)
    {
        string result;
        switch (waterReflectionLevel)
        {
            case WaterReflectionLevel.Off :
                result = LocalizationManager.ToLocalizedString(LocalizationKey.No);
                break;
            case WaterReflectionLevel.Sky :
                result = LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflectionSky);
                break;
            case WaterReflectionLevel.Simple :
                result = LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflectionSimple);
                break;
            case WaterReflectionLevel.Full :
                result = LocalizationManager.ToLocalizedString(LocalizationKey.WaterReflectionFull);
                break;
            default:
                throw new System.ArgumentOutOfRangeException("waterReflectionLevel");
        }
        return result;
    }

    /// <summary>
    /// Both variants register the same SetDafaults call on the profile data; only the button's
    /// placement differs between the small in-game window and the full menu window.
    /// </summary>
    private static void DrawDefaultsButton(bool isInGame)
    {
        var text = LocalizationManager.ToLocalizedString(LocalizationKey.Defaults);
        if (isInGame)
        {
            Draw.DrawLeftButtonOnMainWindowSmall(
                delegate { Profile.ProfileData.SetDafaults(); },
                null, text);
        }
        else
        {
            Draw.DrawLeftButtonOnMainWindow(
                delegate
                {
                    Profile.ProfileData.SetDafaults();
                },
                null, 
                text,
                true);
        }
    }

    /// <summary>
    /// Placement depends on the window: the in-game window uses its small-window constants and a
    /// width value of 59, the menu uses left 120 and 63. Each button passes its Dialog in an object
    /// array, which its delegate casts back and stores as currentDialog, and the last argument
    /// marks the button of the page currently shown.
    /// </summary>
    private static void DrawDialogsButtons(bool isInGame)
    {
        var top = isInGame ? Consts.MainWindowSmallRightButtonTopOffset : Consts.MainWindowRightButtonTopOffset;
        var left = isInGame ? Consts.MainWindowSmallLeft : 120;
        var smallWindowWidthButton = isInGame ? 59 : 63;
        var leftNotScaleFrom = isInGame ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom;
        var topNotScaleFrom = isInGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom;

        Draw.DrawRightLeftButtonOnAnyWindow(
            delegate(object[] objects)
            {
                var newDialog = (Dialog)objects[0];
                currentDialog = newDialog;
            },
            new object[] {Dialog.Common}, 
            LocalizationManager.ToLocalizedString(LocalizationKey.SettingsCommon),
            left, smallWindowWidthButton, leftNotScaleFrom, topNotScaleFrom,
            Consts.MainWindowRightLeftLeftButtonLeftOffset,
            top, 
            TextAnchor.UpperCenter,
            false,
            false,
            true,
            false,
            currentDialog == Dialog.Common);

        Draw.DrawRightLeftButtonOnAnyWindow(
            delegate (object[] objects)
            {
                var newDialog = (Dialog)objects[0];
                currentDialog = newDialog;
            },
            new object[] {Dialog.Control},
            LocalizationManager.ToLocalizedString(LocalizationKey.SettingsControl),
            left, smallWindowWidthButton, leftNotScaleFrom, topNotScaleFrom,
            Consts.MainWindowRightLeftCentralButtonLeftOffset,
            top, 
            TextAnchor.UpperCenter,
            false,
            true,
            true,
            false,
            currentDialog == Dialog.Control);

        Draw.DrawRightButtonOnAnyWindow(
            delegate (object[] objects)
            {
                var newDialog = (Dialog)objects[0];
                currentDialog = newDialog;
            },
            new object[] {Dialog.Graphics},
            LocalizationManager.ToLocalizedString(LocalizationKey.SettingsGraphics),
            left, smallWindowWidthButton, leftNotScaleFrom, topNotScaleFrom,
            Consts.MainWindowRightButtonLeftOffset,
            top, 
            TextAnchor.UpperCenter,
            true,
            false,
            currentDialog == Dialog.Graphics);
    }
}
