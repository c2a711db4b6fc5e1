/*
 * Moves a menu selection index with a gamepad, with a cooldown between accepted inputs. Update
 * counts timeLeftToPressKey down to zero. JoystickGameControllerPressed acts on at most one input
 * per call, and only when the cooldown has run out, then restarts it.
 */
using Assets.Scripts.Localization;
using static Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public static class GuiMenuJoystick
    {
        /// <summary>
        /// A held direction therefore steps about four times per second.
        /// </summary>
        private const float TimeBeetweenPressingKeys = 0.25f;

        private static float timeLeftToPressKey;

        public static void Update()
        {
            UpdateTimeToPressKey();
        }

        private static bool CanPressKey
        {
            get { return timeLeftToPressKey <= 0; }
        }

        private static void UpdateTimeToPressKey()
        {
            if (timeLeftToPressKey > 0)
            {
                // Unscaled time keeps the cooldown running while game time is paused or slowed.
                // The value is clamped at zero.
                timeLeftToPressKey -= Time.unscaledDeltaTime;
                if (timeLeftToPressKey < 0)
                {
                    timeLeftToPressKey = 0;
                }
            }
        }

        public static void JoystickGameControllerPressed(ref int index, Delegates.DelegateWithoutParameters pressEnterDelegate)
        {
            if (JoystickGameController.IsHasKnowPads)
            {
                if (CanPressKey)
                {
                    // The axis dead zone is ±0.05. Left wins over right, and right wins over BUTX.
                    if (JoystickGameController.isPressed(ControllerButtons.LEFT) || JoystickGameController.AxisXInMenu < -0.05f)
                    {
                        // At index 0, left does nothing and starts no cooldown. Right has no upper
                        // bound here.
                        if (index > 0)
                        {
                            index--;
                            timeLeftToPressKey = TimeBeetweenPressingKeys;
                        }
                    }
                    else if (JoystickGameController.isPressed(ControllerButtons.RIGHT) || JoystickGameController.AxisXInMenu > 0.05f)
                    {
                        index++;
                        timeLeftToPressKey = TimeBeetweenPressingKeys;
                    }

                    else if (JoystickGameController.isPressed(ControllerButtons.BUTX))
                    {
                        // The cooldown starts only if a delegate was supplied.
                        if (pressEnterDelegate != null) 
                        {
                            pressEnterDelegate();
                            timeLeftToPressKey = TimeBeetweenPressingKeys;
                        }
                    }
                }
            }
        }
    }
