/*
 * Sets up the OctoberHonkHong mission on the HongKong level, with RadioHK names and description,
 * its own textures and a time-bonus label. GetMissionStates builds a MissionManagerMain named
 * "HongKong" around the manager, subscribes to its end and fail events, and returns it as the only
 * state while keeping it in mainState. OnUpdate forwards ticks to it and GetMissionEarning reads
 * its bonus and earning, so GetMissionStates has to run first. Ending raises the win event and
 * failing the lose event, and both then hide the timer.
 */
using System;
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;

public class MissionDescriptionHongKong : MissionDescriptionBase
{
    /// <summary>
    /// Null before GetMissionStates and replaced by each call to it.
    /// </summary>
    private MissionManagerMain mainState;

    private Assets.Scripts.MManager.MMissionManager _manager;
    #region abstract member implementation

    public override string FullName
    {
        get { return LocalizationKey.RadioHKFull.ToLocalizedString(); }
    }

    public override Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionOctoberHonkHongIcon"]; }
    }

    public override string Key
    {
        get { return "OctoberHonkHong"; }
    }

    public override Level Level
    {
        get { return Level.HongKong; }
    }

    public override Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionOctoberHonkHongPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationKey.RadioHKShort.ToLocalizedString(); }
    }

    public override string Bonus1Label
    {
        get { return LocalizationKey.MissionBonusTime.ToLocalizedString(); }
    }

    public override string Description
    {
        get { return LocalizationKey.RadioHKDescription.ToLocalizedString(); }
    }

    #endregion

    public override float GetMissionEarning()
    {
        // Stores the time bonus in Bonus1Value as a whole number (12.7 becomes 12), then returns
        // the state's earning.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        float value = 0.0f;
        // Easy gives 60000, Normal 75000 and Hard 80000; an unlisted ComplexityDegree returns 0.
        switch (ComplexityDegree)
        {
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Easy:
                value = 60000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Normal:
                value = 75000.0f;
                break;
            case Irrelevant.Assets.Scripts.Menu.ComplexityDegree.Hard:
                value = 80000.0f;
                break;
        }
        return value;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // The name passed here ("HongKong") is separate from Key ("OctoberHonkHong").
        mainState = new MissionManagerMain("HongKong", manager);
        // Removing first leaves a single subscription of each handler on this instance.
        mainState.MissionStateEnded -= MainMissionEnded;
        mainState.MissionStateFailed -= MainMissionFailed;
        mainState.MissionStateEnded += MainMissionEnded;
        mainState.MissionStateFailed += MainMissionFailed;

        // The caller gets the same object that this class ticks and reads payouts from.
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
