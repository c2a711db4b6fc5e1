/*
 * Sets up the CaptureIndustry mission on the GreatIndustry level, with localized names, menu
 * textures, a time-bonus label and difficulty-based experience. GetMissionStates builds a
 * MissionManagerMain named "MissionCaptureIndustry" around the manager, subscribes to its end and
 * fail events, and returns it as the only state. OnUpdate forwards each tick to that state and
 * GetMissionEarning reads its bonus and earning, so both rely on GetMissionStates having run.
 * Ending raises the win event and failing raises the lose event; either way the timer is hidden
 * afterwards.
 */
using System;
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;

public class MissionDescriptionCaptureIndustry : MissionDescriptionBase
{
    /// <summary>
    /// Replaced on every GetMissionStates call; null before the first one.
    /// </summary>
    private MissionManagerMain mainState;

    private Assets.Scripts.MManager.MMissionManager _manager;

    #region abstract member implementation

    public override string FullName
    {
        get { return LocalizationKey.MissionDebark.ToLocalizedString(); }
    }

    public override Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDebarkIndustryIcon"]; }
    }

    public override string Key
    {
        get { return "CaptureIndustry"; }
    }

    public override Level Level
    {
        get { return Level.GreatIndustry; }
    }

    public override Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDebarkIndustryPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationKey.MissionDebark.ToLocalizedString(); }
    }

    public override string Bonus1Label
    {
        get { return LocalizationKey.MissionBonusTime.ToLocalizedString(); }
    }

    public override string Description
    {
        get { return LocalizationKey.MissionDebarkHonkongPort.ToLocalizedString(); }
    }

    #endregion

    public override float GetMissionEarning()
    {
        // Stores the time bonus in Bonus1Value as a whole number (12.7 would become 12), then
        // returns the state's earning. mainState must already be set.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float value = 0.0f;
        // Easy gives 40000, Normal 45000 and Hard 50000; any other ComplexityDegree value returns
        // 0.
        switch (ComplexityDegree)
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                value = 40000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                value = 45000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                value = 50000.0f;
                break;
        }
        return value;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
		// The name passed here ("MissionCaptureIndustry") is separate from Key
		// ("CaptureIndustry"), so changing one does not change the other.
		mainState = new MissionManagerMain("MissionCaptureIndustry", manager);
        // Removing before adding leaves a single subscription of each handler on this instance.
        mainState.MissionStateEnded -= MainMissionEnded;
        mainState.MissionStateFailed -= MainMissionFailed;
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;

        // The same object goes to the caller and stays in mainState, where OnUpdate and
        // GetMissionEarning use it.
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
