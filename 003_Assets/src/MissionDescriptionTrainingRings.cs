/*
 * Describes the ring-flying training mission and runs it in two stages. GetMissionStates clears
 * the bonus objects, turns on the timer and ring displays, and builds a main rings state and a
 * start state that is given the main state. It returns them with the start state first. Failure of
 * either state, or the end of the main state, reports a result through the base class and then
 * hides the timer and ring displays. OnUpdate advances only the main state.
 */
using System;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class MissionDescriptionTrainingRings : MissionDescriptionBase
{
    private MissionTrainingRings mainState;

    /// <summary>
    /// Kept only so its failure handler can be attached. OnUpdate does not drive it.
    /// </summary>
    private MissionTrainingRingsStart startState;

    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionRingsFullName);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionRingsIcon"];
        }
    }

    public override string Key
    {
        get
        {
            return "Flying";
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
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionRingsPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionRingsShortName);
        }
    }

    public override string Bonus1Label
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusTime);
        }
    }

    public override string Description
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionRings);
        }
    }

    public override float GetMissionEarning()
    {
        // Bonus1Value receives the main state's first bonus, labelled as time and truncated to an
        // int, for example 42.8 becomes 42.
        this.Bonus1Value = (int)this.mainState.GetMissionBonus1();
        return this.mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float result = 0f;
        // Every difficulty gives 10000. Any other degree gives 0.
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
        // Clears the bonus objects before the new states are created, so the rings run does not
        // start with objects left over.
        BonusObjectManager.DestroyAllObjects();
        GuiManager.Instance.ShowTimer(true);
        GuiManager.Instance.ShowRing(true);
        this.mainState = new MissionTrainingRings();
        // Removing each handler before adding it leaves exactly one subscription per event on the
        // state.
        this.mainState.MissionStateEnded -= this.MainMissionEnded;
        this.mainState.MissionStateFailed -= this.MainMissionFailed;
        this.mainState.MissionStateEnded += this.MainMissionEnded;
        this.mainState.MissionStateFailed += this.MainMissionFailed;
        // The start state is handed the main state, and it is listed ahead of it in the returned
        // array.
        this.startState = new MissionTrainingRingsStart(this.mainState);
        this.startState.MissionStateFailed -= this.StartMissionFailed;
        this.startState.MissionStateFailed += this.StartMissionFailed;
        return new MissionStateBase[]
        {
            this.startState,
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
        // Here the result is raised before the timer and ring displays are hidden, the reverse of
        // the order used by the other missions.
        OnMissionWin(new EventArgs());
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.ShowRing(false);
    }

    private void MainMissionFailed(object sender, EventArgs e)
    {
        OnMissionLose(new EventArgs());
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.ShowRing(false);
    }

    /// <summary>
    /// A failure in the start stage ends the mission as a loss, with the same display cleanup as a
    /// main-state failure.
    /// </summary>
    private void StartMissionFailed(object sender, EventArgs e)
    {
        OnMissionLose(new EventArgs());
        GuiManager.Instance.ShowTimer(false);
        GuiManager.Instance.ShowRing(false);
    }
}
