/*
 * Draws and drives the hangar screen with Unity's immediate-mode GUI: the current helicopter's
 * name, stat bars, prev/next arrows, top navigation buttons, a row of upgrade icons with an armory
 * strip and side panel, and a skin picker. OnGui rebuilds the whole screen from static state on
 * every GUI pass. Update handles touch rotation, the skin slider and the info overlay, and on
 * desktop or with a game controller it also runs the nested MenuKeyboard navigator. Mouse/touch
 * callbacks and MenuKeyboard edit the same static selection flags, so both input paths stay in
 * step. Awake must run before OnGui, because it fills the skin list that DrawIcons reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Plugins.Analytics;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Behaviours;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.Skins;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using GuiMenuConsts = Irrelevant.Assets.Scripts.GuiMenu.Consts;
using KeyCode = UnityEngine.KeyCode;
using Rect = UnityEngine.Rect;
using Screen = UnityEngine.Screen;
using Vector2 = UnityEngine.Vector2;

/// <summary>
/// All state lives in static fields, so it survives between visits to the hangar. Awake resets the
/// skin state and the keyboard level, but it leaves currentHelicopterUpgradeType, upgradeSelected
/// and the armory selection as they were.
/// </summary>
public static class GuiMenuHangar
{
    #region Inner Types

    /// <summary>
    /// Keyboard and game-controller navigation over three rows. Level 1 is the top buttons (shop on
    /// the left, boosts on the right). Level 2 is helicopter switching and repair. Level 3 is the
    /// upgrade icons followed by the skin icon. The arrow keys move within a row or between rows,
    /// and Enter/X triggers the action for the focused element.
    /// </summary>
    private static class MenuKeyboard
    {
        #region Constants

        /// <summary>
        /// Seconds to wait after an accepted press before another press is taken. This also sets
        /// the repeat rate when a stick is held over its dead zone: one step every 0.25 s.
        /// </summary>
        private const float TimeBeetweenPressingKeys = 0.25f;

        #endregion
        #region Static Fields

        /// <summary>
        /// The focused row, from 1 to 3. It is public so that DrawArrows can move keyboard focus to
        /// level 2 when an arrow is clicked with the mouse.
        /// </summary>
        public static int level;

        /// <summary>
        /// Counts down to zero in UpdateTimeToPressKey. IsKeyPressed reloads it with
        /// TimeBeetweenPressingKeys on every accepted press.
        /// </summary>
        private static float timeLeftToPressKey;
        /// <summary>
        /// The skin that keyboard navigation is on. It changes only through SelectNextSkin and
        /// SelectPrevSkin and is read again on Enter. It is kept apart from selectedSkinIndex,
        /// which mouse clicks also change.
        /// </summary>
        private static SkinType currentSkinType;

        #endregion
        #region Static Properties

        /// <summary>
        /// Input is blocked while the cooldown runs, and also while an alert or the Apple
        /// controller instruction overlay is shown, so a navigation key can't act behind a modal.
        /// </summary>
        private static bool CanPressKey
        {
            get { return timeLeftToPressKey <= 0 && !AlertHelper.IsActive && !AppleControllerInstruction.IsActive; }
        }

        #endregion
        #region Static Methods

        /// <summary>
        /// Each time the hangar opens, focus starts on the top button row.
        /// </summary>
        public static void Awake()
        {
            level = 1;
        }

        public static void OnGui()
        {
        }

        /// <summary>
        /// The order matters. Every check goes through IsKeyPressed, which starts the cooldown on
        /// the first accepted key. As a result, left/right wins over up/down, which wins over
        /// Enter, within one frame. The timer is decremented last, so a press taken this frame
        /// already loses one frame of its delay.
        /// </summary>
        public static void Update()
        {
            CheckLeftRightKeys();

            CheckUpDownKeys();

            CheckEnterKey();

            UpdateTimeToPressKey();
        }

        /// <summary>
        /// Left is checked before Right. If Left is accepted, the cooldown it starts makes Right
        /// fail in the same frame.
        /// </summary>
        private static void CheckLeftRightKeys()
        {
            if (IsKeyPressed(KeyCode.LeftArrow))
            {
                LeftKeyPressed(null);
            }

            if (IsKeyPressed(KeyCode.RightArrow))
            {
                RightKeyPressed(null);
            }
        }

        /// <summary>
        /// Public and takes object[] so it fits the click-callback shape used elsewhere. The
        /// argument is ignored. A level outside 1..3 does nothing.
        /// </summary>
        public static void LeftKeyPressed(object[] objects)
        {
            switch (level)
            {
                case 1:
                    ClickLeftOn1Level();
                    break;
                case 2:
                    ClickLeftOn2Level();
                    break;
                case 3:
                    ClickLeftOn3Level();
                    break;
            }
        }

        /// <summary>
        /// On the top row, Left opens the helicopter shop, but only when something is for sale,
        /// which matches the condition under which DrawTopButtons shows the shop button.
        /// </summary>
        private static void ClickLeftOn1Level()
        {
            if (ProfileHelicopterHelper.HelicoptersForShop.Count > 0)
            {
                OnShopClick(null);
            }
        }

        /// <summary>
        /// Stops at the first owned helicopter. The isPrevNextClicked bracket uses the same guard
        /// flag that DrawArrows checks, so a keyboard switch and a mouse click can't both switch
        /// during one pass.
        /// </summary>
        private static void ClickLeftOn2Level()
        {
            bool isHelicopterFirstInCollection = ProfileHelicopterHelper.IsHelicopterFirstInCollection;

            if (!isHelicopterFirstInCollection && !isPrevNextClicked)
            {
                isPrevNextClicked = true;
                SelectPrevHelicopterModel();
                Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Audio.OnClick();
                isPrevNextClicked = false;
            }
        }

        /// <summary>
        /// Left from the skin icon, when focus is not inside the skin row, jumps back to the last
        /// upgrade icon (AutoAimingRocket). When focus is inside the skin row, it steps to the
        /// previous skin instead.
        /// </summary>
        private static void ClickLeftOn3Level()
        {
            if (isSkinIconSelected)
            {
                if (!skinFocusOn)
                {
                    currentHelicopterUpgradeType = HelicopterUpgradeType.AutoAimingRocket;
                    isIconButtonSelected = true;
                    isSkinIconSelected = false;
                }
                else
                {
                    SelectPrevSkin();
                }
            }
            else
            {
                // Walks the upgrade icons leftward in the order Speed, Strength, Bullet, Rocket,
                // AutoAimingRocket. Speed is the left end and stays put.
                switch (currentHelicopterUpgradeType)
                {
                    case HelicopterUpgradeType.Speed:
                        break;
                    case HelicopterUpgradeType.Strength:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.Speed;
                        break;
                    case HelicopterUpgradeType.Bullet:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.Strength;
                        break;
                    case HelicopterUpgradeType.Rocket:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.Bullet;
                        break;
                    case HelicopterUpgradeType.AutoAimingRocket:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.Rocket;
                        break;
                }

                // Any Left on the upgrade icons leaves an upgrade icon highlighted. This also
                // covers arriving on the row with nothing highlighted.
                isIconButtonSelected = true;
            }
        }

        /// <summary>
        /// Cycles skins rightward: Special, Ghost, Chaos, Individuality, Camouflage, Stock. At
        /// Stock the type is unchanged, yet OnSkinClick still runs with the same skin.
        /// </summary>
        private static void SelectNextSkin()
        {
            switch (currentSkinType)
            {
                case SkinType.Special:
                    currentSkinType = SkinType.Ghost;
                    break;
                case SkinType.Ghost:
                    currentSkinType = SkinType.Chaos;
                    break;
                case SkinType.Chaos:
                    currentSkinType = SkinType.Individuality;
                    break;
                case SkinType.Individuality:
                    currentSkinType = SkinType.Camouflage;
                    break;
                case SkinType.Camouflage:
                    currentSkinType = SkinType.Stock;
                    break;
            }
            // OnSkinClick is sent the same skin again whenever the end of the cycle is reached.
            // Its same-index branch then toggles isBuyingSkin for a skin the pilot doesn't own, so
            // pressing past an end arms the purchase.
            OnSkinClick(new object[]{GetSkinByType(currentSkinType)});
        }

        /// <summary>
        /// Reverse of SelectNextSkin. Moving from Ghost to Special is allowed only when the current
        /// helicopter reports a custom skin available. Otherwise the type stays at Ghost.
        /// </summary>
        private static void SelectPrevSkin()
        {
            switch (currentSkinType)
            {
                case SkinType.Ghost:
                    {
                        if (Profile.Pilot.Helicopter.IsAvalibleCustomSkin)
                        {
                            currentSkinType = SkinType.Special;
                        }
                        break;
                    }
                case SkinType.Chaos:
                    currentSkinType = SkinType.Ghost;
                    break;
                case SkinType.Individuality:
                    currentSkinType = SkinType.Chaos;
                    break;
                case SkinType.Camouflage:
                    currentSkinType = SkinType.Individuality;
                    break;
                case SkinType.Stock:
                    currentSkinType = SkinType.Camouflage;
                    break;
            }
            OnSkinClick(new object[]{GetSkinByType(currentSkinType)});
        }

        /// <summary>
        /// Looks up the first skin in the shared list whose type matches, and falls back to the
        /// first list entry when none does. The list must hold at least one skin, or the index [0]
        /// throws before the search.
        /// </summary>
        private static Skin GetSkinByType(SkinType prevSkinType)
        {
            var foundSkin = GuiMenuHangar.possibleSkinListIncludingDefaultSkin[0];
            // Where a type appears more than once, the first match in list order wins.
            var skins = GuiMenuHangar.possibleSkinListIncludingDefaultSkin.Where(skin => prevSkinType == skin.GetSkinType()).ToList();

            if (skins.Count > 0)
            {
                foundSkin = skins[0];
            }
            return foundSkin;
        }

        /// <summary>
        /// Mirrors LeftKeyPressed. The arguments are ignored.
        /// </summary>
        private static void RightKeyPressed(object[] objects)
        {
            switch (level)
            {
                case 3:
                    ClickRightOnLevel3Right();
                    break;
                case 2:
                    ClickRightOnLevel2Right();
                    break;
                case 1:
                    ClickRightOnLevel1Right();
                    break;
            }
        }

        /// <summary>
        /// On the top row, Right always opens the boosts dialog, the same target as the right-hand
        /// top button.
        /// </summary>
        private static void ClickRightOnLevel1Right()
        {
            OnImprovementsClick(null);
        }

        /// <summary>
        /// Stops at the last owned helicopter. It uses the same isPrevNextClicked bracket as
        /// ClickLeftOn2Level.
        /// </summary>
        private static void ClickRightOnLevel2Right()
        {
            bool isHelicopterLastInCollection = ProfileHelicopterHelper.IsHelicopterLastInCollection;

            if (!isHelicopterLastInCollection && !isPrevNextClicked)
            {
                isPrevNextClicked = true;
                SelectNextHelicopterModel();
                GuiMenuCommon.Audio.OnClick();
                isPrevNextClicked = false;
            }
        }

        /// <summary>
        /// Right walks the upgrade icons toward AutoAimingRocket. Past that it moves to the skin
        /// icon, but only while focus is not inside the skin row.
        /// </summary>
        private static void ClickRightOnLevel3Right()
        {
            // Skins are stepped only when the skin icon is selected and focus is inside its row.
            // With the icon selected but unfocused, currentHelicopterUpgradeType is still
            // AutoAimingRocket, so the switch below re-selects the skin icon.
            if (skinFocusOn && isSkinIconSelected)
            {
                SelectNextSkin();
            }
            else
            {
                switch (currentHelicopterUpgradeType)
                {
                    case HelicopterUpgradeType.Speed:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.Strength;
                        isIconButtonSelected = true;
                        break;
                    case HelicopterUpgradeType.Strength:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.Bullet;
                        isIconButtonSelected = true;
                        break;
                    case HelicopterUpgradeType.Bullet:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.Rocket;
                        isIconButtonSelected = true;
                        break;
                    case HelicopterUpgradeType.Rocket:
                        currentHelicopterUpgradeType = HelicopterUpgradeType.AutoAimingRocket;
                        isIconButtonSelected = true;
                        break;
                    // Leaving the upgrade icons for the skin icon clears the upgrade highlight, so
                    // only one of the two highlights shows.
                    case HelicopterUpgradeType.AutoAimingRocket:
                        isSkinIconSelected = true;
                        isIconButtonSelected = false;
                        break;
                }
            }
        }

        /// <summary>
        /// When the skin icon is selected, Up/Down only move focus into or out of the skin row and
        /// never change the level. Owners of a single helicopter skip level 2 in both directions,
        /// because there is nothing to switch.
        /// </summary>
        private static void CheckUpDownKeys()
        {
            if (IsKeyPressed(KeyCode.UpArrow))
            {
                // Up on a selected skin icon enters the skin row. For example, after Right past
                // AutoAimingRocket, pressing Up lets Left/Right browse skins.
                if (isSkinIconSelected)
                {
                    skinFocusOn = true;
                }
                else if (level > 1)
                {
                    // Leaving the icon row clears both icon highlights so DrawIcons stops drawing
                    // the pointer and side panel.
                    if (level == 3)
                    {
                        isSkinIconSelected = false;
                        isIconButtonSelected = false;
                    }

                    // With zero or one helicopter, Up from level 3 goes straight to level 1. For
                    // example, at level 3 with one helicopter the next level is 1, not 2.
                    if (Profile.Pilot.HelicoptersCount <= 1)
                    {
                        level = 1;
                    }
                    else
                    {
                        level--;
                    }
                }
            }

            if (IsKeyPressed(KeyCode.DownArrow))
            {
                // Down on a selected skin icon leaves the skin row but keeps the skin icon
                // selected.
                if (isSkinIconSelected)
                {
                    skinFocusOn = false;
                }
                else if (level < 3)
                {
                    // With zero or one helicopter, Down from level 1 goes straight to level 3.
                    if (Profile.Pilot.HelicoptersCount <= 1)
                    {
                        level = 3;
                    }
                    else
                    {
                        level++;
                    }
                    // Arriving at level 3 highlights the current upgrade icon right away. Arriving
                    // at level 2 leaves nothing highlighted, which lets DrawArrows show the arrows
                    // again.
                    isIconButtonSelected = level == 3;
                }
            }
        }

        /// <summary>
        /// Enter or controller X acts on the focused row. Level 1 has no Enter action. Level 2
        /// repairs only if the helicopter needs it. Level 3 buys either the focused skin or the
        /// next level of the focused upgrade.
        /// </summary>
        private static void CheckEnterKey()
        {
            // The keyboard keys go through IsKeyPressed and so respect the cooldown and modal
            // block. The Apple controller X-up and known-joystick X checks are read directly.
            bool isPressedX = IsKeyPressed(KeyCode.KeypadEnter) || IsKeyPressed(KeyCode.Return) || GameControllerApple.IsButtonXUp || JoystickGameController.IsHasKnowPads && JoystickGameController.isPressed(ControllerButtons.BUTX);

            if (isPressedX)
            {
                switch (level)
                {
                    case 2:
                        if (Profile.Pilot.Helicopter.NeedToRepair)
                        {
                            OnRepairClick(null);
                        }
                        break;
                    case 3:
                        {
                            // Buying a skin needs both the skin icon selected and focus inside the
                            // skin row.
                            if (isSkinIconSelected && skinFocusOn)
                            {
                                OnBuySkinClick(new object[]{ GetSkinByType(currentSkinType) });
                                // OnBuySkinClick ends in ResetSkinIcon or OnSkinIconClick, and
                                // either can close the skin panel. Setting both flags back
                                // afterwards keeps the keyboard user inside the skin row after a
                                // purchase.
                                isSkinIconSelected = true;
                                skinFocusOn = true;
                            }
                            else if (isIconButtonSelected && UpgradeHelper.GetUpgradeLevel(currentHelicopterUpgradeType) != HelicopterUpgradeLevel.Level3)
                            {
                                // Level3 is the top. Below it, the next level is bought. For
                                // example, if the focused upgrade is at Level1, the purchase
                                // request is for Level2.
                                HelicopterUpgradeLevel helicopterUpgradeLevelToBuy = UpgradeHelper.GetNextUpgradeLevel(UpgradeHelper.GetUpgradeLevel(currentHelicopterUpgradeType));
                                // Enter buys immediately through OnBuyUpgradeClick. The mouse path
                                // instead needs a select click and then a buy click, and it checks
                                // gold or money in OnBuyArmoryItemClick first.
                                OnBuyUpgradeClick(new object[] { currentHelicopterUpgradeType, helicopterUpgradeLevelToBuy });
                                // Overrides the clear done inside OnBuyUpgradeClick so the upgrade
                                // row stays highlighted for the next keypress.
                                isIconButtonSelected = true;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Uses unscaled time so the delay keeps counting when the game's time scale is changed or
        /// zero.
        /// </summary>
        private static void UpdateTimeToPressKey()
        {
            if (timeLeftToPressKey > 0)
            {
                timeLeftToPressKey -= Time.unscaledDeltaTime;

                // Clamps at zero, so CanPressKey's "<= 0" test holds exactly when the delay has
                // run out.
                if (timeLeftToPressKey < 0)
                {
                    timeLeftToPressKey = 0;
                }
            }
        }

        /// <summary>
        /// Combines three sources for one logical key. It takes an Input.GetKeyUp of the keyboard
        /// key, or an analog axis from the Apple controller when one is connected, or else from a
        /// known joystick. An axis counts as pressed beyond ±0.05. Keys other than the four arrows
        /// only match on the keyboard. A stick held past the dead zone keeps reporting, and only
        /// the cooldown turns that into steps.
        /// </summary>
        private static bool IsKeyPressed(KeyCode keyCode)
        {
            bool isKey = false;

            // When both kinds of pad are present, the Apple controller takes priority, and the
            // joystick axes are ignored.
            if (GameControllerApple.IsConnected)
            {
                switch (keyCode)
                {
                    case KeyCode.LeftArrow:
                        isKey = (GameControllerApple.AxisX < -0.05f);
                        break;

                    case KeyCode.RightArrow:
                        isKey = (GameControllerApple.AxisX > 0.05f);
                        break;

                    case KeyCode.UpArrow:
                        isKey = (GameControllerApple.AxisY > 0.05f);
                        break;

                    case KeyCode.DownArrow:
                        isKey = (GameControllerApple.AxisY < -0.05f);
                        break;
                }
            }
            else if (JoystickGameController.IsHasKnowPads)
            {
                switch (keyCode)
                {
                    case KeyCode.LeftArrow:
                        isKey = (JoystickGameController.AxisXInMenu < -0.05f);
                        break;

                    case KeyCode.RightArrow:
                        isKey = (JoystickGameController.AxisXInMenu > 0.05f);
                        break;

                    case KeyCode.UpArrow:
                        isKey = (JoystickGameController.AxisYInMenu > 0.05f);
                        break;

                    case KeyCode.DownArrow:
                        isKey = (JoystickGameController.AxisYInMenu < -0.05f);
                        break;
                }
            }

            // Keyboard keys fire on release (GetKeyUp), not on press. Nothing is accepted while
            // CanPressKey is false, even if the key or axis is active.
            bool isPressed = CanPressKey && (Input.GetKeyUp(keyCode) || isKey);

            if (isPressed)
            {
                // Every accepted press, from any source, starts the shared cooldown. That cooldown
                // then blocks all other keys until it runs out.
                timeLeftToPressKey = TimeBeetweenPressingKeys;
            }

            return isPressed;
        }

        #endregion
    }

    #endregion
    #region Constants

    private const bool CanBuySkin = true;
    private const int FuelTop = 120;

    #endregion
    #region Static Fields

    /// <summary>
    /// The upgrade icon that is highlighted or acted on. It starts at Speed and is not reset by
    /// Awake.
    /// </summary>
    private static HelicopterUpgradeType currentHelicopterUpgradeType = HelicopterUpgradeType.Speed;
    /// <summary>
    /// True while an upgrade icon is highlighted. DrawIcons then draws the pointer strip and side
    /// panel, DrawArrows hides the arrows, and the damage and stat rows show preview additions.
    /// </summary>
    private static bool isIconButtonSelected;
    /// <summary>
    /// Set only for the duration of a helicopter switch. The arrow buttons and keyboard handlers
    /// refuse a second switch while it is set.
    /// </summary>
    private static bool isPrevNextClicked;
    /// <summary>
    /// Set by OnSellClick. While true, OnGui shows the sell confirmation alert instead of the
    /// hangar contents.
    /// </summary>
    private static bool isSellButtonPressed;
    /// <summary>
    /// Position in possibleSkinListIncludingDefaultSkin of the skin being previewed. It is -1 when
    /// the selected skin is not in the list, because IndexOf is used.
    /// </summary>
    private static int selectedSkinIndex;

    /// <summary>
    /// Skins offered for the current helicopter, rebuilt by ResetSkinIcon. The skin icon is shown
    /// only when it holds more than one entry.
    /// </summary>
    private static List<Skin> possibleSkinListIncludingDefaultSkin;
    /// <summary>
    /// True while the skin row is open. Update then drives the slider, and Back restores the
    /// helicopter's real texture.
    /// </summary>
    private static bool isSkinIconSelected;

    /// <summary>
    /// The armory item shown as selected in the strip under the icons. Static initialization takes
    /// it from ArmoryManager.SelectedGun, and SelectUpgradeType and OnSelectArmoryItemClick change
    /// it later.
    /// </summary>
    public static ArmoryItem currentArmoryItem = ArmoryManager.SelectedGun;
    public static ArmoryItemType currentArmoryItemType = ArmoryItemType.Gun;

    /// <summary>
    /// True when the upgrade cell at the start of the armory strip is selected, rather than an
    /// armory item. Selecting it and then clicking it again buys the upgrade. Many paths set it
    /// back to false.
    /// </summary>
    private static bool upgradeSelected = false;

    /// <summary>
    /// Updated only while the skin row is open.
    /// </summary>
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    #endregion
    #region Static Methods

    /// <summary>
    /// Refreshes shop availability and resets per-visit flags before the first OnGui. With no
    /// helicopter owned it switches the current dialog to the shop, because there is nothing to
    /// show.
    /// </summary>
    public static void Awake()
    {
        ProfileHelicopterHelper.GetHelicoptersAvailableForSale();

        if (Profile.Pilot.HelicoptersCount == 0)
        {
            DialogsHelper.CurrentDialog = GameDialog.Shop;
        }
        isPrevNextClicked = false;
        GuiMenuHelper.isAlertRepairShowed = false;
        GuiMenuShop.IsShowingAdditionalInfo = false;

        // Must come before any drawing, since DrawIcons reads the skin list this fills.
        ResetSkinIcon();
        MenuKeyboard.Awake();
        // MenuKeyboard.Awake has just set level 1, so this clears the icon highlight.
        isIconButtonSelected = MenuKeyboard.level == 3;
    }

    /// <summary>
    /// A helicopter marked pre-purchase is left by stepping back to the previous owned one. The
    /// first Back press closes the additional-info overlay if it is open. Otherwise it returns to
    /// the main menu.
    /// </summary>
    public static void Back()
    {
        bool isPrePurchase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.Helicopter.HelicopterModelType).IsPrePurchase;

        if (isPrePurchase)
        {
            ProfileHelicopterHelper.SelectPrevHelicopter();
            ChangeHelicopter();
        }

        if (GuiMenuShop.IsShowingAdditionalInfo)
        {
            GuiMenuShop.IsShowingAdditionalInfo = false;
        }
        else
        {
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.MainMenu);
            // If the skin row was open, the helicopter may still show a previewed texture.
            // Reinitializing it restores the selected skin before leaving.
            if (isSkinIconSelected)
            {
                GuiMenuCommon.Helicopter.InitializeHelicopter();
            }
            ResetSkinIcon();
        }
    }

    /// <summary>
    /// Three mutually exclusive screens: the sell confirmation, the additional-info overlay, or the
    /// normal hangar. The back button and title are drawn in all three cases.
    /// </summary>
    public static void OnGui()
    {
        DrawDialogName();

        if (isSellButtonPressed)
        {
            // Sale value is (cost of all upgrades + helicopter cost) times
            // MoneyHelper.MoneyBackPercentage, truncated to int. For example, 1000 + 5000 with a
            // 0.5 percentage gives 3000.
            var treeSprice = MoneyHelper.GetCostOfAllUpgradesForCurrentPilot() + HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType).Cost;

            string helicopterName = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType).FullName;
            bool isSilver = !HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType).IsGold;
            // The currency icon follows the helicopter model: silver unless the model is gold.
            // Confirming calls OnSellClick with the model type, and cancelling calls
            // OnSellCancelClick, which clears the flag that brings this branch back.
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSure), LocalizationManager.ToLocalizedString(LocalizationKey.Sell) + " " + helicopterName + " " + LocalizationManager.ToLocalizedString(LocalizationKey.ForInSell) + " " + MoneyHelper.GetFormattedMoneyString((int)(treeSprice * MoneyHelper.MoneyBackPercentage), isSilver) + "?", true, OnSellClick, new object[] { Profile.Pilot.HelicopterModelType }, OnSellCancelClick, null);
        }
        else if (GuiMenuShop.IsShowingAdditionalInfo)
        {
            GuiMenuShop.ShowAdditionalInfo(Profile.Pilot.HelicopterModelType);
        }
        else
        {
            // The normal hangar layout. DrawIcons comes after the parameter rows so that its
            // pointer and side panel are drawn on top.
            GuiMenuCommon.Draw.DrawHelicopterName(Profile.Pilot.HelicopterModelType, 40);

            DrawTopButtons();
            DrawRepairButton();
            GuiMenuShop.DrawInfoButton();
            DrawHelicopterParameters();
            DrawIcons();
            DrawArrows();
        }
    }

    /// <summary>
    /// Touch rotation always runs. The slider and the info overlay update only while they are
    /// visible.
    /// </summary>
    public static void Update()
    {
        GuiMenuCommon.RotateHelicopterTouch.UpdateTouchForRotation();
        if (isSkinIconSelected)
        {
            slider.Update();
        }
        if (GuiMenuShop.IsShowingAdditionalInfo)
        {
            GuiMenuShop.Update();
        }
        // Keyboard navigation is off on mobile unless a game controller is connected.
        if (!Version.IsMobileOs || GameControllerApple.IsConnected || JoystickGameController.IsHasKnowPads)
        {
            MenuKeyboard.Update();
        }
    }

    private static void DrawBoostsIcons()
    {
        int topOffset = 60;
        const int bonusWidth = 620;

        for (int bonusIndex = 0; bonusIndex < 6; bonusIndex++)
        {
            UpgradeBonus upgradeBonus = (UpgradeBonus)bonusIndex;
            bool isActive = upgradeBonus.IsUpgradeBonusInstalled();
            Texture icon = upgradeBonus.GetIconForUpgradeBonus();

            int texelsInPixel = icon.height;
            float coefficientOfReduction = (float) icon.height/texelsInPixel;
            
            topOffset += texelsInPixel + 2;

            int height = texelsInPixel;
            int width = (int)(icon.width / coefficientOfReduction);

            int left = (bonusWidth - width) / 2;

            int textureMoveLeftAndToTheRight = 0;

            switch (upgradeBonus)
            {
                case UpgradeBonus.Xp:
                    textureMoveLeftAndToTheRight = 7;
                    break;
                case UpgradeBonus.Repair:
                    textureMoveLeftAndToTheRight = 1;
                    break;
                case UpgradeBonus.Shield:
                    textureMoveLeftAndToTheRight = -5;
                    break;
                case UpgradeBonus.Gesture:
                    textureMoveLeftAndToTheRight = -2;
                    break;
                case UpgradeBonus.Silver:
                    textureMoveLeftAndToTheRight = 1;
                    break;
                case UpgradeBonus.Radar:
                    textureMoveLeftAndToTheRight = -4;
                    break;
            }

            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, bonusWidth + 2 + left + textureMoveLeftAndToTheRight, topOffset + 20, width - 15, height - 15, -1, 514);

            if (!isActive)
            {
                ColorHelper.SetGuiColor(Color.red);
                ColorHelper.SetOpacity(.6f);
            }

            GUI.DrawTexture(rect, icon);

            ColorHelper.ResetOpacity();
            ColorHelper.ResetColor();
        }
    }

    /// <summary>
    /// Shared by every helicopter switch. It clears the icon highlight, rebuilds the skin list for
    /// the new model, resets the 3D model and frees memory.
    /// </summary>
    private static void ChangeHelicopter()
    {
        isIconButtonSelected = false;
        ResetSkinIcon();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
        CommonGameObject.Instance.FreeMemory();
    }

    /// <summary>
    /// Arrows appear only when more than one helicopter is owned and no upgrade icon is
    /// highlighted. An arrow at the end of the collection, or during a switch, is drawn at 30%
    /// opacity and has no button.
    /// </summary>
    private static void DrawArrows()
    {
        bool needDrawArrows = !isIconButtonSelected && Profile.Pilot.HelicoptersCount > 1;
        if (needDrawArrows)
        {
            bool isHelicopterFirstInCollection = ProfileHelicopterHelper.IsHelicopterFirstInCollection;
            bool isHelicopterLastInCollection = ProfileHelicopterHelper.IsHelicopterLastInCollection;

            const float opacityToUse = 0.3f;

            const int arrowTop = 250;
            const int leftArrowLeft = 280;
            const int rightArrowLeft = 900;


            Texture arrowTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftArrow"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftArrowLeft, arrowTop, arrowTexture.width, arrowTexture.height, -1, 514);
            // The opacity is set back to 1 after each texture so the dimming doesn't leak into
            // later GUI calls.
            ColorHelper.SetOpacity(isHelicopterFirstInCollection || isPrevNextClicked ? opacityToUse : 1);
            GUI.DrawTexture(rect, arrowTexture);
            ColorHelper.SetOpacity(1);
            // The short-circuit order means the GUI.Button for a disabled arrow is never created,
            // so it can't take clicks. A mouse switch also moves keyboard focus to level 2.
            if (!isHelicopterFirstInCollection && !isPrevNextClicked && GUI.Button(rect, string.Empty))
            {
                isPrevNextClicked = true;
                SelectPrevHelicopterModel();
                GuiMenuCommon.Audio.OnClick();
                isPrevNextClicked = false;
                MenuKeyboard.level = 2;
            }

            arrowTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightArrow"];
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, rightArrowLeft, arrowTop, arrowTexture.width, arrowTexture.height, -1, 514);
            ColorHelper.SetOpacity(isHelicopterLastInCollection || isPrevNextClicked ? opacityToUse : 1);
            GUI.DrawTexture(rect, arrowTexture);
            ColorHelper.SetOpacity(1);
            if (!isHelicopterLastInCollection && !isPrevNextClicked && GUI.Button(rect, string.Empty))
            {
                isPrevNextClicked = true;
                SelectNextHelicopterModel();
                GuiMenuCommon.Audio.OnClick();
                isPrevNextClicked = false;
                MenuKeyboard.level = 2;
            }
        }
    }

    /// <summary>
    /// Draws the damage row. The bar is the weighted current damage over the weighted maximum, and
    /// the addition bar is the preview extra from the highlighted bullet, rocket or auto-aim
    /// upgrade or armory item. The per-weapon strings come from GetDamageString.
    /// </summary>
    private static void DrawDamageParameter(int index, bool needSetFontSize)
    {
        
        var firstColor = needSetFontSize;
        // The caller's needSetFontSize value is passed through as the last argument of
        // DrawHelicopterParameter.
        GuiMenuCommon.Draw.DrawHelicopterParameter(index, LocalizationManager.ToLocalizedString(LocalizationKey.Damage), string.Empty, GetDamageValue() / (float)GetMaxDamageValue(), GetAdditionalDamageValue() / (float)GetMaxDamageValue(), null, true, GetDamageString(HelicopterUpgradeType.Bullet), GetDamageString(HelicopterUpgradeType.Rocket), GetDamageString(HelicopterUpgradeType.AutoAimingRocket), true, false, firstColor);
    }

    /// <summary>
    /// The back button calls Back directly, so the on-screen button and any other caller of Back
    /// behave the same way.
    /// </summary>
    private static void DrawDialogName()
    {
        string backButtonText = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        GuiMenuCommon.Draw.DrawMainTopButton(backButtonText, Back, true);

        string title = LocalizationManager.ToLocalizedString(LocalizationKey.Hangar);
        string description = "<" + LocalizationManager.ToLocalizedString(LocalizationKey.SelectHelicopter)+ ">";
        GuiMenuCommon.Draw.DrawTitle(title, description);
    }

    /// <summary>
    /// Draws the stat rows. These are Speed and Strength scaled by wear, then the damage row, then
    /// the ammo capacity row, then the wear row.
    /// </summary>
    private static void DrawHelicopterParameters()
    {
        float wear = Profile.Pilot.Helicopter.Wear;

        int index = 0;
        FontHelper.SetFontSize(FontSize.Pt24);
        // Goes through every upgrade type, but both flags are set only for Speed and Strength.
        // Only those two get a row here, while Bullet, Rocket and AutoAimingRocket are combined
        // into the damage row below.
        foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            float multiplicator = 1;

            bool isSpeedOrStrength = false;
            bool isStrength = false;
            if (helicopterUpgradeType == HelicopterUpgradeType.Speed || helicopterUpgradeType == HelicopterUpgradeType.Strength)
            {
                isSpeedOrStrength = true;
                isStrength = true;
            }

            if (isStrength)
            {
                if (isSpeedOrStrength)
                {
                    multiplicator = wear;
                }

                HelicopterUpgradeLevel helicopterUpgradeLevel = UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType);
                int helicopterUpgradeTypeValue = UpgradeHelper.GetParameterValueForCurrentHelicopter(helicopterUpgradeType);
                int maxHelicopterUpgradeTypeValue = UpgradeHelper.GetParameterMaxValue(helicopterUpgradeType);
                int upgradeTypeCurrentAdditionalHelicopterUpgradeTypeValue = 0;
                // The preview addition appears only when this type is the highlighted one, its
                // upgrade cell is selected, and it is not already at Level3.
                if (helicopterUpgradeLevel != HelicopterUpgradeLevel.Level3 && currentHelicopterUpgradeType == helicopterUpgradeType && isIconButtonSelected && upgradeSelected)
                {
                    upgradeTypeCurrentAdditionalHelicopterUpgradeTypeValue = UpgradeHelper.GetParameterAdditionlaValue(helicopterUpgradeType);
                }

                // While the repair alert is shown, the addition bar shows what repair would
                // restore instead: ceil(value × (1 − wear)). For example, a value of 200 at wear
                // 0.75 shows 150 with +50.
                if (GuiMenuHelper.isAlertRepairShowed && isSpeedOrStrength)
                {
                    upgradeTypeCurrentAdditionalHelicopterUpgradeTypeValue = Mathf.CeilToInt(helicopterUpgradeTypeValue * (1 - multiplicator));
                }
                else
                {
                    upgradeTypeCurrentAdditionalHelicopterUpgradeTypeValue = (int)(upgradeTypeCurrentAdditionalHelicopterUpgradeTypeValue * multiplicator);
                }

                // Scaling happens after the addition is computed, so the repair preview above is
                // based on the unworn value.
                helicopterUpgradeTypeValue = (int)(helicopterUpgradeTypeValue * multiplicator);

                GuiMenuCommon.Draw.DrawHelicopterParameter(index, helicopterUpgradeType.GetNameForUpgradeTypeParameter(), helicopterUpgradeTypeValue.ToString(), helicopterUpgradeTypeValue / (float)maxHelicopterUpgradeTypeValue, upgradeTypeCurrentAdditionalHelicopterUpgradeTypeValue / (float)maxHelicopterUpgradeTypeValue, upgradeTypeCurrentAdditionalHelicopterUpgradeTypeValue.ToString(), false, null, null, null, true, false, true);

                index++;
            }
        }

        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType);

        DrawDamageParameter(index, false);
        index++;

        // Shows the three ammo maxima as "bullets/rockets/auto-aim". The bar reflects only the
        // rocket count against the largest rocket count across helicopters.
        string maxBulletRocketAutoLocksCount = string.Format("{0}/{1}/{2}", helicopterModelTypeData.MaxBulletCount, helicopterModelTypeData.MaxRocketCount, helicopterModelTypeData.MaxAutoAimingRocketCount);
        // The ammo row and the wear row use index and index + 1, so index is not incremented in
        // between.
        GuiMenuCommon.Draw.DrawHelicopterParameter(index, LocalizationManager.ToLocalizedString(LocalizationKey.BulletsRocketsAutoLocks), maxBulletRocketAutoLocksCount, helicopterModelTypeData.MaxRocketCount / (float)ProfileHelicopterHelper.MaxRocketCountOfAllHelicopter, 0, null, true, helicopterModelTypeData.MaxBulletCount.ToString(), helicopterModelTypeData.MaxRocketCount.ToString(), helicopterModelTypeData.MaxAutoAimingRocketCount.ToString(), true);

        // Shows wear to one decimal by truncation. For example, wear 0.8765 gives 87 and 876 % 10
        // = 6, so "87.6%". Exactly 1 prints "100%".
        string wearPercentageString = wear == 1 ? "100%" : string.Format("{0}.{1}%", (int)(wear * 100), (int)(wear * 1000) % 10);
        // While the repair alert is shown, the restored part is rounded up instead. For example, 1
        // − 0.8765 = 0.1235, ×1000 gives 123.5, which ceils to 124, so "12.4%".
        GuiMenuCommon.Draw.DrawHelicopterParameter(index + 1, LocalizationManager.ToLocalizedString(LocalizationKey.Wear), wearPercentageString, wear, GuiMenuHelper.isAlertRepairShowed ? 1 - wear : 0, GuiMenuHelper.isAlertRepairShowed ? (string.Format("{0}.{1}%", Mathf.CeilToInt((1 - wear) * 1000) / 10, Mathf.CeilToInt((1 - wear) * 1000) % 10)) : null, false);
    }

    /// <summary>
    /// Draws one icon per upgrade type with its star count, plus the skin icon as the sixth slot
    /// when there is a choice of skins. For the highlighted type it also draws the armory strip and
    /// side panel.
    /// </summary>
    private static void DrawIcons()
    {
        // The slot count decides how icons are spaced. Reserving 6 slots leaves room for the skin
        // icon at index 5.
        int iconsTotalNumber = possibleSkinListIncludingDefaultSkin.Count > 1 ? 6 : 5;
        foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            // The icon's slot is the enum's integer value. Clicking it calls SelectUpgradeType
            // with that type.
            GuiMenuCommon.Draw.DrawIcon(ArmoryManager.GetImageForUpgradeType(helicopterUpgradeType), helicopterUpgradeType.GetNameForUpgradeType(), SelectUpgradeType, new object[] { helicopterUpgradeType }, (int)helicopterUpgradeType, iconsTotalNumber, currentHelicopterUpgradeType == helicopterUpgradeType && isIconButtonSelected, false, true, 1, false, 0, false, true, (int)helicopterUpgradeType.GetUpgradeLevel().GetNumberOfStarsForUpgradeLevel());

            // Default items have no count to show. Other types get their stock count drawn over
            // the icon.
            if (!ArmoryManager.IsDefaultItem(helicopterUpgradeType))
            {
                int count = ArmoryManager.GetCountForUpgradeType(helicopterUpgradeType);
                GuiMenuCommon.Draw.DrawStringOnIcon(count.ToString(), null, SelectUpgradeType, new object[] { helicopterUpgradeType }, (int)helicopterUpgradeType, iconsTotalNumber, currentHelicopterUpgradeType == helicopterUpgradeType && isIconButtonSelected, false, true, 1, true, 80, false, false, true);
            }

            // The next level to buy is passed down. The pointer uses it to decide whether to show
            // an upgrade cell.
            if (helicopterUpgradeType == currentHelicopterUpgradeType && isIconButtonSelected)
            {
                HelicopterUpgradeLevel helicopterUpgradeLevelToBuy = UpgradeHelper.GetNextUpgradeLevel(helicopterUpgradeType.GetUpgradeLevel());
                DrawPointer(helicopterUpgradeLevelToBuy);
                DrawSidePanel(helicopterUpgradeLevelToBuy);
            }
        }

        if (possibleSkinListIncludingDefaultSkin.Count > 1)
        {
            DrawSkinIcon();
        }
    }

    /// <summary>
    /// Draws the strip of cells below the highlighted icon. An optional upgrade cell comes first,
    /// followed by each armory item of the current type with its name, price, pack size and owned
    /// count. Clicks go to OnUpgradeClick and OnSelectArmoryItemClick.
    /// </summary>
    private static void DrawPointer(HelicopterUpgradeLevel helicopterUpgradeLevelToBuy)
    {
        // WithoutUpgrade as the next level means nothing is left to buy, so the upgrade cell is
        // dropped and any upgrade selection is cleared.
        bool needUpgradeCell = helicopterUpgradeLevelToBuy != HelicopterUpgradeLevel.WithoutUpgrade;
        if (!needUpgradeCell)
        {
            upgradeSelected = false;
        }
        int upgradeCellIsUsed = needUpgradeCell ? 1 : 0;

        // The strip can show up to 6 cells, or 7 when the upgrade cell is included.
        int maxObjectOnDialog = 6 + upgradeCellIsUsed;
        const int cellWidth = 130;

        Texture cellImage = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeLabelBox"];

        int count = ArmoryManager.GetItemsForType(currentArmoryItemType, true).Count + upgradeCellIsUsed;
        // Natural strip width: cells of 130 plus 18-pixel gaps on both sides. For example, 4 cells
        // give 520 + 90 = 610. The width is then capped at the screen width minus 36.
        int width = cellWidth * count + 18 * (count + 1);

        width = width > (Screen.width - 36) ? (Screen.width - 36) : width;

        // A short strip is moved right so it stays near the highlighted icon. For example, with 4
        // cells, a limit of 7 and a type index of 4, fromObject is 1 and left becomes 20 + 148 =
        // 168. With a type index of 2, fromObject is −1 and left stays 20.
        int fromObject = count >= maxObjectOnDialog ? 0 : (int)currentHelicopterUpgradeType + count - maxObjectOnDialog;
        int left = 20 + (fromObject > 0 ? fromObject : 0) * (18 + cellWidth);

        var screenshotIndent = ScreenshotsManager.IsTakingScreenshot ? 15 : 0;
        // While a screenshot is taken, the background is extended by 15 on top and bottom.
        Rect rectBase = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, 378 - screenshotIndent, width, cellImage.height + 82 + screenshotIndent * 2);
        Texture cellPointerLeftTop = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeLabelPointer"];
        // The pointer sits under the highlighted icon, 130 pixels per icon index.
        Rect rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, cellWidth * (int)currentHelicopterUpgradeType + 50, 454 + cellImage.height - 2, cellPointerLeftTop.width, cellPointerLeftTop.height, cellWidth * (int)currentHelicopterUpgradeType);
        // Moves the strip right one cell pitch (148) at a time until its right edge reaches past
        // the pointer, so the pointer never hangs outside the background.
        while (left + rectBase.width < rectPointer.x + rectPointer.width)
        {
            left += cellWidth + 18;
        }
        rectBase.x = left;

        GUI.DrawTexture(rectBase, cellImage);
        GUI.DrawTexture(rectPointer, cellPointerLeftTop);

        const int horizontalIndent = 5;

        int i = left + 9;
        int j = 0;
        int dIndent = 18;
        if (needUpgradeCell)
        {
            bool isTypeGold = helicopterUpgradeLevelToBuy == HelicopterUpgradeLevel.Level3;
            bool canPressButton = true;

            Texture upgradeCellImage = upgradeSelected ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCornersBold"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i - 2, 388, cellWidth + 4, 76);
            // Shares the leftover background width equally between the cells. The cell positions
            // and the name labels below all use this spacing.
            dIndent = Mathf.RoundToInt((rectBase.width - 18 - count * rect.width) / (count - 1));
            rect.x = left - 2 + 9;
            GUI.DrawTexture(rect, upgradeCellImage);
            object[] upgradeButtonObjects = {currentHelicopterUpgradeType, helicopterUpgradeLevelToBuy};
            // The first click selects the upgrade cell, and a second click buys it (see
            // OnUpgradeClick).
            ButtonHelper.Button(rect, OnUpgradeClick, upgradeButtonObjects);

            rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 465, Mathf.RoundToInt(rect.width + dIndent), 29);
            rectPointer.x = left - (rectPointer.width - rect.width) / 2 + horizontalIndent;
            FontHelper.SetFontSize(FontSize.Pt24);
            string pointerText = LocalizationManager.ToLocalizedString(LocalizationKey.UpgradeHelicopter).ToUpper();
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = upgradeSelected ? ColorHelper.AlmostWhiteColor : ColorHelper.GreyColor;
            style.alignment = TextAnchor.MiddleCenter;
            LabelHelper.GuiLabel(rectPointer, pointerText, style);

            FontHelper.SetFontSize(FontSize.Pt18);
            string costString = MoneyHelper.GetFormattedMoneyString(MoneyHelper.GetCostOfUpgrade(Profile.Pilot.Helicopter.HelicopterModelType, currentHelicopterUpgradeType, helicopterUpgradeLevelToBuy, true));
            style.alignment = TextAnchor.MiddleLeft;
            int costStringWidth = StyleHelper.GetStringWidth(costString, style);
            Texture goldOrSilverTexture = isTypeGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
            int margin = 5;

            int blockWidth = costStringWidth + goldOrSilverTexture.width + margin;

            // While the cell is selected, the price moves down to 35 to leave room for the BUY
            // label drawn at 402. Otherwise it sits at 20.
            int offsetToCenterHelicopter = canPressButton ? upgradeSelected ? 35 : 20 : 20;

            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390 + offsetToCenterHelicopter + 10, 130 - 20, 100 - 10);
            rect.x = left;
            // Centers the icon-plus-price block in the 130-wide cell. The text starts after the
            // icon and margin, and the icon is then placed to the left of it.
            rect.x += (130 - blockWidth) / 2 + goldOrSilverTexture.width + margin;
            float cashXOffset = rect.x;

            if (canPressButton)
            {
                style.normal.textColor = isTypeGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
            }
            else
            {
                style.normal.textColor = ColorHelper.DarkGreyColor;
            }
            LabelHelper.GuiLabel(rect, costString, style);

            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i - 9, 390 + offsetToCenterHelicopter, goldOrSilverTexture.width, goldOrSilverTexture.height);
            rect.x = cashXOffset - rect.width - margin;
            GUI.DrawTexture(rect, goldOrSilverTexture);

            if (upgradeSelected && canPressButton)
            {
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i - 9, 402, 130 + 20, 29);
                rect.x = left + 9;
                FontHelper.SetFontSize(FontSize.Pt24);
                style.alignment = TextAnchor.MiddleCenter;
                style.normal.textColor = isTypeGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                pointerText = LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper();
                LabelHelper.GuiLabel(rect, pointerText, style);
            }

            // Moves the drawing cursor past the upgrade cell. j counts the cells already drawn,
            // which sets the offsets of the armory cells.
            i += Mathf.RoundToInt(dIndent + rect.width);

            j++;
        }

        foreach (ArmoryItemBase armoryItem in ArmoryManager.GetItemsForType(currentArmoryItemType, true))
        {
            // An armory cell counts as selected only when the upgrade cell is not.
            bool isSelected = !upgradeSelected && armoryItem.ArmoryItem == currentArmoryItem;
            Texture itemImage = armoryItem.ItemIcon;

            Texture itemCellImage = isSelected ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCornersBold"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];

            float itemImageOpacity = 1;

            ColorHelper.SetOpacity(itemImageOpacity);
            GUIStyle style = StyleHelper.LabelStyle;

            Rect rectIcon = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i - 2, 388, cellWidth + 4, 76);
            // A cell's x offset is 9 plus one cell pitch per cell already drawn, the upgrade cell
            // included. For example, with dIndent 18 and width 130, the third cell sits at 9 + 148
            // × 2 = 305.
            float cellXOffsetTemp = 9 + (dIndent + rectIcon.width) * j;
            rectIcon.x = left - 2 + cellXOffsetTemp;

            // A selected non-default item swaps its icon for a purchase view: BUY, the discounted
            // price with a gold or silver coin, and the pack size. Default items and unselected
            // items show their icon.
            if (isSelected && !ArmoryManager.IsDefaultItem(armoryItem.ArmoryItem))
            {
                bool canPressButton = true;

                rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390, cellWidth, 29);
                rectPointer.x = left + cellXOffsetTemp;
                FontHelper.SetFontSize(FontSize.Pt24);
                style.alignment = TextAnchor.MiddleCenter;
                if (canPressButton)
                {
                    style.normal.textColor = armoryItem.IsGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                }
                else
                {
                    style.normal.textColor = ColorHelper.DarkGreyColor;
                }

                if (canPressButton)
                {
                    LabelHelper.GuiLabel(rectPointer, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), style);
                }

                FontHelper.SetFontSize(FontSize.Pt18);
                string costString = MoneyHelper.GetFormattedMoneyString(armoryItem.PriceWithDiscount);
                style.alignment = TextAnchor.MiddleLeft;
                int costStringWidth = StyleHelper.GetStringWidth(costString, style);
                Texture goldOrSilverTexture = armoryItem.IsGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                int margin = 5;

                int blockWidth = costStringWidth + goldOrSilverTexture.width + margin;

                int offsetToCenterHelicopter = canPressButton ? 24 : 12;

                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390 + offsetToCenterHelicopter + 10, 130 - 20, 100 - 10);
                rect.x = left + cellXOffsetTemp;
                rect.x += (130 - blockWidth) / 2 + goldOrSilverTexture.width + margin;
                LabelHelper.GuiLabel(rect, costString, style);

                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390 + offsetToCenterHelicopter, goldOrSilverTexture.width, goldOrSilverTexture.height);
                rect.x = left + cellXOffsetTemp;
                rect.x += (130 - blockWidth) / 2;
                GUI.DrawTexture(rect, goldOrSilverTexture);

                rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 438, 130, 29);
                rectPointer.x = left + cellXOffsetTemp;
                FontHelper.SetFontSize(FontSize.Pt24);
                style.alignment = TextAnchor.MiddleCenter;
                if (canPressButton)
                {
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                }
                else
                {
                    style.normal.textColor = ColorHelper.DarkGreyColor;
                }
                // isSelected guarantees armoryItem is currentArmoryItem here, so the pack size
                // matches this cell.
                string text = "x" + ArmoryManager.GetPackSize(currentArmoryItem);
                LabelHelper.GuiLabel(rectPointer, text, style);
            }
            else
            {
                // Centers the icon inside a 72-pixel-high cell area, vertically and horizontally.
                Rect itemIconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390 + (72 - itemImage.height) / 2, itemImage.width, itemImage.height);
                itemIconRect.x = left + cellXOffsetTemp;
                itemIconRect.x += (rectIcon.width - itemIconRect.width) / 2;
                GUI.DrawTexture(itemIconRect, itemImage, ScaleMode.ScaleToFit);
            }

            GUI.DrawTexture(rectIcon, itemCellImage);

            object[] armoryItemObjects = { armoryItem.ArmoryItem, armoryItem.ArmoryItemType };

            // The whole cell is the button. Clicking the selected non-default item buys it, and
            // clicking any other item selects it.
            ButtonHelper.Button(rectIcon, OnSelectArmoryItemClick, armoryItemObjects);

            rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 482, Mathf.RoundToInt(rectIcon.width + dIndent), 22);
            rectPointer.x = left - (rectPointer.width - rectIcon.width) / 2 + cellXOffsetTemp;
            FontHelper.SetFontSize(FontSize.Pt18);
            style = StyleHelper.LabelStyle;
            style.normal.textColor = (!upgradeSelected && armoryItem.ArmoryItem == currentArmoryItem) ? ColorHelper.AlmostWhiteColor : ColorHelper.GreyColor;
            style.alignment = TextAnchor.MiddleCenter;
            LabelHelper.GuiLabel(rectPointer, armoryItem.NameShort.ToUpper(), style);

            // The owned count is shown on unselected non-default items the pilot has in stock.
            if (!ArmoryManager.IsDefaultItem(armoryItem.ArmoryItem) && !isSelected && ArmoryManager.GetCount(armoryItem.ArmoryItem) > 0)
            {
                rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390, 40, 28);
                rectPointer.x = left + cellXOffsetTemp;

                FontHelper.SetFontSize(FontSize.Pt24);
                style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                style.alignment = TextAnchor.MiddleCenter;
                LabelHelper.GuiLabel(rectPointer, armoryItem.CountPurchased.ToString(), style);
            }

            i += Mathf.RoundToInt(dIndent + rectIcon.width);

            j++;
        }
    }

    private static void DrawPointerNew(HelicopterUpgradeLevel helicopterUpgradeLevelToBuy)
    {
        bool needUpgradeCell = helicopterUpgradeLevelToBuy != HelicopterUpgradeLevel.WithoutUpgrade;
        if (!needUpgradeCell)
        {
            upgradeSelected = false;
        }
        int upgradeCellIsUsed = needUpgradeCell ? 1 : 0;
        
        const int cellWidth = 130;

        Texture cellImage = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeLabelBox"];

        int count = ArmoryManager.GetItemsForType(currentArmoryItemType, true).Count + upgradeCellIsUsed;
        int width = cellWidth * count + 18 * (count + 1);

        width = width > (Screen.width - 36) ? (Screen.width - 36) : width;

        int maxObjectOnDialog = Assets.Scripts.Utils.Common.IsPanoramicScreenSupported() ? 7 : 6; 
        
        int fromObject = count >= maxObjectOnDialog ? 0 : (int)currentHelicopterUpgradeType + count - maxObjectOnDialog;
        int left = 10 + (fromObject > 0 ? fromObject : 0) * (18 + cellWidth);


        Rect rectBase = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, 378, width, cellImage.height + 82);
        Texture cellPointerLeftTop = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeLabelPointer"];
        Rect rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, cellWidth * (int)currentHelicopterUpgradeType + 50, 454 + cellImage.height - 2, cellPointerLeftTop.width, cellPointerLeftTop.height, cellWidth * (int)currentHelicopterUpgradeType);
        while (left + rectBase.width < rectPointer.x + rectPointer.width)
        {
            left += (cellWidth + 18);
        }
        rectBase.x = left;
        

        int i = left;

        int j = 0;

        int dIndent = 0;
        switch (ScreenshotsManager.CurrentScreenshotType)
        {
            case ScreenshotsType.Portrait:
                dIndent = 10;
                break;
            case ScreenshotsType.Landscape:
                dIndent = 17;
                break;
        }

        int moveToRightAndLeft = GuiMenuCommon.Draw.GetLeftForIcon(5, 6, 0);
        int moveTopAndBottom = 514 - GuiMenuConsts.CornersTopTouchSliderOffset;

        if (needUpgradeCell)
        {
            bool isTypeGold = helicopterUpgradeLevelToBuy == HelicopterUpgradeLevel.Level3;
            bool canPressButton = UpgradeHelper.IsEnoughMoneyToBuyUpgrade(currentHelicopterUpgradeType, helicopterUpgradeLevelToBuy);

            Texture upgradeCellImage = upgradeSelected ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNoOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNo"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i - 2, moveTopAndBottom, upgradeCellImage.width, upgradeCellImage.height, moveToRightAndLeft);
            rect.x = left + (dIndent == 10 ? DeviceMultipliers.ConvertToHorizontalMultiplier(2) : 0);
            GUI.DrawTexture(rect, upgradeCellImage);
            if (!upgradeSelected || canPressButton)
            {
                object[] upgradeButtonObjects = { currentHelicopterUpgradeType, helicopterUpgradeLevelToBuy };
                ButtonHelper.Button(rect, OnUpgradeClick, upgradeButtonObjects);
            }

            FontHelper.SetFontSize(FontSize.Pt18);

            Texture buttonImage = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinLineOff"];
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 479, Mathf.RoundToInt(upgradeCellImage.width - 3), 24, moveTopAndBottom, moveToRightAndLeft);
            rect.x = left + (dIndent == 10 ? DeviceMultipliers.ConvertToHorizontalMultiplier(2) : 0) + 2;
            GUI.DrawTexture(rect, buttonImage);
            rect.y += 3;
            FontHelper.SetFontSize(FontSize.Pt18);
            string upgradeButtonText = LocalizationManager.ToLocalizedString(LocalizationKey.UpgradeHelicopter).ToUpper();
            GUIStyle style = StyleHelper.LabelStyle;
            style.normal.textColor = Color.black;
            style.alignment = TextAnchor.MiddleCenter;
            LabelHelper.GuiLabel(rect, upgradeButtonText, style);

            FontHelper.SetFontSize(FontSize.Pt24);
            string cashText = MoneyHelper.GetFormattedMoneyString(MoneyHelper.GetCostOfUpgrade(Profile.Pilot.Helicopter.HelicopterModelType, currentHelicopterUpgradeType, helicopterUpgradeLevelToBuy, true));
            style.alignment = TextAnchor.MiddleLeft;
            int cashStringWidth = StyleHelper.GetStringWidth(cashText, style);
            Texture goldOrSilverImage = isTypeGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
            int horizontalMargin = DeviceMultipliers.ConvertToHorizontalMultiplier(5);

            int blockWidth = cashStringWidth + goldOrSilverImage.width + horizontalMargin;

            int offsetToCenterHelicopter = canPressButton ? upgradeSelected ? 35 : 20 : 20;

            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, DeviceMultipliers.ConvertToHorizontalMultiplier(500), 390 + offsetToCenterHelicopter + 10, 130 - 20, 100 - 10);
            rect.x = left + (dIndent == 10 ? DeviceMultipliers.ConvertToHorizontalMultiplier(2) : 0) + 9;
            rect.x += (130 - blockWidth) / 2 + goldOrSilverImage.width + horizontalMargin;

            if (canPressButton)
            {
                style.normal.textColor = isTypeGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
            }
            else
            {
                style.normal.textColor = ColorHelper.DarkGreyColor;
            }

            LabelHelper.GuiLabel(rect, cashText, style);
            rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, DeviceMultipliers.ConvertToHorizontalMultiplier(goldOrSilverImage.width), 390 + offsetToCenterHelicopter, goldOrSilverImage.width, goldOrSilverImage.height, DeviceMultipliers.ConvertToHorizontalMultiplier(480), 408);
            rect.x = left + (dIndent == 10 ? DeviceMultipliers.ConvertToHorizontalMultiplier(2) : 0) + 9;
            rect.x += (int)((130 - blockWidth) / 2);
            GUI.DrawTexture(rect, goldOrSilverImage);

            if (upgradeSelected && canPressButton)
            {
                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, DeviceMultipliers.ConvertToHorizontalMultiplier(130), 402, 130, 24);
                rect.x = left + (dIndent == 10 ? DeviceMultipliers.ConvertToHorizontalMultiplier(2) : 0) + 9;
                FontHelper.SetFontSize(FontSize.Pt24);
                style.alignment = TextAnchor.MiddleCenter;
                style.normal.textColor = isTypeGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                upgradeButtonText = LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper();
                LabelHelper.GuiLabel(rect, upgradeButtonText, style);
            }

            i += Mathf.RoundToInt(dIndent + rect.width);

            j++;
        }

        foreach (ArmoryItemBase armoryItem in ArmoryManager.GetItemsForType(currentArmoryItemType, true))
        {
            bool isSelected = !upgradeSelected && armoryItem.ArmoryItem == currentArmoryItem;
            Texture itemImage = armoryItem.ItemIcon;

            Texture itemCellImage = isSelected ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNoOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNo"];

            GUIStyle style = StyleHelper.LabelStyle;

            Rect rectIcon = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i - 2, moveTopAndBottom, itemCellImage.width, itemCellImage.height, moveToRightAndLeft);
            float cellXOffsetTemp = (9 + (dIndent == 10 ? DeviceMultipliers.ConvertToHorizontalMultiplier(2) : 0)) + (dIndent + rectIcon.width) * j;
            rectIcon.x = left - 2 + cellXOffsetTemp;

            GUI.DrawTexture(rectIcon, itemCellImage);

            if (isSelected && !ArmoryManager.IsDefaultItem(armoryItem.ArmoryItem))
            {
                bool canPressButton = true;

                rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390, 130, 24);
                rectPointer.x = left + cellXOffsetTemp;
                FontHelper.SetFontSize(FontSize.Pt24);
                style.alignment = TextAnchor.MiddleCenter;
                if (canPressButton)
                {
                    style.normal.textColor = armoryItem.IsGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                }
                else
                {
                    style.normal.textColor = ColorHelper.DarkGreyColor;
                }

                if (canPressButton)
                {
                    LabelHelper.GuiLabel(rectPointer, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), style);
                }
                FontHelper.SetFontSize(FontSize.Pt18);
                string costString = MoneyHelper.GetFormattedMoneyString(armoryItem.Price);
                style.alignment = TextAnchor.MiddleLeft;
                int costStringWidth = StyleHelper.GetStringWidth(costString, style);
                Texture goldOrSilverTexture = armoryItem.IsGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                int margin = 5;

                int blockWidth = costStringWidth + goldOrSilverTexture.width + margin;

                int offsetToCenterHelicopter = canPressButton ? 24 : 12;

                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390 + offsetToCenterHelicopter + 10, 130 - 20, 100 - 10);
                rect.x = left + cellXOffsetTemp;
                rect.x += (130 - blockWidth) / 2 + goldOrSilverTexture.width + margin;
                LabelHelper.GuiLabel(rect, costString, style);

                rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390 + offsetToCenterHelicopter, goldOrSilverTexture.width, goldOrSilverTexture.height);
                rect.x = left + cellXOffsetTemp;
                rect.x += (int)((130 - blockWidth) / 2);
                GUI.DrawTexture(rect, goldOrSilverTexture);

                rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 438, 130, 24);
                rectPointer.x = left + cellXOffsetTemp;
                FontHelper.SetFontSize(FontSize.Pt24);
                style.alignment = TextAnchor.MiddleCenter;
                if (canPressButton)
                {
                    style.normal.textColor = ColorHelper.AlmostWhiteColor;
                }
                else
                {
                    style.normal.textColor = ColorHelper.DarkGreyColor;
                }
                string text = "x" + ArmoryManager.GetPackSize(currentArmoryItem);
                LabelHelper.GuiLabel(rectPointer, text, style);
            }
            else
            {
                const int offsetFromBottom = 390;
                Rect itemIconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, offsetFromBottom + (72 - itemImage.height) / 2, itemImage.width, itemImage.height);
                itemIconRect.x =  left + cellXOffsetTemp;
                itemIconRect.x = itemIconRect.x + (rectIcon.width - itemIconRect.width) / 2;
                GUI.DrawTexture(itemIconRect, itemImage, ScaleMode.ScaleToFit);
            }

            object[] armoryItemObjects = { armoryItem.ArmoryItem, armoryItem.ArmoryItemType };

            ButtonHelper.Button(rectIcon, OnSelectArmoryItemClick, armoryItemObjects);

            rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 482, Mathf.RoundToInt(rectIcon.width + dIndent), 24);
            rectPointer.x = left - (rectPointer.width - rectIcon.width) / 2 + cellXOffsetTemp;
            FontHelper.SetFontSize(FontSize.Pt18);
            style = StyleHelper.LabelStyle;
            style.normal.textColor = (!upgradeSelected && armoryItem.ArmoryItem == currentArmoryItem) ? ColorHelper.AlmostWhiteColor : ColorHelper.GreyColor;
            style.alignment = TextAnchor.MiddleCenter;
            LabelHelper.GuiLabel(rectPointer, armoryItem.NameShort.ToUpper(), style);

            if (!ArmoryManager.IsDefaultItem(armoryItem.ArmoryItem) && !isSelected && ArmoryManager.GetCount(armoryItem.ArmoryItem) > 0)
            {
                rectPointer = RectHelper.CreateScaledRect(ScaleType.ScalePosition, i, 390, 40, 28);
                rectPointer.x = left + cellXOffsetTemp;

                FontHelper.SetFontSize(FontSize.Pt24);
                style = StyleHelper.LabelStyle;
                style.normal.textColor = ColorHelper.AlmostWhiteColor;
                style.alignment = TextAnchor.MiddleCenter;
                LabelHelper.GuiLabel(rectPointer, armoryItem.CountPurchased.ToString(), style);
            }

            i += Mathf.RoundToInt(dIndent + rectIcon.width);

            j++;
        }
    }

    /// <summary>
    /// Fills the panel next to the icons. The title is "UPGRADE" or the item's name. The body is
    /// the item's description, or, with the upgrade cell selected, text for the upgrade type and
    /// the level about to be bought.
    /// </summary>
    private static void DrawSidePanel(HelicopterUpgradeLevel helicopterUpgradeLevelToBuy)
    {
        // The panel's x is scaled by the ratio of the device's horizontal multiplier to its size
        // multiplier, so it keeps its place across screen shapes.
        int panelDeviceMultiplierOffset = (int)(535 * DeviceMultipliers.HorizontalMultiplier / DeviceMultipliers.SizeMultiplier);

        Texture panelImage = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"];
        var rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, panelDeviceMultiplierOffset, 135, 335, 200, GuiMenuConsts.MainWindowLeftNotScaleFrom, 135);

        GUI.DrawTexture(rect, panelImage);

        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, panelDeviceMultiplierOffset + 5, 135, 325, 60, GuiMenuConsts.MainWindowLeftNotScaleFrom, 135);
        FontHelper.SetFontSize(FontSize.Pt30);
        GUIStyle textStyle = StyleHelper.LabelStyle;
        textStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        textStyle.alignment = TextAnchor.MiddleCenter;
        string upgradeName = upgradeSelected ? LocalizationManager.ToLocalizedString(LocalizationKey.UpgradeHelicopter).ToUpper() : ArmoryManager.GetName(currentArmoryItem).ToUpper();
        LabelHelper.GuiLabel(rect, upgradeName, textStyle);
        rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, panelDeviceMultiplierOffset + 5, 195, 325, 140, GuiMenuConsts.MainWindowLeftNotScaleFrom, 135);
        FontHelper.SetFontSize(FontSize.Pt24);
        textStyle = StyleHelper.LabelStyle;
        textStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
        textStyle.alignment = TextAnchor.MiddleCenter;
        // This is the default body. It is replaced only in the upgrade case below.
        string description = ArmoryManager.GetDescription(currentArmoryItem);
        // Each upgrade type maps levels 1 to 3 to a localized text. WithoutUpgrade or any other
        // level gives an empty body.
        if (upgradeSelected)
        {
            switch (currentHelicopterUpgradeType)
            {
                case HelicopterUpgradeType.Bullet:
                    switch (helicopterUpgradeLevelToBuy)
                    {
                        case HelicopterUpgradeLevel.Level1:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeGun1);
                            break;
                        case HelicopterUpgradeLevel.Level2:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeGun2);
                            break;
                        case HelicopterUpgradeLevel.Level3:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeGun3);
                            break;
                        default:
                            description = string.Empty;
                            break;
                    }
                    break;
                case HelicopterUpgradeType.Rocket:
                    switch (helicopterUpgradeLevelToBuy)
                    {
                        case HelicopterUpgradeLevel.Level1:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeRocket1);
                            break;
                        case HelicopterUpgradeLevel.Level2:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeRocket2);
                            break;
                        case HelicopterUpgradeLevel.Level3:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeRocket3);
                            break;
                        default:
                            description = string.Empty;
                            break;
                    }
                    break;
                case HelicopterUpgradeType.AutoAimingRocket:
                    switch (helicopterUpgradeLevelToBuy)
                    {
                        case HelicopterUpgradeLevel.Level1:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeMissile1);
                            break;
                        case HelicopterUpgradeLevel.Level2:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeMissile2);
                            break;
                        case HelicopterUpgradeLevel.Level3:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeMissile3);
                            break;
                        default:
                            description = string.Empty;
                            break;
                    }
                    break;
                case HelicopterUpgradeType.Speed:
                    switch (helicopterUpgradeLevelToBuy)
                    {
                        case HelicopterUpgradeLevel.Level1:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeActive1);
                            break;
                        case HelicopterUpgradeLevel.Level2:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeActive2);
                            break;
                        case HelicopterUpgradeLevel.Level3:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradeActive3);
                            break;
                        default:
                            description = string.Empty;
                            break;
                    }
                    break;
                case HelicopterUpgradeType.Strength:
                    switch (helicopterUpgradeLevelToBuy)
                    {
                        case HelicopterUpgradeLevel.Level1:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradePassive1);
                            break;
                        case HelicopterUpgradeLevel.Level2:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradePassive2);
                            break;
                        case HelicopterUpgradeLevel.Level3:
                            description = LocalizationManager.ToLocalizedString(LocalizationKey.HangarUpgradePassive3);
                            break;
                        default:
                            description = string.Empty;
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        LabelHelper.GuiLabel(rect, description, textStyle);
    }

    /// <summary>
    /// A two-step purchase. The first click only selects the upgrade cell, and a click on the
    /// already selected cell goes to the buy handler with (type, level).
    /// </summary>
    private static void OnUpgradeClick(object[] objects)
    {
        if (upgradeSelected)
        {
            OnBuyArmoryItemClick(objects);
        }
        else
        {
            upgradeSelected = true;
        }
    }

    /// <summary>
    /// Clicking the already selected, non-default item while no upgrade is selected buys one pack.
    /// Any other click selects the item. When the pilot has none in stock, ArmoryManager is set to
    /// the type's default item, while the hangar still highlights the clicked one.
    /// </summary>
    private static void OnSelectArmoryItemClick(object[] objects)
    {
        // The cast needs objects[0] to hold an ArmoryItem, which the strip buttons supply.
        if ((ArmoryItem) objects[0] == currentArmoryItem && !ArmoryManager.IsDefaultItem(currentArmoryItem) && !upgradeSelected)
        {
            OnBuyArmoryItemClick(objects);
        }
        else
        {
            currentArmoryItem = (ArmoryItem)objects[0];
            currentArmoryItemType = (ArmoryItemType)objects[1];

            if (ArmoryManager.GetCount(currentArmoryItem) <= 0)
            {
                ArmoryManager.SelectItem(ArmoryManager.GetDefaultItemForType(currentArmoryItemType), currentArmoryItemType);
            }
            else
            {
                ArmoryManager.SelectItem(currentArmoryItem, currentArmoryItemType);
            }
        }

        // Runs after either branch, so selecting or buying an armory item always moves the
        // selection off the upgrade cell.
        upgradeSelected = false;
    }

    /// <summary>
    /// Buys whatever the strip has selected. With the upgrade cell selected, objects carries (type,
    /// level). Otherwise it buys one pack of currentArmoryItem and ignores objects.
    /// </summary>
    private static void OnBuyArmoryItemClick(object[] objects)
    {
        #region Buy Upgrade

        if (upgradeSelected)
        {
            HelicopterUpgradeType helicopterUpgradeType = (HelicopterUpgradeType)objects[0];
            HelicopterUpgradeLevel helicopterUpgradeLevelToBuy = (HelicopterUpgradeLevel)objects[1];
            bool isTypeGold = helicopterUpgradeLevelToBuy == HelicopterUpgradeLevel.Level3;

            int itemCost = MoneyHelper.GetCostOfUpgrade(Profile.Pilot.Helicopter.HelicopterModelType, helicopterUpgradeType, helicopterUpgradeLevelToBuy, true);
            // Upgrades to Level3 are paid in gold and lower levels in money. For example, a cost
            // of 300 at Level2 needs Money ≥ 300.
            bool haveNeedCount = isTypeGold ? itemCost <= Profile.Pilot.Gold : itemCost <= Profile.Pilot.Money;

            if (!haveNeedCount)
            {
                // When funds are short, the message gets the currency kind and the cost, and
                // nothing is bought.
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { isTypeGold, itemCost });
            }
            else
            {
                UpgradeHelper.BuyUpgrade(helicopterUpgradeType, helicopterUpgradeLevelToBuy);
            }
        }
        else
        {
            #endregion
            bool isTypeGold = ArmoryManager.GetIsGold(currentArmoryItem);
            // The armory price is checked after the VIP discount, and the same discount is passed
            // to PurchaseItem.
            int itemCost = ArmoryManager.GetPriceWithDiscount(currentArmoryItem, VipStatusHelper.ArmoryDiscountInPercentages);
            bool haveNeedCount = isTypeGold ? itemCost <= Profile.Pilot.Gold : itemCost <= Profile.Pilot.Money;
            if (!haveNeedCount)
            {
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { isTypeGold, itemCost });
            }
            else
            {
                // The item is selected before it is bought, so the purchased pack becomes the
                // active one.
                ArmoryManager.SelectItem(currentArmoryItem, currentArmoryItemType);
                ArmoryManager.PurchaseItem(currentArmoryItem, 1, VipStatusHelper.ArmoryDiscountInPercentages);

                HelicopterModelType helicopterModelType = Profile.Pilot.HelicopterModelType;
                // Logs the purchase under the current helicopter model, with the item name and its
                // discounted cost.
                Analytics.LogEvent("Shop Armory", "armbuy_" + helicopterModelType, currentArmoryItem.ToString(), itemCost);
            }
        }
    }

    private static void OnGoToBank(object[] objects)
    {
        bool isPrePurchase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.Helicopter.HelicopterModelType).IsPrePurchase;

        if (isPrePurchase)
        {
            ProfileHelicopterHelper.SelectPrevHelicopter();
            ChangeHelicopter();
        }
        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Purchase, 0.3f);
    }

    private static void OnBuyRefuse(object[] objects)
    {
    }

    /// <summary>
    /// The helicopter-shop button appears only when helicopters are for sale. Without it, Armament
    /// moves into the left slot, shifted by the gap between the right and central button offsets so
    /// it keeps its position. Boosts is always drawn on the right.
    /// </summary>
    private static void DrawTopButtons()
    {
        const int windowTop = 180;
        const int buttonTop = 70;

        bool isShopAvalible = ProfileHelicopterHelper.HelicoptersForShop.Count > 0;
        if (isShopAvalible)
        {
            GuiMenuCommon.Draw.DrawTopLeftButton(windowTop, buttonTop, LocalizationManager.ToLocalizedString(LocalizationKey.HeliShop), OnShopClick, true, false, false, false, 0, true, true);
            GuiMenuCommon.Draw.DrawTopCentralButton(windowTop, buttonTop, LocalizationManager.ToLocalizedString(LocalizationKey.Armament), OnArmoryClick, true, true, true);
        }
        else
        {
            int firstButtonIndex = (int)(GuiMenuConsts.MainWindowRightButtonLeftOffset - GuiMenuConsts.MainWindowRightLeftCentralButtonLeftOffset);
            GuiMenuCommon.Draw.DrawTopLeftButton(windowTop + firstButtonIndex, buttonTop, LocalizationManager.ToLocalizedString(LocalizationKey.Armament), OnArmoryClick, true, true, true, false, 0, true, false);
        }
        
        GuiMenuCommon.Draw.DrawTopRightButton(windowTop, buttonTop, LocalizationManager.ToLocalizedString(LocalizationKey.Boosts), OnImprovementsClick);
    }

    private static void DrawNewStatusIcon()
    {
        var icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTournamentStatusIconNew"];

        const int windowTop = 160;

        var top = windowTop + 344;

        if (!Version.IsMobileOs && DialogsHelper.CurrentDialog == GameDialog.MainMenu)
        {
            top += 10;
        }

        if (icon != null)
        {
            const int windowLeft = 162;
            var iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + 20 - icon.width / 2, top + 17, icon.width, icon.height, windowLeft, top);
            GUI.DrawTexture(iconRect, icon);
        }
    }

    /// <summary>
    /// Opens the boosts dialog. A pre-purchase helicopter is first swapped back to the previous
    /// owned one. The dialog starts on the boost passed in objects[0], or on Shield when none is
    /// given.
    /// </summary>
    private static void OnImprovementsClick(object[] objects)
    {
        bool isPrePurchase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.Helicopter.HelicopterModelType).IsPrePurchase;
        if (isPrePurchase)
        {
            ProfileHelicopterHelper.SelectPrevHelicopter();
            ChangeHelicopter();
        }
        // Keyboard calls pass null, so they always open on Shield.
        if (objects != null && objects.Length > 0 && objects[0] is UpgradeBonus)
        {
            UpgradeBonus ub = (UpgradeBonus)objects[0];
            GuiMenuUpgradeBonus.CurrentUpgradeBonus = ub;
        }
        else
        {
            GuiMenuUpgradeBonus.CurrentUpgradeBonus = UpgradeBonus.Shield;
        }

        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.UpgradeBonus);
    }

    /// <summary>
    /// Repair is shown only while the helicopter needs it, the same condition Enter uses on level
    /// 2.
    /// </summary>
    private static void DrawRepairButton()
    {
        if (Profile.Pilot.Helicopter.NeedToRepair)
        {
            GuiMenuCommon.Draw.DrawBottomCentralButton(LocalizationManager.ToLocalizedString(LocalizationKey.Repair), OnRepairClick, 15, 370);
        }
    }

    /// <summary>
    /// Draws the skin icon in slot 5 of 6. With a controller, it is highlighted only while selected
    /// with focus outside the skin row, so focus inside the row highlights the skin entry instead.
    /// Without a controller, selection alone highlights it.
    /// </summary>
    private static void DrawSkinIcon()
    {
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconSkin"],
            LocalizationManager.ToLocalizedString(LocalizationKey.Skin),
            OnSkinIconClick, null, 5, 6, GameControllerApple.IsConnected || JoystickGameController.IsHasKnowPads ? isSkinIconSelected && !skinFocusOn : isSkinIconSelected,
            false, true, 1, false, 0, false, false, 0, false, 0, false, "Skins");

        if (isSkinIconSelected)
        {
            DrawSkinDrawUps();
        }
    }

    /// <summary>
    /// Draws one purchase entry per possible skin, each calling OnSkinClick with its skin.
    /// </summary>
    private static void DrawSkinDrawUps()
    {
        foreach (Skin skin in possibleSkinListIncludingDefaultSkin)
        {
            SkinType skinType = skin.GetSkinType();
            // Uses IndexOf, so if a skin appears twice only its first position can match
            // selectedSkinIndex.
            bool isSkinSelected = selectedSkinIndex == possibleSkinListIncludingDefaultSkin.IndexOf(skin);
            // An entry stays pressable unless it is the selected skin, not owned, and a purchase
            // is armed.
            bool canPress = !isBuyingSkin || !isSkinSelected || skin.HasPilotSkin();
            bool isSkinBought = !skin.HasPilotSkin();
            // A skin the pilot doesn't own counts as locked when the pilot's rank can't have this
            // helicopter model.
            bool isSkinLocked = !skin.HasPilotSkin() && !RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, Profile.Pilot.Helicopter.HelicopterModelType);
            bool isCurrentSkin = skin == Profile.Pilot.Helicopter.SelectedSkin;
            string localizationSpecialSkin = null;
            if (skinType == SkinType.Ghost)
            {
                localizationSpecialSkin = "Skins";
            }
            // The controller focus frame is drawn only for the selected entry while focus is
            // inside the skin row.
            GuiMenuCommon.Draw.DrawDropUpBuySkin(OnSkinClick, skin, skinType.GetIconForSkinType(), skinType.GetNameForSkinType(), skin.GetPriceForSkin(), skinType.GetIndexForSkinType(), 6, canPress, isSkinBought, isSkinLocked, (GameControllerApple.IsConnected || JoystickGameController.IsHasKnowPads) && (selectedSkinIndex == possibleSkinListIncludingDefaultSkin.IndexOf(skin) && skinFocusOn), isCurrentSkin, localizationSpecialSkin);
        }
    }

    /// <summary>
    /// Extra damage for one weapon type, shown as "+n" in the damage row. It is non-zero only for
    /// the highlighted type. With its upgrade cell selected below Level3, it is the upgrade's added
    /// value. Otherwise it is the current armory item's bonus.
    /// </summary>
    private static int GetAddidionalValueForDamage(HelicopterUpgradeType helicopterUpgradeType)
    {
        int addidionalValueForDamage = 0;
        if (helicopterUpgradeType == currentHelicopterUpgradeType && isIconButtonSelected)
        {
            HelicopterUpgradeLevel upgradeLevel = UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType);
            if (upgradeSelected && upgradeLevel != HelicopterUpgradeLevel.Level3)
            {
                addidionalValueForDamage = UpgradeHelper.GetParameterAdditionlaValue(helicopterUpgradeType);
            }
            else
            {
                addidionalValueForDamage = GetAdditionalDamageValueForArmoryItem(currentArmoryItem);
            }
        }
        return addidionalValueForDamage;
    }

    /// <summary>
    /// Weighted extra damage for the damage bar, on the same 6/2/1 weights as GetDamageValue. At
    /// most one of the three flags is 1, because only one type can be highlighted.
    /// </summary>
    private static int GetAdditionalDamageValue()
    {
        int additionalBullet = currentHelicopterUpgradeType == HelicopterUpgradeType.Bullet && isIconButtonSelected ? 1 : 0;
        int additionalRocket = currentHelicopterUpgradeType == HelicopterUpgradeType.Rocket && isIconButtonSelected ? 1 : 0;
        int additionalAutoRocket = currentHelicopterUpgradeType == HelicopterUpgradeType.AutoAimingRocket && isIconButtonSelected ? 1 : 0;

        // With the upgrade cell selected, the upgrade's added value is used, even when the type is
        // at Level3, unlike GetAddidionalValueForDamage.
        if (upgradeSelected)
        {
            return UpgradeHelper.GetParameterAdditionlaValue(HelicopterUpgradeType.Bullet) * 6 * additionalBullet +
                              UpgradeHelper.GetParameterAdditionlaValue(HelicopterUpgradeType.Rocket) * 2 * additionalRocket +
                              UpgradeHelper.GetParameterAdditionlaValue(HelicopterUpgradeType.AutoAimingRocket) * additionalAutoRocket;
        }
        // For example, a fire item with modifier 5 and Bullet highlighted adds 5 × 6 = 30.
        int value = GetAdditionalDamageValueForArmoryItem(currentArmoryItem);
        return value * 6 * additionalBullet + value * 2 * additionalRocket + value * additionalAutoRocket;
    }

    /// <summary>
    /// The armory bonus in damage points. Fire and explosive items use their modifier as a flat
    /// value. Piercing treats the modifier as a percentage of the current bullet value. Other items
    /// add 0.
    /// </summary>
    private static int GetAdditionalDamageValueForArmoryItem(ArmoryItem armoryItem)
    {
        int value = 0;
        switch (armoryItem)
        {
            case ArmoryItem.GunFire:
                value = ArmoryManager.GetValueModifier(armoryItem);
                break;
            // For example, bullet 40 with modifier 25 gives round(40 × 25 × 0.01) = 10.
            case ArmoryItem.GunPiercing:
                value = Mathf.RoundToInt(UpgradeHelper.GetParameterValueForCurrentHelicopter(HelicopterUpgradeType.Bullet) * ArmoryManager.GetValueModifier(armoryItem) * 0.01f);
                break;
            case ArmoryItem.RocketFire:
                value = ArmoryManager.GetValueModifier(armoryItem);
                break;
            case ArmoryItem.RocketExplosive:
                value = ArmoryManager.GetValueModifier(armoryItem);
                break;
            default:
                break;
        }
        return value;
    }

    /// <summary>
    /// Shows the current value of one weapon, with "+extra" added when that weapon is highlighted
    /// and has a non-zero extra. For example, "40+10".
    /// </summary>
    private static string GetDamageString(HelicopterUpgradeType helicopterUpgradeType)
    {
        string value = UpgradeHelper.GetParameterValueForCurrentHelicopter(helicopterUpgradeType).ToString();
        if (currentHelicopterUpgradeType == helicopterUpgradeType && isIconButtonSelected)
        {
            int addidionalValueForDamage = GetAddidionalValueForDamage(helicopterUpgradeType);

            value = addidionalValueForDamage != 0 ? string.Format("{0}+{1}", value, addidionalValueForDamage) : value;
        }
        return value;
    }

    /// <summary>
    /// Bullets count 6 times, rockets twice and auto-aim rockets once. GetMaxDamageValue uses the
    /// same weights so the bar ratio stays comparable.
    /// </summary>
    private static int GetDamageValue()
    {
        return UpgradeHelper.GetParameterValueForCurrentHelicopter(HelicopterUpgradeType.Bullet) * 6 +
                           UpgradeHelper.GetParameterValueForCurrentHelicopter(HelicopterUpgradeType.Rocket) * 2 + 
                           UpgradeHelper.GetParameterValueForCurrentHelicopter(HelicopterUpgradeType.AutoAimingRocket);
    }

    private static int GetMaxDamageValue()
    {
        return UpgradeHelper.GetParameterMaxValue(HelicopterUpgradeType.Bullet) * 6 + 
                           UpgradeHelper.GetParameterMaxValue(HelicopterUpgradeType.Rocket) * 2 + 
                           UpgradeHelper.GetParameterMaxValue(HelicopterUpgradeType.AutoAimingRocket);
    }

    /// <summary>
    /// Buys the skin when the pilot has at least its price in gold. Otherwise the skin row is
    /// toggled through OnSkinIconClick and the not-enough-gold message is shown.
    /// </summary>
    private static void OnBuySkinClick(object[] skinParam)
    {
        // The skin arrives boxed in skinParam[0] and is unboxed as int, then cast to Skin.
        Skin skin = (Skin)(int)skinParam[0];
        if (Profile.Pilot.Gold >= skin.GetPriceForSkin())
        {
            OnBuySkinClickConfirm(skinParam);
        }
        else
        {
            OnSkinIconClick(null);
            GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, skin.GetPriceForSkin() });
        }
    }

    /// <summary>
    /// After buying, the skin list is rebuilt, which also closes the skin row. The keyboard path
    /// reopens it in CheckEnterKey.
    /// </summary>
    private static void OnBuySkinClickConfirm(object[] skinParam)
    {
        Skin skin = (Skin)(int)skinParam[0];
        skin.BuySkin();
        ResetSkinIcon();
    }

    /// <summary>
    /// Used by the keyboard. It buys directly without the gold/money comparison in
    /// OnBuyArmoryItemClick, then clears the highlight, which CheckEnterKey then sets again.
    /// </summary>
    private static void OnBuyUpgradeClick(object[] parameters)
    {
        HelicopterUpgradeType helicopterUpgradeType = (HelicopterUpgradeType)(int)parameters[0];
        HelicopterUpgradeLevel helicopterUpgradeLevelToBuy = (HelicopterUpgradeLevel)(int)parameters[1];

        UpgradeHelper.BuyUpgrade(helicopterUpgradeType, helicopterUpgradeLevelToBuy);
        isIconButtonSelected = false; 
    }

    /// <summary>
    /// Clears the icon highlight before the shared repair handling, so the arrows and stat rows
    /// return to their normal state.
    /// </summary>
    private static void OnRepairClick(object[] objects)
    {
        isIconButtonSelected = false;
        GuiMenuHelper.OnRepairClick(objects);
    }

    /// <summary>
    /// Used as the cancel callback of the sell alert. Clearing the flag stops OnGui from showing
    /// the alert again.
    /// </summary>
    private static void OnSellCancelClick(object[] parameters)
    {
        isSellButtonPressed = false;
        isIconButtonSelected = false;
    }

    /// <summary>
    /// A two-step sell. The first call only raises isSellButtonPressed so OnGui shows the
    /// confirmation. The alert's confirm then calls back here to sell and reset the 3D model.
    /// </summary>
    private static void OnSellClick(object[] objects)
    {
        if (isSellButtonPressed)
        {
            isSellButtonPressed = false;
            ProfileHelicopterHelper.SellHelicopter();
            GuiMenuCommon.Helicopter.InitializeHelicopter();
        }
        else
        {
            isSellButtonPressed = true;
        }
        isIconButtonSelected = false;
    }

    /// <summary>
    /// Opens the helicopter shop. A pre-purchase helicopter is first swapped back to the previous
    /// owned one.
    /// </summary>
    private static void OnShopClick(object[] objects)
    {
        bool isPrePurchase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.Helicopter.HelicopterModelType).IsPrePurchase;
        if (isPrePurchase)
        {
            ProfileHelicopterHelper.SelectPrevHelicopter();
            ChangeHelicopter();
        }
        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Shop);
    }

    private static void OnArmoryClick(object[] objects)
    {
    }

    /// <summary>
    /// True while focus is inside the skin row. Left/Right then change skins and Enter buys,
    /// instead of moving between icons.
    /// </summary>
    private static bool skinFocusOn;
    /// <summary>
    /// Set when a skin the pilot doesn't own is picked. A further click on the same skin then buys
    /// instead of only previewing. OnSkinIconClick clears it.
    /// </summary>
    private static bool isBuyingSkin;
    /// <summary>
    /// Three cases. A locked skin is only previewed. Clicking the skin already selected arms a
    /// purchase and then buys on the next click. A different skin is equipped if owned, or else
    /// previewed with a purchase armed.
    /// </summary>
    private static void OnSkinClick(object[] skinParam)
    {
        Skin skin = (Skin)(int)skinParam[0];
        // Same lock rule as the drawn entries: not owned, and the pilot's rank can't have this
        // helicopter model.
        bool isLocked = !skin.HasPilotSkin() && !RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, Profile.Pilot.Helicopter.HelicopterModelType);
        if (isLocked)
        {
            selectedSkinIndex = possibleSkinListIncludingDefaultSkin.IndexOf(skin);
            GuiMenuCommon.Helicopter.ChangeTexture(skin, Profile.Pilot.HelicopterModelType);
        }
        else if (selectedSkinIndex == possibleSkinListIncludingDefaultSkin.IndexOf(skin))
        {
            // Owned skins do nothing on a repeat click. For one not owned, the first repeat click
            // arms the purchase and the next one calls OnBuySkinClick.
            if (!skin.HasPilotSkin())
            {
                if (isBuyingSkin)
                {
                    OnBuySkinClick(skinParam);
                }
                else
                {
                    isBuyingSkin = !isBuyingSkin;
                }
            }
        }
        else
        {
            // Owned skins become the helicopter's selected skin at once. Others are only shown on
            // the model.
            if (skin.HasPilotSkin())
            {
                Profile.Pilot.Helicopter.SelectedSkin = skin;
            }
            else
            {
                isBuyingSkin = true;
            }

            // Recorded before ChangeTexture, so the drawn entries and the next click compare
            // against the new index.
            selectedSkinIndex = possibleSkinListIncludingDefaultSkin.IndexOf(skin);
            GuiMenuCommon.Helicopter.ChangeTexture(skin, Profile.Pilot.HelicopterModelType);
        }
    }

    /// <summary>
    /// Toggles the skin row. It resets the 3D model and the skin list, drops any armed purchase and
    /// clears the upgrade highlight so only one row is active.
    /// </summary>
    private static void OnSkinIconClick(object[] objects)
    {
        GuiMenuCommon.Helicopter.InitializeHelicopter();

        // ResetSkinIcon clears isSkinIconSelected, so the value before the call has to be saved to
        // be able to flip it.
        bool oldIsSkinIconSelectedValue = isSkinIconSelected;
        isIconButtonSelected = false;
        isBuyingSkin = false;
        ResetSkinIcon();
        if (isSkinIconSelected)
        {
            slider.Reset();
        }
        isSkinIconSelected = !oldIsSkinIconSelectedValue;
    }

    /// <summary>
    /// Rebuilds the skin list for the current model and whether it was bought in the store, closes
    /// the skin row and points selectedSkinIndex at the equipped skin.
    /// </summary>
    private static void ResetSkinIcon()
    {
        isSkinIconSelected = false;
        possibleSkinListIncludingDefaultSkin = SkinHelper.GetPossibleSkinList(Profile.Pilot.HelicopterModelType, Profile.Pilot.HelicopterBoughtInStore);
        // IndexOf gives -1 when the equipped skin is not in the list, so no entry counts as
        // selected.
        selectedSkinIndex = possibleSkinListIncludingDefaultSkin.IndexOf(Profile.Pilot.Helicopter.SelectedSkin);
    }

    /// <summary>
    /// Steps the profile to the next owned helicopter, then resets hangar state for it.
    /// </summary>
    private static void SelectNextHelicopterModel()
    {
        ProfileHelicopterHelper.SelectNextHelicopter();
        ChangeHelicopter();
    }

    /// <summary>
    /// Steps the profile to the previous owned helicopter, then resets hangar state for it.
    /// </summary>
    private static void SelectPrevHelicopterModel()
    {
        ProfileHelicopterHelper.SelectPrevHelicopter();
        ChangeHelicopter();
    }

    /// <summary>
    /// Click handler for an upgrade icon. Clicking the highlighted icon again removes the
    /// highlight, and clicking any other icon highlights it. The strip selection is reset to the
    /// armory item type linked to that upgrade.
    /// </summary>
    private static void SelectUpgradeType(object[] objects)
    {
        GuiMenuHelper.isAlertRepairShowed = false;
        GuiMenuCommon.Helicopter.InitializeHelicopter();
        ResetSkinIcon();
        HelicopterUpgradeType newHelicopterUpgradeType = (HelicopterUpgradeType)(int)objects[0];
        // The old type is compared before it is overwritten below.
        if (isIconButtonSelected && currentHelicopterUpgradeType == newHelicopterUpgradeType)
        {
            isIconButtonSelected = false;
        }
        else
        {
            isIconButtonSelected = true;
        }
        currentHelicopterUpgradeType = newHelicopterUpgradeType;
        upgradeSelected = false;
        // If the item the hangar was showing has run out, ArmoryManager goes back to the default
        // item of the old type before the type changes.
        if (ArmoryManager.GetCount(currentArmoryItem) <= 0)
        {
            ArmoryManager.SelectItem(ArmoryManager.GetDefaultItemForType(currentArmoryItemType), currentArmoryItemType);
        }
        // The shown item becomes whatever ArmoryManager already has selected for the new type.
        currentArmoryItemType = ArmoryManager.GetArmoryItemTypeForUpgradeType(newHelicopterUpgradeType);
        currentArmoryItem = ArmoryManager.GetSelectedItemForType(currentArmoryItemType);
    }

    #endregion
}
