/*
 * Runs a tutorial step that ends once both the bullet and the rocket fire buttons have each been
 * held for 0.5 s in total. While the step is active, each frame adds the frame time for any button
 * pressed, so the two can be held at the same time or one after the other.
 */
using System;
using Irrelevant.Assets.Scripts.GUI;

public class MissionLearningFire : MissionStateBase
{
    #region Constants

    private const float TimeTtreshold = 0.5f;

    #endregion

    #region Fields

    private float isBullet;
    /// <summary>
    /// Cleared when the step completes, so the ended event is raised only once.
    /// </summary>
    private bool isCurrentMission;
    private float isRocket;

    #endregion

    #region Methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.FireButton);
        isCurrentMission = true;
    }

    public override void OnUpdate()
    {
        if (isCurrentMission)
        {
            if (GuiManager.Instance.IsFireBulletPressed)
            {
                isBullet += UnityEngine.Time.unscaledDeltaTime;
            }

            if (GuiManager.Instance.IsFireRocketPressed)
            {
                isRocket += UnityEngine.Time.unscaledDeltaTime;
            }

            if (isBullet >= TimeTtreshold && isRocket >= TimeTtreshold)
            {
                isCurrentMission = false;
                OnMissionStateEnded(new EventArgs());
            }
        }
    }

    #endregion
}
