/*
 * Runs an altitude and strafe tutorial step that ends once the player has held the vertical axis
 * up or down, and also the sideways axis in either direction, for long enough. Each frame while
 * active, OnUpdate adds unscaled frame time to a counter for every direction pushed past the
 * threshold.
 */
using System;
using Irrelevant.Assets.Scripts.GUI;

public class MissionLearningJoystick : MissionStateBase
{
    #region Constants

    /// <summary>
    /// An axis counts only at a magnitude of 0.7 or more.
    /// </summary>
    private const float AxisTtreshold = 0.7f;
    /// <summary>
    /// Seconds required per direction, added up over frames.
    /// </summary>
    private const float TimeTtreshold = 0.5f;

    #endregion

    #region Fields

    /// <summary>
    /// Cleared on completion, so the ended event is raised only once.
    /// </summary>
    private bool isCurrentMission;

    private float isDown;
    private float isLeft;
    private float isRight;
    private float isUp;

    #endregion

    #region Methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.Altitude);
        isCurrentMission = true;
    }

    public override void OnUpdate()
    {
        if (isCurrentMission)
        {
            if (GuiManager.Instance.GetAxisY(true) >= AxisTtreshold)
            {
                isUp += UnityEngine.Time.unscaledDeltaTime;
            }

            if (GuiManager.Instance.GetAxisY(true) <= -AxisTtreshold)
            {
                isDown += UnityEngine.Time.unscaledDeltaTime;
            }

            if (GuiManager.Instance.GetAxisX() >= AxisTtreshold)
            {
                // A positive X value adds to isLeft and a negative one adds to isRight.
                isLeft += UnityEngine.Time.unscaledDeltaTime;
            }

            if (GuiManager.Instance.GetAxisX() <= -AxisTtreshold)
            {
                isRight += UnityEngine.Time.unscaledDeltaTime;
            }

            // One vertical direction plus one sideways direction, each held 0.5 s, completes the
            // step, for example up and right.
            if ((isUp >= TimeTtreshold || isDown >= TimeTtreshold) && (isLeft >= TimeTtreshold || isRight >= TimeTtreshold))
            {
                isCurrentMission = false;
                OnMissionStateEnded(new EventArgs());
            }
        }
    }

    #endregion
}
