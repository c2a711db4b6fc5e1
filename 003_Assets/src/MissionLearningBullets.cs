/*
 * Runs a pickup tutorial step. The player collects a bullet bonus, which reveals a rocket bonus,
 * and collecting that ends the step. After each first pickup, a 10 s timer respawns that bonus at
 * the same place. Each respawned bonus re-arms its timer when collected, so it keeps coming back.
 */
using System;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

public class MissionLearningBullets : MissionStateBase
{
    #region Fields

    /// <summary>
    /// Both timers start at 0, so OnUpdate does nothing until the first pickup arms them.
    /// </summary>
    private float bulletTimer;
    private float rocketTimer;

    #endregion

    #region Methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.Bullets);

        LoadBulletBonus();
    }

    public override void OnUpdate()
    {
        if (bulletTimer > 0)
        {
            bulletTimer -= UnityEngine.Time.unscaledDeltaTime;
            if (bulletTimer <= 0)
            {
                // A respawned bonus uses the timer callback and is not set as the GUI target, so
                // only the first pickups drive the tutorial forward.
                BonusObjectManager.Instance.CreateBulletBonusObject(new Vector3(-340, 150, 250), OnBulletsTimerPickedUp);
            }
        }

        if (rocketTimer > 0)
        {
            rocketTimer -= UnityEngine.Time.unscaledDeltaTime;
            if (rocketTimer <= 0)
            {
                BonusObjectManager.Instance.CreateRocketBonusObject(new Vector3(-340, 150, 0), OnRocketsTimerPickedUp);
            }
        }
    }

    private void LoadBulletBonus()
    {
        BonusObjectBase bonusObject = BonusObjectManager.Instance.CreateBulletBonusObject(new Vector3(-340, 150, 250), OnBulletsPickedUp);
        GuiManager.Instance.SetGuiTarget(new GuiTarget(bonusObject.Transform, true));
    }

    private void LoadRocketBonus()
    {
        BonusObjectBase bonusObject = BonusObjectManager.Instance.CreateRocketBonusObject(new Vector3(-340, 150, 0), OnRocketsPickedUp);
        GuiManager.Instance.SetGuiTarget(new GuiTarget(bonusObject.Transform, true));
    }

    private void OnBulletsPickedUp(BonusObjectBase action)
    {
        GuiManager.Instance.ShowLearningMessage(Irrelevant.Assets.Scripts.GUI.LearningMessageType.Missiles);
        // Arming the timer schedules a new bullet bonus 10 s after this pickup.
        bulletTimer = 10;
        LoadRocketBonus();
    }

    private void OnBulletsTimerPickedUp(BonusObjectBase objectBase)
    {
        bulletTimer = 10;
    }

    private void OnRocketsPickedUp(BonusObjectBase objectBase)
    {
        rocketTimer = 10;
        // The rocket respawn timer is armed before the step ends.
        OnMissionStateEnded(new EventArgs());
    }

    private void OnRocketsTimerPickedUp(BonusObjectBase objectBase)
    {
        rocketTimer = 10;
    }

    #endregion
}
