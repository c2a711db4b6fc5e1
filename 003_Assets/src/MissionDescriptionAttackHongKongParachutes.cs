/*
 * Describes the Hong Kong capture mission, which runs a single MissionManagerMain state. The state
 * is built under the name "AttackHongKongParachutes" rather than under Key, which is "Capture".
 * GetMissionStates must run before GetMissionEarning, which reads mainState without a null check.
 * The state's end or failure becomes the base win or lose event, followed by hiding the timer.
 */
using System;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.MManager;

public class MissionDescriptionAttackHongKongParachutes : MissionDescriptionBase
{
    #region Fields
    private MissionManagerMain mainState;
    private MMissionManager _manager;
    #endregion

    #region Properties
    public override string FullName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionCapture); }
    }

    public override UnityEngine.Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionAttackHonkongIcon"]; }
    }

    public override string Key
    {
        // The same key string is returned by the other Hong Kong description.
        get { return "Capture"; }
    }

    public override Level Level
    {
        get { return global::Level.HongKong; }
    }

    public override UnityEngine.Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionAttackHonkongPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionCapture); }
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
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionCaptureHonkongPort); }
    }
    #endregion

    #region Methods
    public override float GetMissionEarning()
    {
        // Records the time bonus, truncated to int, as a side effect of reading earnings.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        var result = 0f;
        // Easy gives 35000, Normal 40000 and Hard 50000. Any other complexity value gives 0.
        switch (ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                result = 35000;
                break;
            case ComplexityDegree.Normal:
                result = 40000;
                break;
            case ComplexityDegree.Hard:
                result = 50000;
                break;
        }
        return result;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // Each call replaces mainState, so only the newest state is updated, queried and reports
        // win or lose.
        mainState = new MissionManagerMain("AttackHongKongParachutes", manager);
		// Removing before adding leaves one copy of each handler on the state's events.
		mainState.MissionStateEnded -= this.MainMissionEnded;
        mainState.MissionStateFailed -= this.MainMissionFailed;
        mainState.MissionStateEnded += this.MainMissionEnded;
        mainState.MissionStateFailed += this.MainMissionFailed;
        return new MissionStateBase[] { mainState };
    }

    public override void OnUpdate()
    {
        // Update calls made before GetMissionStates are ignored.
        if (this.mainState != null)
        {
            this.mainState.OnUpdate();
        }
    }

    private void MainMissionEnded(object sender, System.EventArgs e)
    {
        // Win subscribers run before the timer is hidden.
        OnMissionWin(new System.EventArgs());
		GuiManager.Instance.ShowTimer(false);
    }

    private void MainMissionFailed(object sender, System.EventArgs e)
    {
        // Lose subscribers run before the timer is hidden.
        OnMissionLose(new System.EventArgs());
		GuiManager.Instance.ShowTimer(false);
    }

    private void StartMissionFailed(object sender, System.EventArgs e)
    {
        OnMissionLose(new System.EventArgs());
		GuiManager.Instance.ShowTimer(false);
    }
    #endregion
}
