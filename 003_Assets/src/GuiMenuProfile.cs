/*
 * Runs the profile screen of the main menu as one static class driven by the host menu's Awake,
 * OnGui and Update calls. The private field dialog holds the current screen state: pilot
 * statistics, rewards, create pilot, rename pilot or sign-in. OnGui re-reads that state each frame
 * to decide what to draw. Button callbacks and purchase or login callbacks only change dialog, the
 * shared Profile data and the login fields; the next OnGui pass shows the result. Touch drags from
 * Update scroll the reward strip through scrollPosition, which OnGui then passes to
 * GUI.BeginScrollView.
 */
using System.Collections.Generic;
using Assets.Plugins.Analytics;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.Rewards;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Consts = Irrelevant.Assets.Scripts.GuiMenu.Consts;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

public static class GuiMenuProfile
{
    /// <summary>
    /// Serves two purposes: it is the pilot-name length limit given to both input boxes, and it is
    /// reused as a 10-unit layout offset in the Japanese branch of DrawStatisticParameter.
    /// </summary>
    private const int MaxNameLength = 10;
    private const int PaddingTop = 0;
    /// <summary>
    /// Left and Top are the origin of the pilot panel in layout units; every pilot-panel rect below
    /// is an offset from them.
    /// </summary>
    private static readonly int Left = 120;
    private static readonly int LeftNotScaleFrom = Consts.MainWindowLeftNotScaleFrom;
    private static readonly int Top = 63;
    private static readonly int TopNotScaleFrom = Consts.MainWindowTopNotScaleFrom;
    /// <summary>
    /// Current screen state read by every draw method; it starts as the enum's first value,
    /// ViewPilotStatistic, until Awake or a callback changes it.
    /// </summary>
    private static GuiMenuProfile.Dialog dialog;
    /// <summary>
    /// Replaced on each entry into the create or rename dialog, so it holds the box of whichever of
    /// those dialogs was opened last; CreateNewPilot and ChangePilotName read its Text.
    /// </summary>
    private static InputBox inputBox;
    /// <summary>
    /// Starting x of the first statistics line, recomputed after every draw so the line stays
    /// centred; the starting value of 10 is only used on the first frame.
    /// </summary>
    private static int pilotInfoLeftOffset = 10;
    /// <summary>
    /// These flags are set true at the first and last pilot by DrawArrows and are passed by
    /// reference to the shared arrow drawer.
    /// </summary>
    private static bool selectNextPilotClicked;
    private static bool selectPrevPilotClicked;

    /// <summary>
    /// Set false whenever the create or rename dialog opens; nothing in this class reads it.
    /// </summary>
    public static bool DontShowKeyboard { get; set; }

    /// <summary>
    /// Sign-in form contents, kept across frames and edited either by the text fields or by the
    /// mobile keyboard helper.
    /// </summary>
    private static string login = string.Empty;
    private static string password = string.Empty;
    /// <summary>
    /// When true, the sign-in box gets a loading screen drawn over it on each frame.
    /// </summary>
    private static bool isTryingToRestoreTransferProfile;
    /// <summary>
    /// Facebook user id used by the register and login handlers as an alternative to login and
    /// password; LoginByFacebookAccount fills it in.
    /// </summary>
    private static string fbUserId = string.Empty;
    /// <summary>
    /// The dialog that was open when the sign-in page was entered, so that leaving sign-in can
    /// reopen the rewards tab instead of statistics.
    /// </summary>
    private static GuiMenuProfile.Dialog dialogBeforeTransfer;
    /// <summary>
    /// Horizontal scroll offset of the reward strip under the statistics, shared between
    /// GUI.BeginScrollView in OnGui and the touch handling in Update.
    /// </summary>
    private static Vector2 scrollPosition;
    /// <summary>
    /// Screen rect of that strip from the latest statistics draw; touches outside it are ignored,
    /// and before the first draw it is the default empty Rect.
    /// </summary>
    private static Rect scroolContainerRect;
    /// <summary>
    /// Finger x and strip offset captured at TouchPhase.Began, the reference points for each later
    /// drag step.
    /// </summary>
    private static float scrollPositionTouchStart;
    private static float scrollPositionSliderStart;
    /// <summary>
    /// Shared with the rewards list drawer and advanced every frame in Update.
    /// </summary>
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    /// <summary>
    /// One-shot request from outside: the next OnGui switches to the sign-in dialog and clears it.
    /// </summary>
    public static bool GoToRegisterForm { get; set; }

    /// <summary>
    /// Opens the statistics view first; CheckNoPilots can then switch it to pilot creation. The
    /// helicopter is set up only if that switch did not happen.
    /// </summary>
    public static void Awake()
    {
        InitializeDialogForViewingPilot();
        CheckNoPilots();
        InitializeHelicopter();
    }

    /// <summary>
    /// Handles the Back button. It returns from sign-in, create or rename to the pilot view, and
    /// from the pilot view to the main menu. It does nothing while the game is freezing. It also
    /// does nothing when there is no pilot to return to, unless the current dialog is sign-in.
    /// </summary>
    public static void Back()
    {
        if (PlayerProfileHelper.IsGameFreezing)
        {
            return;
        }

        // The on-screen keyboard is dismissed first, whichever branch follows.
        if (inputBox != null)
        {
            inputBox.HideKeyboard();
        }

        if (dialog == GuiMenuProfile.Dialog.SignIn)
        {
            ActiveProfileInfoDialog();
        }
        else
        {
            // With no pilots the only valid screen is pilot creation, so Back is ignored.
            if (Profile.NoPilots)
            {
                return;
            }

            if (dialog == GuiMenuProfile.Dialog.CreatePilot ||
                dialog == GuiMenuProfile.Dialog.NameChanging)
            {
                ActiveProfileInfoDialog();
            }
            else
            {
                // The helicopter is set up again before moving to the main menu with no delay.
                Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Helicopter.InitializeHelicopter();
                Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Click.OnNextDialogClick(GameDialog.MainMenu, 0f);
            }
        }
    }

    /// <summary>
    /// Returns to the pilot view. It opens the statistics tab unless sign-in was entered from the
    /// rewards tab, in which case it reopens that tab.
    /// </summary>
    private static void ActiveProfileInfoDialog()
    {
        InitializeDialogForViewingPilot();

        if (dialogBeforeTransfer == GuiMenuProfile.Dialog.ViewRewards)
        {
            OnRewardCilck(null);
        }
    }

    /// <summary>
    /// Per-frame GUI entry. The order matters. It first checks for an empty pilot list, which can
    /// force the create dialog. Then it draws the header, the dialog body and the bottom buttons.
    /// Last it may force the sign-in dialog and draw the sign-in box on top, so that box covers
    /// everything drawn before it in the same frame.
    /// </summary>
    public static void OnGui()
    {
        CheckNoPilots();

        // In either branch the back button and title are skipped while the game is freezing.
        if (Profile.NoPilots && dialog == GuiMenuProfile.Dialog.CreatePilot ||
            dialog == GuiMenuProfile.Dialog.NameChanging)
        {
            if (!PlayerProfileHelper.IsGameFreezing)
            {
                DrawBackButton();
                DrawTitle();
            }
        }
        else
        {
            if (!PlayerProfileHelper.IsGameFreezing)
            {
                DrawBackButton();
                DrawTitle();
            }
        }

        DrawMainBox();

        DrawCreateButton();

        // The last-synchronised label is drawn only in standalone builds.
        if (Version.IsStandalone)
        {
            DrawLastStoredString();
        }

        // Freezing or a pending GoToRegisterForm request forces sign-in here, after the main box
        // has already been drawn for this frame with the earlier dialog.
        if (PlayerProfileHelper.IsGameFreezing || GoToRegisterForm)
        {
            if (GoToRegisterForm)
            {
                GoToRegisterForm = false;
            }

            dialog = GuiMenuProfile.Dialog.SignIn;
        }

        switch (dialog)
        {
            case GuiMenuProfile.Dialog.SignIn: // Register/Login Profile Form
                // The flag is copied once so both checks below see the same value even if a
                // callback changes the field while the box is drawn.
                var isTryingToRestoreProfile = isTryingToRestoreTransferProfile;
                if (!isTryingToRestoreProfile)
                {
                    ButtonHelper.NeedToDrawButton = true;
                }

                DrawSignInBox();

                // The loading screen goes on top of the sign-in box, and the button-drawing flag
                // is set true again after it.
                if (isTryingToRestoreProfile)
                {
                    GuiMenuCommon.Draw.DrawLoadingScreen(0.7f, 0.6f, null);
                    ButtonHelper.NeedToDrawButton = true;
                }

                break;
        }
    }

    /// <summary>
    /// Called every frame. The slider is advanced first, then the touch-drag scrolling of the
    /// reward strip is applied.
    /// </summary>
    public static void Update()
    {
        slider.Update();
        UpdateRewardsUnderStatisticsSlider();
    }

    /// <summary>
    /// Scrolls the reward strip by a one-finger horizontal drag that starts inside the strip. The
    /// offset becomes the starting offset plus how far the finger moved left. For example, with a
    /// start offset of 0, a touch starting at x 500 that reaches x 450 moves 50 units, which is
    /// past the 20-unit dead zone, so scrollPosition.x becomes 50. Moves of 20 units or less leave
    /// the offset unchanged. Two or more fingers are ignored entirely.
    /// </summary>
    private static void UpdateRewardsUnderStatisticsSlider()
    {
        var touchCount = Input.touchCount;
        if (touchCount == 1)
        {
            var touch = Input.GetTouch(0);
            if (RectHelper.IsTouchInRect(touch, scroolContainerRect))
            {
                if (touch.phase == TouchPhase.Began)
                {
                    scrollPositionTouchStart = touch.position.x;
                    scrollPositionSliderStart = scrollPosition.x;
                }
                if (touch.phase == TouchPhase.Moved)
                {
                    if (Mathf.Abs(scrollPositionTouchStart - touch.position.x) > 20)
                    {
                        scrollPosition.x = scrollPositionSliderStart + (scrollPositionTouchStart - touch.position.x);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Cancel handler for both the create and rename input boxes; either way it goes back to
    /// viewing statistics.
    /// </summary>
    private static void CancelCreateNewPilot(object[] objects)
    {
        InitializeDialogForViewingPilot();
    }

    /// <summary>
    /// Switches to pilot creation only when the profile has no pilots and the user is authorised;
    /// OnGui calls this every frame.
    /// </summary>
    private static void CheckNoPilots()
    {
        if (Profile.NoPilots && ProfileDataLocal.ProfileData.IsAuthorizedUser)
        {
            InitializeDialogForCreatingPilot();
        }
    }

    /// <summary>
    /// OK handler of the create box. On success it removes the menu helicopter. While the game is
    /// freezing it also trims the pilot list with StartNewGame. Then it moves on to the shop. If
    /// PilotHelper rejects the name, the dialog stays open.
    /// </summary>
    private static void CreateNewPilot(object[] objects)
    {
        if (PilotHelper.CreateNewPilot(inputBox.Text))
        {
            GuiMenuCommon.Helicopter.DestroyHelicopter();

            if (PlayerProfileHelper.IsGameFreezing)
            {
                StartNewGame();
            }

            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Shop, 0.0f);
        }
    }

    /// <summary>
    /// OK handler of the rename box. A successful rename uses up the right to rename and is saved
    /// at once. After that, OnChangeNameClick starts a purchase for the next rename instead of
    /// opening the box.
    /// </summary>
    private static void ChangePilotName(object[] objects)
    {
        if (PilotHelper.ChangePilotName(inputBox.Text))
        {
            Profile.Pilot.CanChangeName = false;
            Profile.SynchronizeWithPlayerPrefsImmediately();
            InitializeDialogForViewingPilot();
        }
    }

    /// <summary>
    /// Confirmed deletion of the selected pilot. If pilots remain, the first one becomes selected
    /// and the profile is saved. If none remain, the screen falls into pilot creation with no
    /// helicopter.
    /// </summary>
    private static void DeleteCurrentPilot(object[] objects)
    {
        Profile.Pilots.Remove(Profile.Pilot);

        if (!Profile.NoPilots)
        {
            // Index 0 is chosen regardless of where the deleted pilot was in the list.
            Profile.Pilot = Profile.Pilots[0];
            Profile.Pilot.IsSelected = true;
        }

        Profile.SynchronizeWithPlayerPrefs(true);

        if (Profile.NoPilots)
        {
            GuiMenuCommon.Helicopter.DestroyHelicopter();
            InitializeDialogForCreatingPilot();
        }
        else
        {
            GuiMenuCommon.Helicopter.InitializeHelicopter();
        }
    }

    /// <summary>
    /// The arrows appear only with two or more pilots. The flags passed by reference are true at
    /// the ends of the list. For example, with 3 pilots and the first selected, the previous flag
    /// is true and the next flag is false.
    /// </summary>
    private static void DrawArrows()
    {
        if (Profile.PilotsCount > 1)
        {
            selectPrevPilotClicked = Profile.IndexOfPilot == 0;
            selectNextPilotClicked = Profile.IndexOfPilot == Profile.PilotsCount - 1;

            GuiMenuCommon.Draw.DrawArrows(new Delegates.DelegateWithManyParameters(SelectPreviousPilot), null,
                new Delegates.DelegateWithManyParameters(SelectNextPilot), null,
                false,
                ref selectPrevPilotClicked, ref selectNextPilotClicked,
                30, 860, 280, -1);
        }
    }

    private static void DrawBackButton()
    {
        var label = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        var onClick = new Delegates.DelegateWithoutParameters(Back);
        // The back button is active when pilots exist or while sign-in is open, so a user without
        // pilots can still leave the sign-in page.
        GuiMenuCommon.Draw.DrawMainTopButton(label, onClick, !Profile.NoPilots || dialog == GuiMenuProfile.Dialog.SignIn);
    }

    private static void DrawBox()
    {
        GuiMenuCommon.Draw.DrawMainWindow();
    }

    /// <summary>
    /// Draws the Delete and Change-name buttons on the right of the pilot window. Both open further
    /// steps instead of acting at once: a confirmation alert, or the rename dialog or purchase.
    /// </summary>
    private static void DrawButtons()
    {
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(new Delegates.DelegateWithManyParameters(OnDeleteClick), null,
            Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(LocalizationKey.Delete),
            true, false, false, false);
        GuiMenuCommon.Draw.DrawRightLeftButtonOnMainWindow(new Delegates.DelegateWithManyParameters(OnChangeNameClick), null,
            Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(LocalizationKey.ChangingName),
            false, false, false, true);
    }

    /// <summary>
    /// The create and sign-in buttons appear only in the two viewing tabs, ViewPilotStatistic and
    /// ViewRewards; every other dialog returns early.
    /// </summary>
    private static void DrawCreateButton()
    {
        if (dialog == GuiMenuProfile.Dialog.CreatePilot ||
            dialog == GuiMenuProfile.Dialog.DeletePilot ||
            dialog == GuiMenuProfile.Dialog.Transfer ||
            dialog == GuiMenuProfile.Dialog.NameChanging ||
            dialog == GuiMenuProfile.Dialog.SignIn)
        {
            return;
        }

        DrawSignInAndCreateNewPilotButtons();
    }

    /// <summary>
    /// Sets the font to 30 pt for both buttons. The left button is Sign In for guests and Sign Out
    /// for others. It is left out in China builds and is clickable only while the network is
    /// available. The right button creates a pilot and is always enabled.
    /// </summary>
    private static void DrawSignInAndCreateNewPilotButtons()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        
        // Draw SignIn button
        if (!Version.IsChinaBuild)
        {
            if (ProfileDataLocal.ProfileData.IsGuest)
            {
                DrawLongSignInButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.SignIn).ToUpper(), new Delegates.DelegateWithManyParameters(OnSignInClick), null, NetworkManager.IsInternetAvailable);
            }
            else
            {
                DrawLongSignInButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.SignOut).ToUpper(), new Delegates.DelegateWithManyParameters(OnSignOutClick), null, NetworkManager.IsInternetAvailable);
            }
        }

        // Draw Create button
        DrawLongSignInButton(false, LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot).ToUpper(), new Delegates.DelegateWithManyParameters(OnCreateClick), null, true);
    }

    /// <summary>
    /// Both the create and rename bodies are just the current input box; which one is shown depends
    /// on which initialiser last replaced inputBox.
    /// </summary>
    private static void DrawCreateNewPilot()
    {
        inputBox.OnGui();
    }

    private static void DrawChangingNamePilot()
    {
        inputBox.OnGui();
    }

    /// <summary>
    /// Shows the last synchronisation time at the bottom left, and nothing when that time is empty.
    /// </summary>
    private static void DrawLastStoredString()
    {
        if (string.IsNullOrEmpty(Profile.ProfileData.ProfileLastTimeSynchronized))
        {
            return;
        }

        FontHelper.SetFontSize(FontSize.Pt24);

        // The label is placed 10 units lower (615 instead of 605) when the vertical multiplier
        // does not exceed the size multiplier.
        var top = DeviceMultipliers.VerticalMultiplier <= DeviceMultipliers.SizeMultiplier ? 615 : 605;
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 5, top, 500, 100, 0, 640);
        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.DarkGreyColor;

        var label = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.LastStoredAt),
            Profile.ProfileData.ProfileLastTimeSynchronized);

        LabelHelper.GuiLabel(rect, label, style);
    }

    /// <summary>
    /// Picks the body for the current dialog. Transfer, rewards and statistics all share the pilot
    /// panel. DeletePilot and SignIn draw no body here; SignIn is drawn later in OnGui.
    /// </summary>
    private static void DrawMainBox()
    {
        switch (dialog)
        {
            case GuiMenuProfile.Dialog.CreatePilot:
                DrawCreateNewPilot();
                break;
            case GuiMenuProfile.Dialog.DeletePilot:
                break;
            case GuiMenuProfile.Dialog.NameChanging:
                DrawChangingNamePilot();
                break;
            case GuiMenuProfile.Dialog.Transfer:
            case GuiMenuProfile.Dialog.ViewRewards:
            case GuiMenuProfile.Dialog.ViewPilotStatistic:
                DrawPilot();
                break;
        }
    }

    /// <summary>
    /// Placeholder shown in the rewards area, at the same Left + 30, Top + 235 origin as the
    /// rewards list, when the pilot has earned nothing yet.
    /// </summary>
    private static void DrawNoRewards()
    {
        FontHelper.SetFontSize(FontSize.Pt30);

        var style = StyleHelper.LabelStyle;
        style.normal.textColor = ColorHelper.LightBlueColor;
        style.alignment = TextAnchor.MiddleCenter;

        var label = LocalizationManager.ToLocalizedString(LocalizationKey.NoRewardsYet);
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Left + 30, Top + 235, 650, 200, LeftNotScaleFrom,
            TopNotScaleFrom);
        LabelHelper.GuiLabel(rect, label, style);
    }

    /// <summary>
    /// Draws one name/value pair of the top statistics line at the running x offset. It then
    /// advances the offset by the width the drawer returns plus a 25-unit gap, so consecutive calls
    /// sit side by side.
    /// </summary>
    private static void DrawParameterOnTheFirstLine(string parameterName, string parameterValue, ref int currentLeftOffset)
    {
        var labelTop = 75;
        var labelOffsetBetweenParameters = 25;
        var titleMaxNameLength = GuiMenuProfile.MaxNameLength;
        currentLeftOffset += GuiMenuCommon.Draw.DrawStatisticsParameter(Left + currentLeftOffset, Top + labelTop, parameterName, parameterValue, LeftNotScaleFrom, TopNotScaleFrom, true, false, 700, titleMaxNameLength, null, 10);
        currentLeftOffset += labelOffsetBetweenParameters;
    }

    /// <summary>
    /// Lays out frags, deaths and flight time on one line, then centres the line for the next frame
    /// inside a 715-unit wide area. Deaths here include crashes.
    /// </summary>
    private static void DrawParametersOnTheFirstLine()
    {
        var currentLeftOffset = pilotInfoLeftOffset;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Frags);
        var parameterValue = Profile.Pilot.Frags.ToString();
        DrawParameterOnTheFirstLine(parameterName, parameterValue, ref currentLeftOffset);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Deaths);
        parameterValue = (Profile.Pilot.Deaths + Profile.Pilot.Crashes).ToString();
        DrawParameterOnTheFirstLine(parameterName, parameterValue, ref currentLeftOffset);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Flown);
        parameterValue = MoneyHelper.GetFormattedTimeHourMinutesString(Profile.Pilot.FlightSeconds, false, false, false);
        DrawParameterOnTheFirstLine(parameterName, parameterValue, ref currentLeftOffset);

        // centering the line
        pilotInfoLeftOffset = (715 - (currentLeftOffset - pilotInfoLeftOffset)) / 2;
    }

    private static void DrawParametersOnTheSecondLine()
    {
        var labelTop = 125;
        GuiMenuCommon.Draw.DrawExperienceLine(Left + 5, Top + labelTop, LeftNotScaleFrom, TopNotScaleFrom);
    }

    /// <summary>
    /// Draws the whole pilot panel: window, arrows, info, tabs, tab content and right-hand buttons.
    /// With no pilots nothing is drawn, because every part below reads Profile.Pilot.
    /// </summary>
    private static void DrawPilot()
    {
        if (Profile.NoPilots)
        {
            return;
        }

        DrawBox();

        DrawArrows();

        DrawPilotInfo();

        DrawStatisticAwardsButtons();

        DrawPilotContent();

        DrawButtons();
    }

    /// <summary>
    /// The default branch shows rewards for ViewRewards and also for Transfer; the statistics tab
    /// adds the reward strip below the numbers.
    /// </summary>
    private static void DrawPilotContent()
    {
        switch (dialog)
        {
            default:
                DrawRewards();
                break;
            case GuiMenuProfile.Dialog.ViewPilotStatistic:
                DrawStatistic();
                DrawRewardsUnderStatistics();
                break;
        }
    }

    private static void DrawPilotInfo()
    {
        DrawRankAndName();
        DrawParametersOnTheFirstLine();
        DrawParametersOnTheSecondLine();
    }

    /// <summary>
    /// A VIP pilot's name is shown with a "(VIP) " prefix, and the VIP flag is also passed to the
    /// name drawer.
    /// </summary>
    private static void DrawRankAndName()
    {
        var pilotRank = Profile.Pilot.Rank;
        var pilotName = Profile.Pilot.HasVipStatus ? "(VIP) " + Profile.Pilot.Name : Profile.Pilot.Name;

        GuiMenuCommon.Draw.DrawProfileInfoTexture(LeftNotScaleFrom, TopNotScaleFrom, Left - 1, Top + 8);
        GuiMenuCommon.Draw.DrawProfileRankTexture(pilotRank, LeftNotScaleFrom, TopNotScaleFrom, Left, Top, 1);
        GuiMenuCommon.Draw.DrawProfileRankLabel(pilotRank, LeftNotScaleFrom, TopNotScaleFrom, Left, Top, 1);
        GuiMenuCommon.Draw.DrawProfilePilotName(pilotName, LeftNotScaleFrom, TopNotScaleFrom, Left, Top, 1, Profile.Pilot.HasVipStatus);
    }

    /// <summary>
    /// With one or more rewards the shared slider drives the list; with none a placeholder label is
    /// shown instead.
    /// </summary>
    private static void DrawRewards()
    {
        var allGottenRewardsForCurrentPilot = RewardHelper.AllGottenRewardsForCurrentPilot;
        if (allGottenRewardsForCurrentPilot.Count > 0)
        {
            GuiMenuCommon.Draw.DrawListOfRewards(allGottenRewardsForCurrentPilot, slider, Left + 30, Top + 235,
                LeftNotScaleFrom, TopNotScaleFrom, false, 2);
        }
        else
        {
            DrawNoRewards();
        }
    }

    /// <summary>
    /// Draws every reward of the current pilot as a horizontally scrollable strip of icons 90 units
    /// apart; each icon opens the rewards tab. The visible area is always 7 slots (630 units) wide.
    /// Its x position centres only the first min(count, 7) slots.
    /// </summary>
    private static void DrawRewardsUnderStatistics()
    {
        var allGottenRewardsForCurrentPilot = RewardHelper.AllGottenRewardsForCurrentPilot;
        if (allGottenRewardsForCurrentPilot.Count > 0)
        {
            var maxRewardsCount = 7;
            int length = allGottenRewardsForCurrentPilot.Count;
            if (length > maxRewardsCount)
            {
                length = maxRewardsCount;
            }

            var spaceBetweenRewards = 90;
            // For example, with 3 rewards the strip starts at Left + (715 − 270) / 2 = Left + 222
            // in integer division. With 7 or more rewards it starts at Left + 42. The rect is also
            // stored for the touch handler in Update.
            scroolContainerRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Left + (715 - length * spaceBetweenRewards) / 2, Top + 400, spaceBetweenRewards * 7, 120, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
            // The content is 90 units per reward, so scrolling is possible only with more than 7
            // rewards.
            Rect scrollingWidth = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, spaceBetweenRewards * allGottenRewardsForCurrentPilot.Count, 120);

            // The returned offset is written back into the field, which also carries the offset
            // set by touch drags from Update.
            scrollPosition = GUI.BeginScrollView(scroolContainerRect, scrollPosition, scrollingWidth);
            for (int i = 0; i < allGottenRewardsForCurrentPilot.Count; ++i)
            {
                RewardBase reward = allGottenRewardsForCurrentPilot[i];
                Texture texture = reward.Texture;
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i * spaceBetweenRewards, 0, texture.width, texture.height);
                GUI.DrawTexture(rect, texture);
                ButtonHelper.Button(rect, new Delegates.DelegateWithManyParameters(GuiMenuProfile.OnRewardCilck));
            }
            GUI.EndScrollView();
        }
    }

    private static void DrawStatistic()
    {
        DrawStatisticFirstColumn();
        DrawStatisticSecondColumn();
        DrawStatisticThirdColumn();
    }

    /// <summary>
    /// Draws the Statistics and Rewards tab buttons at the same base position; the second is
    /// shifted by 160 units. The active tab is drawn with isMarked false and invertEnabledColor
    /// true, and the other tab with the opposite values.
    /// </summary>
    private static void DrawStatisticAwardsButtons()
    {
        var offsetLeft = 293;
        var offsetBetweenButtons = 160;
        var offsetTop = 240;

        // Statistics
        var label = LocalizationManager.ToLocalizedString(LocalizationKey.Statistics);
        // The active tab's button gets isMarked false and invertEnabledColor true; the other tab
        // gets the reverse.
        var isMarked = dialog != GuiMenuProfile.Dialog.ViewPilotStatistic;
        var invertEnabledColor = dialog == GuiMenuProfile.Dialog.ViewPilotStatistic;
        GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(new Delegates.DelegateWithManyParameters(GuiMenuProfile.OnStatisticCilck), null, label, offsetLeft, offsetTop, LeftNotScaleFrom, TopNotScaleFrom, 0, 0, false, TextAnchor.UpperCenter, false, false, true, false, isMarked, invertEnabledColor);

        // Awards
        label = LocalizationManager.ToLocalizedString(LocalizationKey.Rewards); 
        isMarked = dialog != GuiMenuProfile.Dialog.ViewRewards;
        invertEnabledColor = dialog == GuiMenuProfile.Dialog.ViewRewards;
        GuiMenuCommon.Draw.DrawRightButtonsOnAnyWindow(new Delegates.DelegateWithManyParameters(GuiMenuProfile.OnRewardCilck), null, label, offsetLeft, offsetTop, LeftNotScaleFrom, TopNotScaleFrom, offsetBetweenButtons, 0, true, TextAnchor.UpperCenter, false, false, true, false, isMarked, invertEnabledColor);
    }

    /// <summary>
    /// Left column, four rows: frags against players, frags against bots, deaths and crashes.
    /// Unlike the top line, deaths and crashes are shown separately here.
    /// </summary>
    private static void DrawStatisticFirstColumn()
    {
        int index = 0;
        int columnNumber = 0;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.FragsAtMultiplayer);
        var parameterValue = Profile.Pilot.FragsOnPlayers.ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.FragsAtSingleplayer);
        parameterValue = Profile.Pilot.FragsOnBots.ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Deaths);
        parameterValue = Profile.Pilot.Deaths.ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Crashes);
        parameterValue = Profile.Pilot.Crashes.ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);
    }

    /// <summary>
    /// Draws one statistics row and advances the caller's row index. Column c starts at Left + 30 +
    /// c × 220, and row r at Top + 245 + r × 30. For example, column 1 row 2 lands at 370, 368. The
    /// name is left-aligned and the value right-aligned in the same rect, so the rect's width
    /// decides how far apart they are.
    /// </summary>
    private static void DrawStatisticParameter(ref int index, string parameterName, string parameterValue, int columnNumber)
    {
        // The third column's rect is wider (235 instead of 200).
        var titleWidth = columnNumber == 2 ? 235 : 200;
        var offsetBetweenColumns = 220;
        int label_top_offset = 30;
        var labelLeftOffset = Left + 30 + columnNumber * offsetBetweenColumns;
        var labelTopOffset = Top + 245 + index * label_top_offset;

        // Korean layout widens column 0 by 55 units and narrows column 1 by 45 units while moving
        // it 45 units right.
        if (Profile.ProfileData.Language == Language.Korean)
        {
            if (columnNumber == 0)
            {
                titleWidth += 55;
            }

            if (columnNumber == 1)
            {
                titleWidth -= 45;
                labelLeftOffset += 45;
            }
        }
        
        // Japanese layout widens column 0 by 20 units, moves column 1 right by 10 units, and moves
        // column 2 right by 10 units while narrowing it by 10.
        if (Profile.ProfileData.Language == Language.Japanese)
        {
            if (columnNumber == 0)
            {
                titleWidth += 20;
            }

            if (columnNumber == 1)
            {
                labelLeftOffset += MaxNameLength;
            }

            if (columnNumber == 2)
            {
                titleWidth -= MaxNameLength;
                labelLeftOffset += MaxNameLength;
            }
        }

        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.LightBlueColor;
        labelStyle.alignment = TextAnchor.UpperLeft;
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelLeftOffset, labelTopOffset, titleWidth, 100, LeftNotScaleFrom, TopNotScaleFrom);
        LabelHelper.GuiLabel(rect, parameterName, labelStyle);

        // The same style object is recoloured and realigned between the two labels, so the value
        // is drawn orange and right-aligned.
        labelStyle.normal.textColor = ColorHelper.OrangeColor;
        labelStyle.alignment = TextAnchor.UpperRight;
        LabelHelper.GuiLabel(rect, parameterValue, labelStyle);
        ++index;
    }

    /// <summary>
    /// Middle column: each row sums the death-match, team and victim modes. Wins use the counters
    /// that exclude bot-only matches.
    /// </summary>
    private static void DrawStatisticSecondColumn()
    {
        int index = 0;
        int columnNumber = 1;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesWon);
        var parameterValue = (Profile.Pilot.DeathMatchWonNotOnlyBot + Profile.Pilot.TeamWonNotOnlyBot + Profile.Pilot.VictimWonNotOnlyBot).ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesLost);
        parameterValue = (Profile.Pilot.DeathMatchLost + Profile.Pilot.TeamLost + Profile.Pilot.VictimLost).ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesJoined);
        parameterValue =
            (Profile.Pilot.DeathMatchJoined + Profile.Pilot.TeamJoined + Profile.Pilot.VictimJoined)
            .ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GamesLeft);
        parameterValue =
            (Profile.Pilot.DeathMatchLeft + Profile.Pilot.TeamLeft + Profile.Pilot.VictimLeft).ToString();
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);
    }

    /// <summary>
    /// Right column: hit percentages to two decimals, or "-" when nothing was fired, which also
    /// avoids dividing by zero. For example, 37 hits from 120 shots gives 100 × 37 / 120 = 30.83%.
    /// </summary>
    private static void DrawStatisticThirdColumn()
    {
        int index = 0;
        int columnNumber = 2;

        var parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.BulletAccuracy);
        var parameterValue = Profile.Pilot.BulletShotCount == 0
            ? "-"
            : (100f * Profile.Pilot.BulletHitCount / Profile.Pilot.BulletShotCount).ToString("0.00") + "%";
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.MissileAccuracy);
        parameterValue = Profile.Pilot.RocketShotCount == 0
            ? "-"
            : (100f * Profile.Pilot.RocketHitCount / Profile.Pilot.RocketShotCount).ToString("0.00") + "%";
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);

        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.GuidedAccuracy); 
        parameterValue = Profile.Pilot.AutoRocketShotCount == 0
            ? "-"
            : (100f * Profile.Pilot.AutoRocketHitCount / Profile.Pilot.AutoRocketShotCount).ToString("0.00") + "%";
        DrawStatisticParameter(ref index, parameterName, parameterValue, columnNumber);
    }

    #region Overnight Functions With No Children

    /// <summary>
    /// Both sign-in and sign-out start from the profile's bottom buttons. Sign-out only asks for
    /// confirmation; the actual sign-out runs in PlayerProfileHelper if the alert is accepted.
    /// </summary>
    private static void OnSignInClick(object[] objects)
    {
        InitializeSignInPage();
    }

    private static void OnSignOutClick(object[] objects)
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToLogOut),
            string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.WouldYouLikeToLogOut)),
            true, new Delegates.DelegateWithManyParameters(PlayerProfileHelper.SignOutProfile));
    }

    /// <summary>
    /// Saves the current dialog and opens sign-in. If the network is down and the game is not
    /// freezing, it backs out at once. Back sees SignIn, reopens the saved tab and shows a 7-second
    /// notice.
    /// </summary>
    private static void InitializeSignInPage()
    {
        dialogBeforeTransfer = dialog;
        dialog = GuiMenuProfile.Dialog.SignIn;

        if (!NetworkManager.IsInternetAvailable && !PlayerProfileHelper.IsGameFreezing)
        {
            GuiMenuProfile.Back();
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouNeedToBeConnectedToInternet), true, 7f);
        }
    }

    /// <summary>
    /// Draws the sign-in page. With no pilots it adds the border and navigation lines, because the
    /// pilot panel that would otherwise frame the page is missing. Then it draws a centred
    /// background, the caption, the Facebook button (except in China builds), the email and
    /// password fields, the bottom tab buttons and the log-in button.
    /// </summary>
    private static void DrawSignInBox()
    {
        if (Profile.NoPilots)
        {
            GuiMenuCommon.Draw.DrawBorderLine(true);
            GuiMenuCommon.Draw.DrawNavigationLine();
        }

        // Background
        var shopLoginTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLoginForm"];
        // Centred on the point (480, 320); for example, a 600 × 400 texture starts at 180, 120.
        var shopLoginPosition = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 480 - shopLoginTexture.width / 2, 320 - shopLoginTexture.height / 2, shopLoginTexture.width, shopLoginTexture.height, 480, 320);
        GUI.DrawTexture(shopLoginPosition, shopLoginTexture);

        DrawSignInCaption();

        if (!Version.IsChinaBuild)
        {
            DrawFacebookSignInButton();
        }

        DrawChaosSignInPart();

        DrawBottomButtons();

        DrawForgotPasswordButton();
    }

    /// <summary>
    /// Non-guests get three buttons: forgot password, play as guest, and register or save shifted
    /// 265 units further right. Guests get only the first and last, with no extra shift. The last
    /// button reads "Save profile" when a user id exists and the game is not freezing, and
    /// "Register" otherwise.
    /// </summary>
    private static void DrawBottomButtons()
    {
        if (!ProfileDataLocal.ProfileData.IsGuest)
        {
            GuiMenuProfile.DrawLongPartTabButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.ForgotPassword), new Delegates.DelegateWithManyParameters(OnForgotPasswordClick), new object[0], true);
            GuiMenuProfile.DrawLongMiddleTabButton(LocalizationManager.ToLocalizedString(LocalizationKey.AsGuest), new Delegates.DelegateWithoutParameters(OnCreateGuestClick), true);
            GuiMenuProfile.DrawLongPartTabButton(false, Profile.UserId > 0 && !PlayerProfileHelper.IsGameFreezing ? LocalizationManager.ToLocalizedString(LocalizationKey.SaveProfile) : LocalizationManager.ToLocalizedString(LocalizationKey.Register), new Delegates.DelegateWithManyParameters(OnRegisterProfileClick), new object[0], true, 265);
        }
        else
        {
            GuiMenuProfile.DrawLongPartTabButton(true, LocalizationManager.ToLocalizedString(LocalizationKey.ForgotPassword), new Delegates.DelegateWithManyParameters(OnForgotPasswordClick), new object[0], true, 0);
            GuiMenuProfile.DrawLongPartTabButton(false, Profile.UserId > 0 && !PlayerProfileHelper.IsGameFreezing ? LocalizationManager.ToLocalizedString(LocalizationKey.SaveProfile) : LocalizationManager.ToLocalizedString(LocalizationKey.Register), new Delegates.DelegateWithManyParameters(OnRegisterProfileClick), new object[0], true, 0);
        }
    }

    /// <summary>
    /// Despite its name, this draws the Log In button under the fields, wired to OnLoginClick with
    /// an empty argument array.
    /// </summary>
    private static void DrawForgotPasswordButton()
    {
        Texture forgotPasswordButtonTexture;
        Rect forgotPasswordButtonRect;
        GUIStyle forgotPasswordButtonGuiStyle;

        forgotPasswordButtonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogInButton"];
        forgotPasswordButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 204, 386, forgotPasswordButtonTexture.width + 100, forgotPasswordButtonTexture.height - 10, 480, 320);

        forgotPasswordButtonGuiStyle = StyleHelper.LabelStyle;
        forgotPasswordButtonGuiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        forgotPasswordButtonGuiStyle.alignment = TextAnchor.MiddleCenter;

        GUI.DrawTexture(forgotPasswordButtonRect, forgotPasswordButtonTexture);

        LabelHelper.GuiLabel(forgotPasswordButtonRect, LocalizationManager.ToLocalizedString(LocalizationKey.LogIn), forgotPasswordButtonGuiStyle);

        ButtonHelper.Button(forgotPasswordButtonRect, new Delegates.DelegateWithManyParameters(OnLoginClick), new object[0]);
    }

    /// <summary>
    /// Opens the account-recovery web page, with the current language's short code added to the end
    /// of the address.
    /// </summary>
    private static void OnForgotPasswordClick(System.Object obj)
    {
        string currentLanguageShortCode = LanguageHelper.GetCurrentLanguageShortCode();
        NetworkManager.OpenUrl("http://auth.example/user/email/chaos/" + currentLanguageShortCode);
    }

    /// <summary>
    /// The form is cleared only when guest registration reports success.
    /// </summary>
    private static void OnCreateGuestClick()
    {
        if (PlayerProfileHelper.RegisterGuest())
        {
            GuiMenuProfile.CleareRegisterForm();
        }
    }

    #endregion

    #region Default Overnight Functions (from SignIn Page)

    /// <summary>
    /// Draws the upper-cased Log In caption at the top of the sign-in form.
    /// </summary>
    private static void DrawSignInCaption()
    {
        var captionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 212, 600, 35, 480, 320);

        // Caption
        FontHelper.SetFontSize(FontSize.Pt30);
        var captionGuiStyle = StyleHelper.LabelStyle;
        captionGuiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        captionGuiStyle.alignment = TextAnchor.MiddleCenter;

        LabelHelper.GuiLabel(captionRect, LocalizationManager.ToLocalizedString(LocalizationKey.LogIn).ToUpper(), captionGuiStyle);
    }

    /// <summary>
    /// The Facebook texture is drawn at 632 − width / 2, while the label and clickable rect start
    /// 15 units further right, at 647 − width / 2. At the end the font goes back to 30 pt for the
    /// draws that follow.
    /// </summary>
    private static void DrawFacebookSignInButton()
    {
        Texture facebookSignInButtonTexture;
        Rect facebookSignInButtonRect;
        GUIStyle facebookSignInButtonGuiStyle;

        // Facebook SignIn Button
        facebookSignInButtonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFaceBookLogin"];
        facebookSignInButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 632 - facebookSignInButtonTexture.width / 2,
          268, facebookSignInButtonTexture.width + 6, facebookSignInButtonTexture.height, 480, 320);
        GUI.DrawTexture(facebookSignInButtonRect, facebookSignInButtonTexture);

        // FB label
        facebookSignInButtonGuiStyle = StyleHelper.LabelStyle;
        facebookSignInButtonGuiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        facebookSignInButtonGuiStyle.alignment = TextAnchor.MiddleCenter;
        facebookSignInButtonGuiStyle.fontStyle = FontStyle.Bold;
        FontHelper.SetFontSize(FontSize.Pt24);

        facebookSignInButtonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 647 - facebookSignInButtonTexture.width / 2,
          268, facebookSignInButtonTexture.width + 6, facebookSignInButtonTexture.height, 480, 320);

        LabelHelper.GuiLabel(facebookSignInButtonRect, LocalizationManager.ToLocalizedString(LocalizationKey.LoginWithFacebook),
          facebookSignInButtonGuiStyle);

        ButtonHelper.Button(facebookSignInButtonRect, new Delegates.DelegateWithoutParameters(OnFacebookLoginRegisterClick));
        FontHelper.SetFontSize(FontSize.Pt30);
    }

    private static void DrawChaosSignInPart()
    {
        DrawSignByEmail();
    }

    /// <summary>
    /// Field backgrounds come first so that the text drawn by DrawTextIntoLoginBox appears on top
    /// of them.
    /// </summary>
    private static void DrawSignByEmail()
    {
        DrawLoginInputs(); // Draw Texture Background
        DrawTextIntoLoginBox(); // Drawing user email & pass into textfield
    }

    /// <summary>
    /// Draws the two field backgrounds. On mobile it also turns each field into a button that opens
    /// the system keyboard for the "login" or "password" key. The limits are 49 and 20 characters,
    /// the same as the desktop fields.
    /// </summary>
    private static void DrawLoginInputs()
    {
        var loginInputTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTransferTextbox"];
        var emailFieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 267, 293, 46, 480, 320);
        GUI.DrawTexture(emailFieldRect, loginInputTexture);

        var passwordFieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 180, 327, 293, 46, 480, 320);
        GUI.DrawTexture(passwordFieldRect, loginInputTexture);

        if (Version.IsMobileOs)
        {
            // Login field space
            ButtonHelper.Button(emailFieldRect,
              new Delegates.DelegateWithManyParameters(OnClickLogin), new object[] { "login" });

            // When the keyboard helper returns true, the login is checked as an email and a notice
            // is shown if it fails; the value is still kept.
            if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref login, LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin), 49, false, "login"))
            {
                if (!StringHelper.IsValidMail(login))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterCorrectEmail));
                }
            }

            // Password field space
            ButtonHelper.Button(passwordFieldRect,
              new Delegates.DelegateWithManyParameters(OnClickPassword), new object[] { "password" });

            if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref password, LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword), 20, false, "password"))
            {
                if (!StringHelper.IsValidPassword(password))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterCorrectEmail));
                }
            }
        }
    }

    /// <summary>
    /// On mobile (except Metro) both fields are plain labels that show a grey placeholder or the
    /// current value, with the password masked. Elsewhere they are real text and password fields,
    /// with the placeholder drawn underneath while empty. Escape clears both fields. Return, or the
    /// other key code checked here, only validates and shows a notice; it does not log in.
    /// </summary>
    private static void DrawTextIntoLoginBox()
    {
        FontHelper.SetFontSize(FontSize.Pt30);
        var loginOrPasswordGuiStyle = StyleHelper.LabelStyle;
        loginOrPasswordGuiStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        loginOrPasswordGuiStyle.alignment = TextAnchor.MiddleLeft;

        var emailFieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 187, 266, 293, 46, 480, 320);
        var passwordFieldRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 187, 326, 293, 46, 480, 320);

        if (Version.IsMobileOs && !Version.IsMetro)
        {
            if (string.IsNullOrEmpty(login))
            {
                loginOrPasswordGuiStyle.normal.textColor = ColorHelper.GreyColor;
                LabelHelper.GuiLabel(emailFieldRect, LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin), loginOrPasswordGuiStyle);
            }

            else
            {
                LabelHelper.GuiLabel(emailFieldRect, login, loginOrPasswordGuiStyle);
            }

            if (string.IsNullOrEmpty(password))
            {
                loginOrPasswordGuiStyle.normal.textColor = ColorHelper.GreyColor;
                LabelHelper.GuiLabel(passwordFieldRect, LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword), loginOrPasswordGuiStyle);
            }
            else
            {
                // One asterisk per character after trimming spaces at both ends; for example, "
                // ab " shows as "**".
                var passwordChars = password.TrimEnd(' ').TrimStart(' ').ToCharArray();
                for (int i = 0; i < passwordChars.Length; ++i)
                {
                    passwordChars[i] = '*';
                }

                var hiddenPassword = new string(passwordChars);
                LabelHelper.GuiLabel(passwordFieldRect, hiddenPassword, loginOrPasswordGuiStyle);
            }
        }
        else
        {
            if (string.IsNullOrEmpty(login))
            {
                loginOrPasswordGuiStyle.normal.textColor = ColorHelper.GreyColor;
                LabelHelper.GuiLabel(emailFieldRect, LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin), loginOrPasswordGuiStyle);
            }

            // The control names match the keys used on mobile and let other code refer to these
            // fields.
            GUI.SetNextControlName("login");
            login = StringHelper.ProcessEmailString(GUI.TextField(emailFieldRect, login, 49, loginOrPasswordGuiStyle), true);

            if (string.IsNullOrEmpty(password))
            {
                loginOrPasswordGuiStyle.normal.textColor = ColorHelper.GreyColor;
                LabelHelper.GuiLabel(passwordFieldRect,
                  LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword),
                  loginOrPasswordGuiStyle);
            }

            GUI.SetNextControlName("password");
            password = StringHelper.ProcessString(GUI.PasswordField(passwordFieldRect, password, '*', 20, loginOrPasswordGuiStyle), true);

            if (Event.current.keyCode == KeyCode.Escape)
            {
                login = password = string.Empty;
            }
            else if (Event.current.keyCode == KeyCode.Return || (int)Event.current.keyCode == 271)
            {
                if (!StringHelper.IsValidMail(login))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterCorrectEmail));
                }
                else if (string.IsNullOrEmpty(password))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.PasswordIsEmpty));
                }
            }
        }
    }

    /// <summary>
    /// Registers with login and password, or with a Facebook id alone. It needs the network, or it
    /// shows a 5-second notice. On success the password and Facebook id are cleared but the login
    /// is kept. If nothing usable was entered, the notice names the first missing field.
    /// </summary>
    private static void OnRegisterProfileClick(System.Object obj)
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password) ||
              !string.IsNullOrEmpty(fbUserId))
            {
                if (PlayerProfileHelper.RegisterProfile(login, password, fbUserId))
                {
                    password = string.Empty;
                    fbUserId = string.Empty;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(login))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin));
                }
                else if (string.IsNullOrEmpty(password))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword));
                }
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Empties all three sign-in values; used after a successful guest sign-up and a successful
    /// Facebook login.
    /// </summary>
    public static void CleareRegisterForm()
    {
        login = string.Empty;
        password = string.Empty;
        fbUserId = string.Empty;
    }

    /// <summary>
    /// Logs in with email and password when both are filled, otherwise with the stored Facebook id.
    /// In the Facebook case obj carries the access token as a string, as passed by
    /// LoginByFacebookAccount. An email login that succeeds clears the password and Facebook id. A
    /// Facebook login that succeeds clears all three fields.
    /// </summary>
    private static void OnLoginClick(System.Object obj)
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password) ||
              !string.IsNullOrEmpty(fbUserId))
            {
                if (!string.IsNullOrEmpty(login) && !string.IsNullOrEmpty(password))
                {
                    var authProfile = new AuthProfileModel(Options.DeviceUniqueId, login, password);
                    if (PlayerProfileHelper.LoadAuthProfile(authProfile))
                    {
                        password = string.Empty;
                        fbUserId = string.Empty;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(fbUserId))
                    {
                        var authProfile = new AuthProfileModel(Options.DeviceUniqueId, null, null, fbUserId, (string)obj);
                        if (PlayerProfileHelper.LoadAuthProfile(authProfile))
                        {
                            CleareRegisterForm();
                        }
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(login))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterLogin));
                }
                else if (string.IsNullOrEmpty(password))
                {
                    AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.EnterPassword));
                }
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Both tap handlers open the mobile keyboard for the key matching the field's
    /// DrawIphoneKeyboard call.
    /// </summary>
    private static void OnClickLogin(System.Object obj)
    {
        IphoneKeyboardHelper.ShowKeyboard("login");
    }

    private static void OnClickPassword(System.Object obj)
    {
        IphoneKeyboardHelper.ShowKeyboard("password");
    }

    /// <summary>
    /// Needs the network. If the Facebook session is not yet logged in, the callback runs after the
    /// login; otherwise it runs at once.
    /// </summary>
    private static void OnFacebookLoginRegisterClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (!FacebookBinding.IsLoggedIn)
            {
                FacebookBinding.Login(new Delegates.DelegateWithoutParameters(PlayerProfileHelper.RegisterLoginFacebookAccountCallBack), string.Empty);
            }
            else
            {
                PlayerProfileHelper.RegisterLoginFacebookAccountCallBack();
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Same flow as the login/register handler, but with the register-only callback.
    /// </summary>
    private static void OnFacebookRegisterClick()
    {
        if (NetworkManager.IsInternetAvailable)
        {
            if (!FacebookBinding.IsLoggedIn)
            {
                FacebookBinding.Login(new Delegates.DelegateWithoutParameters(PlayerProfileHelper.RegisterFacebookAccountCallBack), string.Empty);
            }
            else
            {
                PlayerProfileHelper.RegisterFacebookAccountCallBack();
            }
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.NoNetwork), true, 5f);
        }
    }

    /// <summary>
    /// Stores the Facebook user id and logs in with the access token. Nothing happens while the
    /// binding has no user id.
    /// </summary>
    public static void LoginByFacebookAccount()
    {
        if (!string.IsNullOrEmpty(FacebookBinding.UserId))
        {
            fbUserId = FacebookBinding.UserId;
            OnLoginClick(FacebookBinding.AccessToken);
        }
    }

    /// <summary>
    /// Keeps only the first pilot: for example, with 4 pilots, indexes 1 to 3 are removed. The list
    /// must hold at least one pilot, since with Count 0 the count argument is −1 and RemoveRange
    /// throws. The trimmed list is saved at once before the transfer flags are updated.
    /// </summary>
    private static void StartNewGame()
    {
        Profile.Pilots.RemoveRange(1, Profile.Pilots.Count - 1);
        Profile.SynchronizeWithPlayerPrefsImmediately();

        ProfileDataLocal.ProfileData.IsTransferPaid = false;
        ProfileDataLocal.ProfileData.IsNewGameStartedAfterTransfer = true;
    }

    #endregion

    /// <summary>
    /// Bottom-row button at y 595: the left one at x 10, the right one at 260, both moved 60 units
    /// further right in the create and rename dialogs. A disabled button is still drawn, with grey
    /// text, but no click handler is registered.
    /// </summary>
    private static void DrawLongSignInButton(bool isLeft, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, bool isEnabled)
    {
        int left = 10 + (isLeft ? 0 : 250);
        int top = 595;
        if (dialog == GuiMenuProfile.Dialog.CreatePilot || dialog == GuiMenuProfile.Dialog.NameChanging)
        {
            left += 60;
        }

        Texture texture = isLeft
          ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonLeft"]
          : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonRight"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width - 20, texture.height, Consts.MainWindowLeftNotScaleFrom, 500);
        GUI.DrawTexture(rect, texture);
        if (isEnabled)
        {
            ButtonHelper.Button(rect, onClick, parameters);
        }

        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
        labelStyle.alignment = TextAnchor.UpperCenter;
        // The label rect starts 110 units left of the texture and is 200 units wider, minus 20 for
        // the left button or plus 20 for the right, so the centred text can overflow the texture.
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 110, top + 4, texture.width + 200 + (isLeft ? -20 : 20), 100, Consts.MainWindowLeftNotScaleFrom, 500);
        LabelHelper.GuiLabel(rect, label, labelStyle);
    }

    /// <summary>
    /// Tab row at y 535: the left button at x 0, the right one at 265 plus additionalOffset. Both
    /// move 60 units right in the create and rename dialogs; disabled buttons get grey text and no
    /// handler.
    /// </summary>
    private static void DrawLongPartTabButton(bool isLeft, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, bool isEnabled, int additionalOffset = 0)
    {
        int left = (isLeft ? 0 : 265 + additionalOffset);
        int top = 535;
        if (dialog == GuiMenuProfile.Dialog.CreatePilot || dialog == GuiMenuProfile.Dialog.NameChanging)
        {
            left += 60;
        }

        Texture texture = isLeft ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonLeft"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonRight"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, Consts.MainWindowLeftNotScaleFrom, 500);
        GUI.DrawTexture(rect, texture);
        if (isEnabled)
        {
            ButtonHelper.Button(rect, onClick, parameters);
        }

        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
        labelStyle.alignment = TextAnchor.UpperCenter;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 100, top + 4, texture.width + 200 + (isLeft ? -20 : 20), 100, Consts.MainWindowLeftNotScaleFrom, 500);
        LabelHelper.GuiLabel(rect, label, labelStyle);
    }

    /// <summary>
    /// Single centred-texture button at x 0 on the tab row, with the same 60-unit shift and
    /// disabled behaviour as the other tab buttons.
    /// </summary>
    private static void DrawLongCentralTabButton(string label, Delegates.DelegateWithoutParameters onClick, bool isEnabled)
    {
        int left = 0;
        int top = 535;
        if (dialog == GuiMenuProfile.Dialog.CreatePilot || dialog == GuiMenuProfile.Dialog.NameChanging)
        {
            left += 60;
        }

        Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, Consts.MainWindowLeftNotScaleFrom, 500);
        GUI.DrawTexture(rect, texture);
        if (isEnabled)
        {
            ButtonHelper.Button(rect, onClick);
        }

        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
        labelStyle.alignment = TextAnchor.UpperCenter;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 100, top + 4, texture.width + 180, 100, Consts.MainWindowLeftNotScaleFrom, 500);
        LabelHelper.GuiLabel(rect, label, labelStyle);
    }

    /// <summary>
    /// Middle button of the tab row, at a fixed x of 265 and one unit lower than the side buttons;
    /// unlike them it does not move in the create or rename dialogs.
    /// </summary>
    private static void DrawLongMiddleTabButton(string label, Delegates.DelegateWithoutParameters onClick, bool isEnabled)
    {
        int left = 265;
        int top = 536;

        Texture texture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLongMiddleButton"];
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, Consts.MainWindowLeftNotScaleFrom, 500);
        GUI.DrawTexture(rect, texture);
        if (isEnabled)
        {
            ButtonHelper.Button(rect, onClick);
        }

        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
        labelStyle.alignment = TextAnchor.UpperCenter;
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 100, top + 4, texture.width + 180, 100, Consts.MainWindowLeftNotScaleFrom, 500);
        LabelHelper.GuiLabel(rect, label, labelStyle);
    }

    private static void DrawTitle()
    {
        var title = LocalizationManager.ToLocalizedString(LocalizationKey.Profile);
        var description = LocalizationManager.ToLocalizedString(LocalizationKey.CreateOrDeleteProfile);
        GuiMenuCommon.Draw.DrawTitle(title, description);
    }

    /// <summary>
    /// The early return matters because CheckNoPilots calls this on every frame; without it the
    /// input box would be replaced each frame. With no pilots the box gets "Pilot" as its first
    /// argument and no cancel handler, so creation cannot be skipped. Otherwise cancelling returns
    /// to the pilot view.
    /// </summary>
    private static void InitializeDialogForCreatingPilot()
    {
        if (dialog == GuiMenuProfile.Dialog.CreatePilot)
        {
            return;
        }

        dialog = GuiMenuProfile.Dialog.CreatePilot;

        DontShowKeyboard = false;

        if (Profile.NoPilots)
        {
            inputBox = new InputBox("Pilot", LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot).ToUpper(), LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName), GuiMenuProfile.MaxNameLength, LocalizationManager.ToLocalizedString(LocalizationKey.Ok), new Delegates.DelegateWithManyParameters(GuiMenuProfile.CreateNewPilot));
        }
        else
        {
            inputBox = new InputBox(string.Empty, LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot).ToUpper(), LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName), GuiMenuProfile.MaxNameLength, LocalizationManager.ToLocalizedString(LocalizationKey.Ok), new Delegates.DelegateWithManyParameters(GuiMenuProfile.CreateNewPilot), null, new Delegates.DelegateWithManyParameters(GuiMenuProfile.CancelCreateNewPilot), null, false);
        }
    }

    /// <summary>
    /// Same guard as the create dialog. OK applies the rename and cancel returns to the pilot view.
    /// </summary>
    private static void InitializeDialogForChanginNamePilot()
    {
        if (dialog == GuiMenuProfile.Dialog.NameChanging)
        {
            return;
        }

        dialog = GuiMenuProfile.Dialog.NameChanging;
        DontShowKeyboard = false;
        inputBox = new InputBox(string.Empty, LocalizationManager.ToLocalizedString(LocalizationKey.ChangingName).ToUpper(), LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName), GuiMenuProfile.MaxNameLength, LocalizationManager.ToLocalizedString(LocalizationKey.Ok), new Delegates.DelegateWithManyParameters(GuiMenuProfile.ChangePilotName), null, new Delegates.DelegateWithManyParameters(GuiMenuProfile.CancelCreateNewPilot), null, false);
    }

    /// <summary>
    /// Resets the view to the statistics tab and clears both arrow flags.
    /// </summary>
    private static void InitializeDialogForViewingPilot()
    {
        dialog = GuiMenuProfile.Dialog.ViewPilotStatistic;
        selectPrevPilotClicked = false;
        selectNextPilotClicked = false;
    }

    /// <summary>
    /// No helicopter is shown behind the create or rename boxes.
    /// </summary>
    private static void InitializeHelicopter()
    {
        if (dialog != GuiMenuProfile.Dialog.CreatePilot && dialog != GuiMenuProfile.Dialog.NameChanging)
        {
            GuiMenuCommon.Helicopter.InitializeHelicopter();
        }
    }

    /// <summary>
    /// Leaves the delete state first, then refuses once 5 or more pilots exist. The check does
    /// nothing if creation is already open.
    /// </summary>
    private static void OnCreateClick(object[] objects)
    {
        if (dialog == GuiMenuProfile.Dialog.DeletePilot)
        {
            dialog = GuiMenuProfile.Dialog.ViewPilotStatistic;
        }

        if (dialog != GuiMenuProfile.Dialog.CreatePilot)
        {
            if (Profile.PilotsCount >= 5)
            {
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.CannotCreateMoreThanFivePilots), false);
            }
            else
            {
                InitializeDialogForCreatingPilot();
            }
        }
    }

    /// <summary>
    /// A pilot allowed to rename gets the rename box; otherwise a rename purchase starts, and
    /// PurchaseSuccessful opens the box when it completes.
    /// </summary>
    private static void OnChangeNameClick(object[] objects)
    {
        if (Profile.Pilot.CanChangeName)
        {
            InitializeDialogForChanginNamePilot();
            return;
        }

        StoreKitManager.NewPilotNameProduct.Purchase();
    }

    /// <summary>
    /// Deletion happens only when the confirmation alert, which names the pilot, calls
    /// DeleteCurrentPilot.
    /// </summary>
    private static void OnDeleteClick(object[] objects)
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToDelete), Profile.Pilot.Name), true, new Delegates.DelegateWithManyParameters(GuiMenuProfile.DeleteCurrentPilot));
    }

    private static void OnRewardCilck(object[] objects)
    {
        dialog = GuiMenuProfile.Dialog.ViewRewards;
    }

    private static void OnStatisticCilck(object[] objects)
    {
        dialog = GuiMenuProfile.Dialog.ViewPilotStatistic;
    }

    /// <summary>
    /// Both arrow flags are true while the selection changes and false afterwards. At the last
    /// pilot the index test leaves the selection unchanged and PilotHelper is not notified.
    /// SelectPreviousPilot mirrors this at index 0.
    /// </summary>
    private static void SelectNextPilot(object[] objects)
    {
        selectPrevPilotClicked = true;
        selectNextPilotClicked = true;

        if (Profile.IndexOfPilot < Profile.PilotsCount - 1)
        {
            Profile.Pilot = Profile.Pilots[Profile.IndexOfPilot + 1];
            PilotHelper.OnPilotChange();
        }

        selectPrevPilotClicked = false;
        selectNextPilotClicked = false;
    }

    private static void SelectPreviousPilot(object[] objects)
    {
        selectPrevPilotClicked = true;
        selectNextPilotClicked = true;

        if (Profile.IndexOfPilot > 0)
        {
            Profile.Pilot = Profile.Pilots[Profile.IndexOfPilot - 1];
            PilotHelper.OnPilotChange();
        }

        selectPrevPilotClicked = false;
        selectNextPilotClicked = false;
    }

    /// <summary>
    /// The unlocking flag is held true only for the duration of the unlock call; the buying flag is
    /// cleared both here and when the unlock fails.
    /// </summary>
    public static void OnUnlockContentPaid(object[] empty)
    {
        GuiMenuMain.IsUnlocking = true;
        PlayerProfileHelper.UnlockAllGameContent();
        GuiMenuMain.IsUnlocking = false;
        GuiMenuMain.IsBuyingUnlock = false;
    }

    public static void OnUnlockContentFailed(object[] empty)
    {
        GuiMenuMain.IsBuyingUnlock = false;
    }

    /// <summary>
    /// Only the rename product is handled here. It grants one rename, opens the rename box and logs
    /// a billing event tagged with the rank's number, for example "lvl3" for rank value 3.
    /// </summary>
    public static void PurchaseSuccessful(string productidentifier, string receipt, int quantity)
    {
        if (productidentifier == StoreKitManager.NewPilotNameProduct.ProductIdentifier)
        {
            Profile.Pilot.CanChangeName = true;
            GuiMenuProfile.InitializeDialogForChanginNamePilot();

            string crystalPackLevel = "lvl" + ((int)Profile.Pilot.Rank).ToString();

            Analytics.LogEvent("Billing", "billing_finish_newPilotName", crystalPackLevel, 1L);
        }
    }

    /// <summary>
    /// Screen states of the profile menu. The first value, ViewPilotStatistic, is the default value
    /// of the dialog field.
    /// </summary>
    private enum Dialog
    {
        ViewPilotStatistic,
        ViewRewards,
        CreatePilot,
        DeletePilot,
        NameChanging,
        Transfer,
        SignIn,
    }
}
