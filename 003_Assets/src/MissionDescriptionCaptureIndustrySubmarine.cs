/*
 * Sets up the CaptureIndustrySubmarine mission on the GreatIndustry level. It shares its name,
 * description, textures and time-bonus label with the CaptureIndustry mission but has its own Key.
 * GetMissionStates wraps the manager in a MissionManagerMain named "CaptureIndustrySubmarine",
 * hooks its end and fail events, and returns it as the single state. OnUpdate and
 * GetMissionEarning both go through that state and need GetMissionStates to have run. Ending
 * raises the win event and failing raises the lose event, each followed by hiding the timer.
 */
using System;
using Assets.Scripts.Localization;
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;

public class MissionDescriptionCaptureIndustrySubmarine : MissionDescriptionBase
{
    /// <summary>
    /// Null until GetMissionStates runs and replaced on each later call.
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
        get { return "CaptureIndustrySubmarine"; }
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
        // Writes the time bonus into Bonus1Value as a whole number (12.7 becomes 12) before
        // returning the state's earning.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float value = 0.0f;
        // Easy gives 40000, Normal 45000 and Hard 50000; an unlisted ComplexityDegree returns 0.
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
		// Here the state name matches Key, "CaptureIndustrySubmarine".
		mainState = new MissionManagerMain("CaptureIndustrySubmarine", manager);
        // Removing first leaves at most one subscription of each handler on this instance.
        mainState.MissionStateEnded -= MainMissionEnded;
        mainState.MissionStateFailed -= MainMissionFailed;
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;

        // Returned to the caller and also kept in mainState for ticking and payout.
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
        // The outcome event is raised first and the timer hidden after it.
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
