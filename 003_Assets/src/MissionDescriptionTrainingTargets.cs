/*
 * Describes the target-shooting training mission and runs it through a single
 * MissionTrainingTargets state. GetMissionStates turns on the timer and ShowShar displays, creates
 * the state, subscribes to its end and failure events, and returns it as the only state. OnUpdate
 * forwards each call to that state. Ending or failing hides both displays before reporting a win
 * or a loss. Experience is fixed across difficulties, and the first bonus is labelled as time.
 */
using System;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class MissionDescriptionTrainingTargets : MissionDescriptionBase
{
    /// <summary>
    /// Null until GetMissionStates runs, which GetMissionEarning relies on.
    /// </summary>
    private MissionTrainingTargets mainState;

    public override string Description
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionTargets);
        }
    }

    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTargetsFullName);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionTargetsIcon"];
        }
    }

    public override string Key
    {
        get
        {
            return "Shooting";
        }
    }

    public override Level Level
    {
        get
        {
            return Level.GreatIndustry;
        }
    }

    public override Texture Picture
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionTargetsPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionTargetsShortName);
        }
    }

    public override string Bonus1Label
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusTime);
        }
    }

    public override float GetMissionEarning()
    {
        // Casting to int drops the fraction of the time bonus, so 9.99 becomes 9. Earnings come
        // straight from the state.
        this.Bonus1Value = (int)this.mainState.GetMissionBonus1();
        return this.mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float result = 0f;
        // Easy, Normal and Hard each give 10000. An unlisted degree gives 0.
        switch (this.ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                result = 10000f;
                break;
            case ComplexityDegree.Normal:
                result = 10000f;
                break;
            case ComplexityDegree.Hard:
                result = 10000f;
                break;
        }
        return result;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        GuiManager.Instance.ShowTimer(true);
        // Turned on together with the timer, and both are turned off in each result handler below.
        GuiManager.Instance.ShowShar(true);
        this.mainState = new MissionTrainingTargets();
        this.mainState.MissionStateEnded += this.MainMissionEnded;
        this.mainState.MissionStateFailed += this.MainMissionFailed;
        return new MissionStateBase[]
        {
            this.mainState
        };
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
        // Hides the displays first and only then raises the win, so listeners see the displays
        // already off.
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.ShowShar(false);
        OnMissionWin(new EventArgs());
    }

    private void MainMissionFailed(object sender, EventArgs e)
    {
        // Mirrors the win path: the displays are hidden, then the loss is raised.
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.ShowShar(false);
        OnMissionLose(new EventArgs());
    }
}
