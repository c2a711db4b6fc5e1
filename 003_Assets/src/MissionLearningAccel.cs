/*
 * Runs a movement tutorial step that ends once the player has pushed forward or back, and also
 * turned left or right, for long enough. Each frame while the step is active, OnUpdate adds the
 * frame time to a counter for every axis direction pushed past the threshold.
 */
using System;
using Irrelevant.Assets.Scripts.GUI;

public class MissionLearningAccel : MissionStateBase
{
    #region Constants

    /// <summary>
    /// A push counts only when the axis value reaches at least 0.7 in either direction.
    /// </summary>
    private const float AxisTtreshold = 0.7f;
    /// <summary>
    /// Seconds each direction must be held; the time adds up over frames and does not need to be
    /// one continuous push.
    /// </summary>
    private const float TimeTtreshold = 0.5f;

    #endregion

    #region Fields

    /// <summary>
    /// Seconds held in each direction.
    /// </summary>
    private float isBack;
    /// <summary>
    /// Stops the counting after completion, so the ended event is raised only once.
    /// </summary>
    private bool isCurrentMission;
    private float isForward;
    private float isLeft;
    private float isRight;

    #endregion

    #region Methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.Moving);
        isCurrentMission = true;
    }

    public override void OnUpdate()
    {

        if (isCurrentMission)
        {
            if (GuiManager.Instance.GetAxisZ(true) >= AxisTtreshold)
            {
                // Unscaled time keeps the counters running even when the game time scale is
                // changed.
                isForward += UnityEngine.Time.unscaledDeltaTime;
            }

            if (GuiManager.Instance.GetAxisZ(true) <= -AxisTtreshold)
            {
                isBack += UnityEngine.Time.unscaledDeltaTime;
            }

            if (GuiManager.Instance.GetAxisRotation() >= AxisTtreshold)
            {
                isLeft += UnityEngine.Time.unscaledDeltaTime;
            }

            if (GuiManager.Instance.GetAxisRotation() <= -AxisTtreshold)
            {
                isRight += UnityEngine.Time.unscaledDeltaTime;
            }

            // For example, 0.5 s of backward and 0.5 s of right is enough; forward alone is not.
            if ((isForward >= TimeTtreshold || isBack >= TimeTtreshold) && (isLeft >= TimeTtreshold || isRight >= TimeTtreshold))
            {
                isCurrentMission = false;
                OnMissionStateEnded(new EventArgs());
            }
        }
    }

    #endregion
}
