/*
 * Sets up the DefendHonkongPort mission on the HongKong level. It shares its names, description,
 * textures and time-bonus label with DefendHongKongBase but has its own Key and a flat experience
 * reward. GetMissionStates wraps the manager in a MissionManagerMain named "MissionDefendHonkong",
 * hooks its end and fail events, and returns it as the sole state, also keeping it in mainState.
 * OnUpdate ticks that state and GetMissionEarning reads its bonus and earning, so GetMissionStates
 * must come first. Ending raises the win event and failing the lose event, each followed by hiding
 * the timer.
 */
using System;
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;

public class MissionDescriptionDefendHonkong : MissionDescriptionBase
{
    /// <summary>
    /// Null until GetMissionStates runs and replaced on every call.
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
        get { return "DefendHonkongPort"; }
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
        // Writes the time bonus into Bonus1Value as a whole number (12.7 becomes 12) before
        // returning the earning.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float value = 0.0f;
        // Every listed difficulty yields 100000; any other ComplexityDegree value yields 0.
        switch (ComplexityDegree)
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                value = 100000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                value = 100000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                value = 100000.0f;
                break;
        }
        return value;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // The name passed here ("MissionDefendHonkong") is separate from Key
        // ("DefendHonkongPort").
        mainState = new MissionManagerMain("MissionDefendHonkong", manager);
        // Removing before adding keeps one subscription of each handler on this instance.
        mainState.MissionStateEnded -= MainMissionEnded;
        mainState.MissionStateFailed -= MainMissionFailed;
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;

        // The returned state is the same object OnUpdate and GetMissionEarning use.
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
        // The outcome event is raised before the timer is hidden.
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
