/*
 * Sets up the Defense mission on GreatIndustry, where whichever of two events fires first decides
 * win or loss. GetMissionStates loads game content, builds a main state and a MissionDefencePvo
 * state kept in a private list, and returns three wave states to the caller. The end of the third
 * wave raises the win event; the end of the main state raises the lose event. isMissionEnd lets
 * only the first of these count and is reset at the start of each GetMissionStates call.
 * GetMissionEarning reads both bonuses from the main state.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using UnityEngine;

public class MissionDescriptionDefence : MissionDescriptionBase
{
    /// <summary>
    /// Set by GetMissionStates. GetMissionEarning reads both bonuses from it, so it must be set
    /// before earnings are requested.
    /// </summary>
    private MissionDefenceMain mainState;

    private List<MissionStateBase> missionStates;

    /// <summary>
    /// Once a win or loss has been raised, later end events are ignored until GetMissionStates
    /// resets this flag.
    /// </summary>
    private bool isMissionEnd = false;
	
    #region abstract member implementation

	public override string FullName
	{
        get { return LocalizationKey.MissionDefenceFullName.ToLocalizedString(); }
	}

	public override Texture Icon
	{
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDefenceIcon"]; }
	}

	public override string Key
	{
        get { return "Defense"; }
	}

	public override Level Level
	{
        get { return Level.GreatIndustry; }
	}

    public override bool OneTimeExperience
    {
        get { return true; }
    }

	public override Texture Picture
	{
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionDefencePicture"]; }
	}

	public override string ShortName
	{
        get { return LocalizationKey.MissionDefenceShortName.ToLocalizedString(); }
	}

    public override bool UseCastomRespawnPoint
    {
        get { return true; }
    }

    public override string Bonus1Label
    {
        get { return LocalizationKey.MissionBonusBaseHealth.ToLocalizedString(); }
    }

    public override string Bonus2Label
    {
        get { return LocalizationKey.MissionBonusLives.ToLocalizedString(); }
    }

	public override string Description
	{
		get { return LocalizationKey.MissionDescriptionDefence.ToLocalizedString(); }
	}

	#endregion

    public override float GetMissionEarning()
    {
        // Both bonuses are stored as whole numbers (a fractional 12.7 would become 12) before the
        // main state's earning is returned.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        Bonus2Value = (int)mainState.GetMissionBonus2();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float value = 0.0f;
        // Every listed difficulty yields 15000; any other value returns 0.
        switch (ComplexityDegree)
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                value = 15000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                value = 15000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                value = 15000.0f;
                break;
        }
        return value;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // Reset before any handler is attached, so a previous run's outcome cannot block this one.
        isMissionEnd = false;
        missionStates = new List<MissionStateBase>();
        GuiManager.Instance.ShowLives(true,false);

        // Game content is loaded before any state is created or initialised.
        GameContent.Instance.LoadGameContent();

        mainState = new MissionDefenceMain();
        mainState.Init(manager);
        // Only the end event is subscribed here, and the main state ending counts as a loss (see
        // MainMissionEnded).
        mainState.MissionStateEnded += MainMissionEnded;
        missionStates.Add(mainState);

        // Initialised with the manager and kept in the private list; no outcome handler is
        // attached to it.
        MissionDefencePvo pvoState = new MissionDefencePvo();
        pvoState.Init(manager);
        missionStates.Add(pvoState);

        MissionDefenceWave1 wave1State = new MissionDefenceWave1();
        MissionDefenceWave2 wave2State = new MissionDefenceWave2();
        MissionDefenceWave3 wave3State = new MissionDefenceWave3();
        // Only the third wave reports completion to this class; its end is the win condition.
        wave3State.MissionStateEnded += FinalMissionEnded;

        // The main and MissionDefencePvo states are not in the returned array; the caller receives
        // just the three waves, in order.
        return new MissionStateBase[] { wave1State, wave2State, wave3State };
    }

    /// <summary>
    /// Does no per-tick work; this class does not advance the main state.
    /// </summary>
    public override void OnUpdate()
    {
    }

    public override Vector3 GetRespawnPoint()
    {
        // Fixed respawn position, used alongside UseCastomRespawnPoint, which always returns true
        // for this mission.
        return new Vector3(0, 100, 0);
    }

    #region mission states events
    private void FinalMissionEnded(object sender, EventArgs e)
    {
        // Example: if wave 3 ends and the main state ends afterwards, only the win is raised and
        // the later call does nothing.
        if (isMissionEnd == false)
        {
            isMissionEnd = true;
            GuiManager.Instance.ShowLives(false, false);
            OnMissionWin(new EventArgs());
        }
    }
    private void MainMissionEnded(object sender, EventArgs e)
    {
        if (isMissionEnd == false)
        {
            isMissionEnd = true;
            GuiManager.Instance.ShowLives(false, false);
            // The main state ending is reported as a loss, not a win.
            OnMissionLose(new EventArgs());
        }
    }
    #endregion
}
