/*
 * Describes the mission keyed "hoover", whose gameplay runs in a MissionManagerMain created with
 * that key. The overrides fix its localized names, menu textures and level. GetMissionStates
 * builds the state and subscribes handlers that report a win or loss when the state ends or fails.
 * After that, OnUpdate forwards every update to the state, and GetMissionEarning takes earnings
 * and the time bonus from it.
 */
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using UnityEngine;
using Assets.Scripts.MManager;
using Irrelevant.Assets.Scripts.Menu;
using System;


public class MissionDescriptionhoover : MissionDescriptionBase
{
    /// <summary>
    /// Null until GetMissionStates runs. OnUpdate guards against that, but GetMissionEarning does
    /// not.
    /// </summary>
    private MissionManagerMain mainState;

    private MMissionManager _manager;
    //////////////////////////////////////////////////////////////////
    /////////////////////////// OVERRIDES ////////////////////////////
    //////////////////////////////////////////////////////////////////
    public override string FullName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustEscortCaravan);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionAugustEscortCaravanIcon"];
        }
    }

    public override string Key
    {
        get
        {
            // Matches the key given to MissionManagerMain in GetMissionStates.
            return "hoover";
        }
    }

    public override Level Level
    {
        get
        {
            return Level.Hoover;
        }
    }

    public override Texture Picture
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionAugustEscortCaravanPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustEscortCaravanS);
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
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustEscortCaravanDescription);
        }
    }

    public override float GetMissionEarning()
    {
        // Bonus1Value is refreshed from the state, truncated to int, before earnings are returned.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float bonus = 0;
        // Easy gives 43000, Normal 48000 and Hard 53000. Unlisted degrees return 0.
        switch (ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                bonus = 43000f;
                break;
            case ComplexityDegree.Normal:
                bonus = 48000f;
                break;
            case ComplexityDegree.Hard:
                bonus = 53000f;
                break;
        }
        return bonus;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        mainState = new MissionManagerMain("hoover", manager);
        // Unsubscribing first keeps each handler attached at most once to this state.
        mainState.MissionStateEnded -= MainMissionEnded;
        mainState.MissionStateFailed -= MainMissionFailed;
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;

        return new MissionStateBase[] { mainState };
    }

    public override void OnUpdate()
    {
        if (mainState != null)
        {
            mainState.OnUpdate();
        }
    }

    //////////////////////////////////////////////////////////////////
    //////////////////////////// EVENTS //////////////////////////////
    //////////////////////////////////////////////////////////////////

    private void MainMissionEnded(object sender, EventArgs e)
    {
        // Reports the win to listeners of the description, then hides the GUI timer, as the
        // failure handlers do for a loss.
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

}
