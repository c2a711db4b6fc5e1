/*
 * Shows the health learning message on init and adds no completion check of its own.
 */
using Irrelevant.Assets.Scripts.GUI;

public class MissionLearningHealth : MissionStateBase
{
    #region Methods

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.Health);
    }

    #endregion
}
