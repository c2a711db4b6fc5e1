/*
 * Sets up the Chase mission on the MexicanGulf level, with frag and lives bonuses, one-time
 * experience and difficulty-based experience values. GetMissionStates shows the timer and lives
 * display, creates and initialises a MissionShipMain kept in mainState and a private list, and
 * returns an empty array. This class advances the main state itself through OnUpdate. When the
 * main state ends or fails, the handler hides the timer and lives display and then raises the base
 * win or lose event. GetMissionEarning reads both bonuses from mainState, so it needs
 * GetMissionStates to have run.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using UnityEngine;

public class MissionDescriptionShip : MissionDescriptionBase
{
    /// <summary>
    /// Null until GetMissionStates runs; OnUpdate checks for null, while GetMissionEarning expects
    /// it set.
    /// </summary>
    private MissionShipMain mainState;
	/// <summary>
	/// Rebuilt by each GetMissionStates call and holds only the main state.
	/// </summary>
	private List<MissionStateBase> missionStates;
    
	#region abstract member implementation

	public override string FullName
	{
        get { return LocalizationKey.MissionShipFullName.ToLocalizedString(); }
	}

	public override Texture Icon
	{
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionShipIcon"]; }
	}

	public override string Key
	{
        get { return "Chase"; }
	}

	public override Level Level
	{
        get { return Level.MexicanGulf; }
	}

    public override bool OneTimeExperience
    {
        get { return true; }
    }

	public override Texture Picture
	{
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionShipPicture"]; }
	}

	public override string ShortName
	{
        get { return LocalizationKey.MissionShipShortName.ToLocalizedString(); }
	}

	#region Bonus

    public override string Bonus1Label
    {
        get { return LocalizationKey.MissionBonusFrags.ToLocalizedString(); }
    }

    public override string Bonus2Label
    {
        get { return LocalizationKey.MissionBonusLives.ToLocalizedString(); }
    }

	public override string Description
	{
		get { return LocalizationKey.MissionDescriptionShip.ToLocalizedString(); }
	}
	#endregion
	#endregion

    #region game Finish 
    public override float GetMissionEarning()
    {
        // Both bonuses are stored as whole numbers (a fractional 12.7 would become 12) before the
        // earning is returned.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        Bonus2Value = (int)mainState.GetMissionBonus2();
        return mainState.GetMissionEarning();
    }
    #endregion

    public override float GetMissionExperience()
    {
        float value = 0.0f;
        // Easy and Normal give 20000 and Hard gives 25000; any other ComplexityDegree returns 0.
        switch (ComplexityDegree)
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                value = 20000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                value = 20000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                value = 25000.0f;
                break;
        }
        return value;
    }
	#region default methods

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // The timer and lives display are shown before the main state is created; both outcome
        // handlers hide them again.
        GuiManager.Instance.ShowTimer(true);
        GuiManager.Instance.ShowLives(true, true);

        missionStates = new List<MissionStateBase>();
        mainState = new MissionShipMain();
        mainState.Init(manager);
        // Either outcome of the main state is turned into the mission-level win or lose event.
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;
        missionStates.Add(mainState);
        // The main state is not in the returned array; it is advanced by this class's OnUpdate.
        return new MissionStateBase[0];
    }

    private void MainMissionEnded(object sender, EventArgs e)
    {
        // The display is cleaned up before the outcome event is raised, in both handlers.
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.ShowLives(false, false);
        OnMissionWin(new EventArgs());
    }

    private void MainMissionFailed(object sender, EventArgs e)
    {
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.ShowLives(false, false);
        OnMissionLose(new EventArgs());
    }
	#endregion

    #region Mission Update
    public override void OnUpdate()
    {
        // The null check covers ticks that arrive before GetMissionStates has created the main
        // state.
        if (mainState != null)
        {
            mainState.OnUpdate();
        }
    }
    #endregion
}
