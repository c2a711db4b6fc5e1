/*
 * Init shows the first message, loads the bot and makes it the GUI target. Each hit runs OnBotHit,
 * which moves the stage on only when the projectile is the one the stage expects, and swaps the
 * message to the next weapon's. The third expected hit ends the state through OnMissionStateEnded.
 * ShowMessage and OnGUI share the label fields: ShowMessage resets the label and sets its text,
 * and OnGUI draws it and runs its slide.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// Last tutorial step: a waiting enemy bot is hit with bullets, then rockets, then a self-guided
/// rocket. The bot is healed on every hit, so it stays as a target.
/// </summary>
public class MissionTutorialBot : MissionStateBase
{
    /// <summary>
    /// Passed to ShowLearningGUIElements; the firing step passes the same value.
    /// </summary>
    private const int MissionStage = 4;

    /// <summary>
    /// 0 expects bullets, 1 rockets, 2 self-guided rockets; 3 means finished.
    /// </summary>
    private int stage;
    private bool isCurrentMission;

    private GUIContent labelContent = new GUIContent();
    private Rect labeTextRect;
    private bool animateLabelSlide;
    private float forceAnimateHeight;

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        stage = 0;
        // The joystick texts are chosen when a pad is known, either a joystick or an Apple game
        // controller.
        ShowMessage(IsPad ? LocalizationKey.LearningBulletEnemyJoystick : LocalizationKey.LearningBulletEnemy);

        InitEnemyHelicopter();

        // Set only after the bot exists, so OnGUI draws nothing before this point.
        isCurrentMission = true;
        GuiManager.Instance.ShowLearningGUIElements(MissionStage);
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

    private static bool IsPad
    {
        get { return JoystickGameController.IsHasKnowPads || GameControllerApple.IsConnected; }
    }

    private void InitEnemyHelicopter()
    {
        HelicopterAI aiHelicopter = LoadBot(HelicopterModelType.Rah66, new Vector3(-340, 150, -500), Team.Team2);
        // The handler is never removed. After stage 3 no branch matches, so later hits only heal
        // the bot.
        aiHelicopter.HelicopterHit += OnBotHit;
        aiHelicopter.SetBotState(HelicopterBotState.Wait);

        GuiManager.Instance.SetGuiTarget(new GuiTarget(aiHelicopter.Transform, false));
    }

    private void OnBotHit(object sender, HitEventArgs e)
    {
        ((HelicopterAI)sender).HelicopterInfo.HitPoints += 1000;

        // A hit of the wrong kind or out of order only heals. For example, a rocket at stage 0 or
        // a bullet at stage 1 changes nothing.
        if (e.ProjectileType == ProjectileType.Bullet && stage == 0)
        {
            stage++;
            ShowMessage(IsPad ? LocalizationKey.LearningMissileEnemyJoystick : LocalizationKey.LearningMissileEnemy);
        }
        else if (e.ProjectileType == ProjectileType.Rocket && stage == 1)
        {
            stage++;
            ShowMessage(IsPad ? LocalizationKey.LearningAutoAimEnemyJoystick : LocalizationKey.LearningAutoAimEnemy);
        }
        else if (e.ProjectileType == ProjectileType.RocketWithAutoAiming && stage == 2)
        {
            stage++;
            // Cleared before the state ends, so OnGUI stops drawing this step's message.
            isCurrentMission = false;
            OnMissionStateEnded(new EventArgs());
        }
    }

    private void ShowMessage(LocalizationKey key)
    {
        // The label restarts at zero height, and AnimateGUIMessageSlide measures the new text as
        // it slides open.
        MissionDescriptionTutorial.ReinitGUIMessage(ref labeTextRect, ref animateLabelSlide, ref forceAnimateHeight);
        labelContent.text = LocalizationManager.ToLocalizedString(key);
    }
}
