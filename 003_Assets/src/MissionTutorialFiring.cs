/*
 * Init picks the message, resets both timers and starts the label's slide. OnUpdate adds each
 * frame's unscaled time to the timer of every fire button that is held. Once both timers reach the
 * threshold, OnUpdate ends the state. OnGUI draws the message while the step runs.
 */
using System;
using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
/// Tutorial step for the fire buttons: it ends once the bullet and the rocket buttons have each
/// been held for half a second in total; the presses need not happen at the same time.
/// </summary>
public class MissionTutorialFiring : MissionStateBase
{
    private const int MissionStage = 4;
    /// <summary>
    /// Seconds per button. At 60 frames a second this is about 30 held frames of each button.
    /// </summary>
    private const float TimeTtreshold = 0.5f;

    private bool isCurrentMission;
    private float bulletTime;
    private float rocketTime;

    private GUIContent labelContent = new GUIContent();
    private Rect labeTextRect;
    private bool animateLabelSlide;
    private float forceAnimateHeight;

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        bulletTime = 0;
        rocketTime = 0;

        // Only a pad known to JoystickGameController selects the joystick text here.
        labelContent.text = JoystickGameController.IsHasKnowPads
            ? LocalizationManager.ToLocalizedString(LocalizationKey.LearningFireButtonJoystick)
            : LocalizationManager.ToLocalizedString(LocalizationKey.LearningFireButton);
        // Only the label's place and slide are reset; the text set just above stays.
        MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);

        isCurrentMission = true;
        GuiManager.Instance.ShowLearningGUIElements(MissionStage);
    }

    public override void OnUpdate()
    {
        if (!isCurrentMission)
        {
            return;
        }

        if (GuiManager.Instance.IsFireBulletPressed)
        {
            // Unscaled time, so the count does not follow the game's time scale.
            bulletTime += Time.unscaledDeltaTime;
        }

        if (GuiManager.Instance.IsFireRocketPressed)
        {
            rocketTime += Time.unscaledDeltaTime;
        }

        // Holding bullets for 0.5 s and rockets for 0.5 s later passes, because the timers keep
        // their totals.
        if (bulletTime >= TimeTtreshold && rocketTime >= TimeTtreshold)
        {
            // Cleared first, so the end is reported once and later frames return early.
            isCurrentMission = false;
            OnMissionStateEnded(new EventArgs());
        }
    }

    public override void OnGUI()
    {
        if (!isCurrentMission)
        {
            return;
        }

        GUI.Label(labeTextRect, labelContent, MissionDescriptionTutorial.textAreaStyle);

        if (animateLabelSlide)
        {
            animateLabelSlide = MissionDescriptionTutorial.AnimateGUIMessageSlide(ref labeTextRect, ref labelContent, ref forceAnimateHeight);
        }
    }
}
