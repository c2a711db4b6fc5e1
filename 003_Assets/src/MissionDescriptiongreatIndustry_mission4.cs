/*
 * Describes a mission whose gameplay runs in a MissionManagerMain created for the key
 * "greatIndustry_mission4". The overrides fix its localized names, menu textures and level.
 * GetMissionStates must run first: it creates that state and wires its ended and failed events to
 * handlers that raise a mission win or loss. OnUpdate then forwards each update to the state, and
 * GetMissionEarning reads earnings and the time bonus from it.
 */
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using UnityEngine;
using Assets.Scripts.MManager;
using Irrelevant.Assets.Scripts.Menu;
using System;


public class MissionDescriptiongreatIndustry_mission4 : MissionDescriptionBase
{
    /// <summary>
    /// Set only by GetMissionStates. Until then OnUpdate does nothing, and GetMissionEarning would
    /// throw a NullReferenceException.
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
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustProtectDesant);
        }
    }

    public override Texture Icon
    {
        get
        {
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionAugustProtectDesantIcon"];
        }
    }

    public override string Key
    {
        get
        {
            // Same string that GetMissionStates passes to MissionManagerMain.
            return "greatIndustry_mission4";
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
            return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionAugustProtectDesantPicture"];
        }
    }

    public override string ShortName
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustProtectDesantS);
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
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustProtectDesantDescription);
        }
    }

    public override float GetMissionEarning()
    {
        // Reading earnings also copies the state's first bonus, truncated to int, into
        // Bonus1Value.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float bonus = 0;
        // Easy gives 45000, Normal 50000 and Hard 55000. Any other degree gives 0.
        switch (ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                bonus = 45000f;
                break;
            case ComplexityDegree.Normal:
                bonus = 50000f;
                break;
            case ComplexityDegree.Hard:
                bonus = 55000f;
                break;
        }
        return bonus;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        mainState = new MissionManagerMain("greatIndustry_mission4",manager);
        // Removing each handler before adding it keeps it attached at most once on this state.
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
        // Both the win and the loss handlers also hide the GUI timer after raising the result.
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
