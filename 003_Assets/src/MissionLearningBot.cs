/*
 * Runs a combat tutorial step against a waiting enemy bot, asking the player to hit it first with
 * bullets, then with a rocket, then with an auto-aimed rocket. Init spawns the bot, subscribes to
 * its hit event and marks it as the GUI target. Each correct hit moves the state forward and shows
 * the next message; the final one ends the step.
 */
using System;
using GameEngine.Data;
using Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

public class MissionLearningBot : MissionStateBase
{
    #region Fields

    /// <summary>
    /// Counts progress: 0 means bullet next, 1 means rocket, 2 means auto-aim, and 3 means done.
    /// </summary>
    private int state;

    #endregion

    #region Methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        state = 0;

        GuiManager.Instance.ShowLearningMessage(Irrelevant.Assets.Scripts.GUI.LearningMessageType.BulletEnemy);

        InitEnemyHelicopter();
    }

    private void InitEnemyHelicopter()
    {
        var aiHelicopter = LoadBot(HelicopterModelType.Rah66, new Vector3(-340, 150, -500), Team.Team2);
        aiHelicopter.HelicopterHit += OnBotHit;
        // The bot is set to wait, so it stays in place as a target.
        aiHelicopter.SetBotState(HelicopterBotState.Wait);

        GuiManager.Instance.SetGuiTarget(new GuiTarget(aiHelicopter.Transform, false));
    }

    private void OnBotHit(object sender, HitEventArgs e)
    {
        ((HelicopterAI)sender).HelicopterInfo.HitPoints += 1000;

        // Every hit first adds 1000 hit points to the bot. A hit with the wrong weapon for the
        // current state changes nothing else, and hits after state 3 are ignored.
        if (e.ProjectileType == ProjectileType.Bullet && state == 0)
        {
            state++;
            GuiManager.Instance.ShowLearningMessage(Irrelevant.Assets.Scripts.GUI.LearningMessageType.MissileEnemy);
        }
        else if (e.ProjectileType == ProjectileType.Rocket && state == 1)
        {
            state++;
            GuiManager.Instance.ShowLearningMessage(Irrelevant.Assets.Scripts.GUI.LearningMessageType.AutoAimEnemy);
        }
        else if (e.ProjectileType == ProjectileType.RocketWithAutoAiming && state == 2)
        {
            state++;
            OnMissionStateEnded(new EventArgs());
        }
    }

    #endregion
}
