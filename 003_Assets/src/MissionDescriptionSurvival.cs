/*
 * Describes the survival mission for the menu and runs it, supplying localized names, menu
 * textures, a fixed key and level, and an experience reward that depends on difficulty.
 * GetMissionStates creates and initializes the main survival state, turns on the lives and timer
 * displays, and subscribes to that state's end and failure events. OnUpdate then advances the
 * state on each call. Either event hides the lives, the timer and the deathmatch ratings, then
 * reports a win or a loss through the base class.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class MissionDescriptionSurvival : MissionDescriptionBase
{
    /// <summary>
    /// Assigned only in GetMissionStates. Until then OnUpdate does nothing, and GetMissionEarning
    /// would dereference null.
    /// </summary>
    private MissionSurvivalMain mainState;

    private List<MissionStateBase> missionStates;

    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionSurvivalFullName);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionSurvivalIcon"];
        }
    }

    public override string Key
    {
        get
        {
            return "Survival";
        }
    }

    public override Level Level
    {
        get
        {
            return Level.MexicanGulf;
        }
    }

    /// <summary>
    /// Always true here, while the other mission descriptions in this group do not override it.
    /// </summary>
    public override bool OneTimeExperience
    {
        get
        {
            return true;
        }
    }

    public override Texture Picture
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionSurvivalPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionSurvivalShortName);
        }
    }

    public override string Bonus1Label
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusFrags);
        }
    }

    public override string Description
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionSurvival);
        }
    }

    public override float GetMissionEarning()
    {
        // Stores the state's first bonus as an int before returning earnings, truncating toward
        // zero, so 12.9 becomes 12.
        this.Bonus1Value = (int)this.mainState.GetMissionBonus1();
        return this.mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float result = 0f;
        // Easy and Normal both give 30000 and Hard gives 35000. Any other degree keeps the initial
        // 0.
        switch (this.ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                result = 30000f;
                break;
            case ComplexityDegree.Normal:
                result = 30000f;
                break;
            case ComplexityDegree.Hard:
                result = 35000f;
                break;
        }
        return result;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        this.missionStates = new List<MissionStateBase>();
        GuiManager.Instance.ShowLives(true, true);
        GuiManager.Instance.ShowTimer(true);
        this.mainState = new MissionSurvivalMain();
        // Init receives the manager before the handlers are attached and before the state is
        // stored in the list.
        this.mainState.Init(manager);
        this.mainState.MissionStateEnded += MainMissionEnded;
        this.mainState.MissionStateFailed += MainMissionFailed;
        this.missionStates.Add(mainState);
        // The returned array is empty. The survival state is held in mainState and missionStates
        // and is advanced through OnUpdate.
        return new MissionStateBase[0];
    }

    public override void OnUpdate()
    {
        if (this.mainState != null)
        {
            this.mainState.OnUpdate();
        }
    }


    private void MainMissionEnded(object sender, EventArgs e)
    {
        // Both handlers hide the same displays that GetMissionStates turned on, and only then
        // raise the result.
        GuiManager.Instance.ShowLives(false, false);
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.HideDeathmatchRatings();
        OnMissionWin(new EventArgs());
    }

    private void MainMissionFailed(object sender, EventArgs e)
    {
        GuiManager.Instance.ShowLives(false, false);
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.HideDeathmatchRatings();
        OnMissionLose(new EventArgs());
    }
}
