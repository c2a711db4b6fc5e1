/*
 * Keyboard and gamepad navigation for the mission chooser. Each Update polls left/right, up/down
 * and confirm input, then counts down a cooldown that every accepted press restarts, so a held key
 * or axis gives at most one step per 0.25 seconds. Left/right either move selectedMissionIndex
 * along AllMissions or step the selected mission's difficulty, depending on a mode flag that
 * up/down toggles. maxVisibleIndex tracks the last of five icons in view and scrolls the icon
 * strip when the selection leaves that window.
 */
using UnityEngine;
using Assets.Scripts.Utils;

public static partial class GuiMenuChooseMission
{
    private static class MenuKeyboard
    {
        #region Variables

        /// <summary>
        /// Seconds during which CanPressKey stays false after an accepted press.
        /// </summary>
        private const float TimeBeetweenPressingKeys = 0.25f;

        private static float timeLeftToPressKey;
        /// <summary>
        /// True while left/right move between missions; false while they change the selected
        /// mission's difficulty.
        /// </summary>
        private static bool choosingMissionNotComplexity;
        /// <summary>
        /// The visible window spans maxVisibleIndex - 4 through maxVisibleIndex.
        /// </summary>
        private static int maxVisibleIndex;

        #endregion

        #region Properties

        /// <summary>
        /// Blocks input during the cooldown and while an alert or the controller-instruction
        /// overlay is shown.
        /// </summary>
        private static bool CanPressKey { get { return timeLeftToPressKey <= 0 && !AlertHelper.IsActive && !AppleControllerInstruction.IsActive; } }
        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Must run after the outer Awake has chosen selectedMissionIndex. Index 5 of 15 missions
        /// gives a window ending at 7; index 13 would give 15, clamped to 14; indices 0 and 1 show
        /// the first five icons.
        /// </summary>
        public static void Awake()
        {
            choosingMissionNotComplexity = true;
            if (selectedMissionIndex > 1)
            {
                maxVisibleIndex = selectedMissionIndex + 2;
                if (AllMissions.Count - 1 < maxVisibleIndex)
                {
                    maxVisibleIndex = AllMissions.Count - 1;
                }
            }
            else
            {
                maxVisibleIndex = 4;
            }
        }

        public static void OnGui()
        {
            
        }

        public static void Update()
        {
            // Each accepted press starts the cooldown, so once one check succeeds, the checks
            // after it fail in the same frame.
            CheckLeftRightKeys();
            CheckUpDownKeys();
            CheckEnterKey();
            UpdateTimeToPressKey();
        }
        #endregion

        #region Private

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

        public static void LeftKeyPressed(object[] objects)
        {
            if (choosingMissionNotComplexity)
            {
                if (selectedMissionIndex != 0)
                {
                    selectedMissionIndex--;
                    // Window 2..6, moving from 2 to 1 gives 1 < 2, so the window becomes 1..5.
                    if (selectedMissionIndex < maxVisibleIndex - 5 + 1)
                    {
                        maxVisibleIndex--;
                        Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.OnArrowClick(new object[] { null, null, true, false });
                    }
                }
            }
            else
            {
                // Ordered so one press moves one step: Normal becomes Easy and the second test
                // then fails; Hard fails the first test and becomes Normal.
                if (AllMissions[selectedMissionIndex].ComplexityDegree == Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal)
                {
                    AllMissions[selectedMissionIndex].ComplexityDegree = Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy;
                }
                if (AllMissions[selectedMissionIndex].ComplexityDegree == Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard)
                {
                    AllMissions[selectedMissionIndex].ComplexityDegree = Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal;
                }
            }
        }

        public static void RightKeyPressed( object[] objects)
        {
            if (choosingMissionNotComplexity)
            {
                // A move right needs the next mission to be playable on Easy, so locked missions
                // cannot be reached.
                if (selectedMissionIndex != AllMissions.Count - 1)
                {
                    if (MissionHelper.CanPlayMission(AllMissions[selectedMissionIndex + 1].Key, Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy))
                    {
                        selectedMissionIndex++;
                        // Window 0..4, moving from 4 to 5 gives 5 > 4, so the window becomes 1..5.
                        if (selectedMissionIndex > maxVisibleIndex)
                        {
                            maxVisibleIndex++;
                            Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.OnArrowClick(new object[] { null, null, true, true });
                        }
                    }
                }
            }
            else
            {
                // Normal is tested before Easy so Easy rises only to Normal; in the other order
                // one press would pass both tests and reach Hard.
                if (AllMissions[selectedMissionIndex].ComplexityDegree == Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal
                    && MissionHelper.CanPlayMission(AllMissions[selectedMissionIndex].Key, Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard))
                {
                    AllMissions[selectedMissionIndex].ComplexityDegree = Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard;
                }
                if (AllMissions[selectedMissionIndex].ComplexityDegree == Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy
                    && MissionHelper.CanPlayMission(AllMissions[selectedMissionIndex].Key, Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal))
                {
                    AllMissions[selectedMissionIndex].ComplexityDegree = Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal;
                }
            }
        }

        private static void CheckUpDownKeys()
        {
            if (IsKeyPressed(KeyCode.UpArrow))
            {
                choosingMissionNotComplexity = false;
            }
            if (IsKeyPressed(KeyCode.DownArrow))
            {
                choosingMissionNotComplexity = true;
            }
        }

        private static void CheckEnterKey()
        {
            // Return goes through IsKeyPressed and its cooldown check; the X button checks
            // CanPressKey directly.
            if (IsKeyPressed(KeyCode.Return) || IsKeyPressed(KeyCode.KeypadEnter)|| (CanPressKey && (GameControllerApple.IsButtonX || (JoystickGameController.IsHasKnowPads &&  JoystickGameController.isPressed(ControllerButtons.BUTX)  ))))
            {
                timeLeftToPressKey = TimeBeetweenPressingKeys;
                OnPlayClick(null);
            }
        }

        private static void UpdateTimeToPressKey()
        {
            if (timeLeftToPressKey > 0)
            {
                // Unscaled time keeps the countdown running when Time.timeScale is zero.
                timeLeftToPressKey -= Time.unscaledDeltaTime;
                if (timeLeftToPressKey < 0)
                {
                    timeLeftToPressKey = 0;
                }
            }
        }

        /// <summary>
        /// An Apple controller's axes take priority over other known pads, with a 0.05 dead zone.
        /// Keys count on release, axes while held, and a true result restarts the cooldown.
        /// </summary>
        private static bool IsKeyPressed(KeyCode keyCode)
        {
            bool isAxisPressed = false;
            if(GameControllerApple.IsConnected)
            {
                switch(keyCode)
                {
                    case KeyCode.LeftArrow: isAxisPressed = GameControllerApple.AxisX < -0.05; break;
                    case KeyCode.RightArrow: isAxisPressed = GameControllerApple.AxisX > 0.05; break;
                    case KeyCode.UpArrow: isAxisPressed = GameControllerApple.AxisY > 0.05; break;
                    case KeyCode.DownArrow: isAxisPressed = GameControllerApple.AxisY < -0.05; break;
                }
            }
            else if(JoystickGameController.IsHasKnowPads)
            {
                switch(keyCode)
                {
                    case KeyCode.LeftArrow: isAxisPressed = JoystickGameController.AxisXInMenu < -0.05; break;
                    case KeyCode.RightArrow: isAxisPressed = JoystickGameController.AxisXInMenu > 0.05; break;
                    case KeyCode.UpArrow: isAxisPressed = JoystickGameController.AxisYInMenu > 0.05; break;
                    case KeyCode.DownArrow: isAxisPressed = JoystickGameController.AxisYInMenu < -0.05; break;
                }
            }
            
            bool isKeyPressed = CanPressKey && (Input.GetKeyUp(keyCode)||isAxisPressed);
            if (isKeyPressed)
            {
                timeLeftToPressKey = TimeBeetweenPressingKeys;
            }
            return isKeyPressed;
        }

        #endregion

        #endregion
    }
}
