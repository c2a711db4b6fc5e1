/*
 * Shows one localized training hint in a single label that is reused for every later message.
 * ShowMessage builds the label through GuiManager only for a message other than Empty, then sets
 * its text and shows it. GetKey picks the text key from the message type: for some types by
 * whether the game runs on a computer, for others by whether a known gamepad is connected. An
 * Empty message before any other builds nothing and leaves the label null.
 */
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The instructor's line of a training step across the top of the screen. The label is built
    /// on the first message; Empty hides it.
    /// </summary>
    public class GuiLearningMessages
    {
        private GuiLabel label;

        public void ShowMessage(LearningMessageType type)
        {
            if (type == LearningMessageType.Empty)
            {
                if (label != null)
                {
                    label.Visible = false;
                }

                return;
            }

            if (label == null)
            {
                // The box texture is tinted to half grey at half alpha; the text is drawn in
                // opaque white.
                GuiManager.Instance.InitGuiElement(out label, new GuiElementInitParameters
                {
                    TexturePath = "Textures/learningBox",
                    TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0.5f),
                    Position = new Vector2(0, -100),
                    Align = new Vector2(0.5f, 1),
                    FontPath = Font.Gost24,
                    TextAnchor = TextAnchor.MiddleCenter,
                    TextPosition = new Vector2(0, -100),
                    TextColor = new Color(1f, 1f, 1f, 1f)
                });
            }

            // The key is looked up again on every call, so a gamepad connected between two
            // messages changes which line the next one shows. A label hidden by Empty shows again
            // here with the new text.
            label.Text = LocalizationManager.ToLocalizedString(GetKey(type));
            label.Visible = true;
        }

        /// <summary>
        /// The computer and the gamepad have lines of their own where the controls differ.
        /// </summary>
        private static LocalizationKey GetKey(LearningMessageType type)
        {
            // Any non-mobile platform counts as a computer, so on a phone Moving gets the
            // accelerometer line and Altitude gets the joystick line.
            bool isPc = !Version.IsMobileOs;
            // The fire-related types choose by gamepad alone, so a computer with a known pad also
            // gets the joystick lines.
            bool isPad = JoystickGameController.IsHasKnowPads;
            switch (type)
            {
                case LearningMessageType.Moving:
                    return isPc ? LocalizationKey.LearningKeyboardMoving : LocalizationKey.LearningAccelerometr;
                case LearningMessageType.Altitude:
                    return isPc ? LocalizationKey.LearningKeyboardAltitude : LocalizationKey.LearningJoystick;
                case LearningMessageType.Bullets:
                    return LocalizationKey.LearningBullets;
                case LearningMessageType.Missiles:
                    return LocalizationKey.LearningMissiles;
                case LearningMessageType.FireButton:
                    return isPad ? LocalizationKey.LearningFireButtonJoystick : LocalizationKey.LearningFireButton;
                case LearningMessageType.FreeFlight:
                    return isPc ? LocalizationKey.TutorialKeyboardFreeFlight : LocalizationKey.TutorialFreeFlight;
                case LearningMessageType.BulletEnemy:
                    return isPad ? LocalizationKey.LearningBulletEnemyJoystick : LocalizationKey.LearningBulletEnemy;
                case LearningMessageType.MissileEnemy:
                    return isPad ? LocalizationKey.LearningMissileEnemyJoystick : LocalizationKey.LearningMissileEnemy;
                case LearningMessageType.AutoAimEnemy:
                    return isPad ? LocalizationKey.LearningAutoAimEnemyJoystick : LocalizationKey.LearningAutoAimEnemy;
                case LearningMessageType.Health:
                    return LocalizationKey.LearningHealth;
                // Any type without its own case gets the calibration key.
                default:
                    return LocalizationKey.TutorialCalibate;
            }
        }
    }
}
