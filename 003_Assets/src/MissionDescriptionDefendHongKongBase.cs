/*
 * Sets up the DefendHongKongBase mission on the HongKong level, with the defend name, description,
 * textures and a time-bonus label. GetMissionStates creates a MissionManagerMain named
 * "DefendHongKongBase" around the manager, subscribes to its end and fail events, and returns it
 * as the only state. The same instance is kept in mainState, which OnUpdate ticks and
 * GetMissionEarning reads, so GetMissionStates must run first. Ending raises the win event and
 * failing the lose event, and both then hide the timer.
 */
using System;
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;

public class MissionDescriptionDefendHongKongBase : MissionDescriptionBase
{
    /// <summary>
    /// Null before GetMissionStates and replaced by each call to it.
    /// </summary>
    private MissionManagerMain mainState;

    private Assets.Scripts.MManager.MMissionManager _manager;
    #region abstract member implementation

    public override string FullName
    {
        get { return LocalizationKey.MissionDefend.ToLocalizedString(); }
    }

    public override Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDefendHonkongIcon"]; }
    }

    public override string Key
    {
		get { return "DefendHongKongBase"; }
    }

    public override Level Level
    {
        get { return Level.HongKong; }
    }

    public override Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDefendHonkongPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationKey.MissionDefend.ToLocalizedString(); }
    }

    public override string Bonus1Label
    {
        get { return LocalizationKey.MissionBonusTime.ToLocalizedString(); }
    }

    public override string Description
    {
        get { return LocalizationKey.MissionDefendHonkongPort.ToLocalizedString(); }
    }

    #endregion

    public override float GetMissionEarning()
    {
        // Puts the time bonus into Bonus1Value as a whole number (12.7 becomes 12), then returns
        // the earning; mainState must be set.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float value = 0.0f;
        // Easy gives 35000, Normal 40000 and Hard 52000; an unlisted ComplexityDegree gives 0.
        switch (ComplexityDegree)
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                value = 35000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                value = 40000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                value = 52000.0f;
                break;
        }
        return value;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // Here the state name matches Key ("DefendHongKongBase").
        mainState = new MissionManagerMain("DefendHongKongBase", manager);
        // Removing first leaves one subscription of each handler on this instance.
        mainState.MissionStateEnded -= MainMissionEnded;
        mainState.MissionStateFailed -= MainMissionFailed;
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;

        // The caller and this class share the same state object.
        return new MissionStateBase[] { mainState };
    }

    public override void OnUpdate()
    {
        if (mainState != null)
        {
            mainState.OnUpdate();
        }
    }

    #region mission states events
    private void MainMissionEnded(object sender, EventArgs e)
    {
        // The win event is raised before the timer is hidden; the fail handler follows the same
        // order.
        OnMissionWin(new EventArgs());
        GuiManager.Instance.ShowTimer(false);
    }

    private void MainMissionFailed(object sender, EventArgs e)
    {
        OnMissionLose(new EventArgs());
        GuiManager.Instance.ShowTimer(false);
    }

    private void StartMissionFailed(object sender, EventArgs e)
    {
        OnMissionLose(new EventArgs());
        GuiManager.Instance.ShowTimer(false);
    }
    #endregion
}
