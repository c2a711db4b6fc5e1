/*
 * Describes the attack mission on the GreatIndustry level. GetMissionStates shows the lives
 * display, loads game content and builds three states: a main state, wave0 and wave1. It hands
 * only wave1 to the manager. Win and lose are driven by the main state's events, and both hide the
 * lives display. The respawn point is fixed, and whether it is used is deferred to wave1 once it
 * exists.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;

public class MissionDescriptionAttack : MissionDescriptionBase
{
    #region Fields
    private MissionAttackMain mainState;
    /// <summary>
    /// Holds every state built by GetMissionStates, not just the one returned.
    /// </summary>
    private List<MissionStateBase> missionStates;
    private MissionAttackBot wave1;
    #endregion

    #region Properties
    public override string FullName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAttackFullName); }
    }

    public override UnityEngine.Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionAttackIcon"]; }
    }

    public override string Key
    {
        get { return "Attack"; }
    }

    public override Level Level
    {
        get { return global::Level.GreatIndustry; }
    }

    public override bool OneTimeExperience
    {
        get { return true; }
    }

    public override UnityEngine.Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMissionAttackPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAttackShortName); }
    }

    public override bool UseCastomRespawnPoint
    {
        get
        {
            // Before GetMissionStates runs, wave1 is null and a custom respawn is reported.
            // Afterwards the answer comes from wave1.
            if (this.wave1 != null) return this.wave1.UseCastomRespawnPoint;
            return true;
        }
    }

    public override string Bonus1Label
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusLives);
        }
    }
    public override string Bonus2Label
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.MissionBonusFrags);
        }
    }

    public override string Description
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionDescriptionAttack); }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Needs GetMissionStates to have run first, since both mainState and wave1 are read without
    /// null checks.
    /// </summary>
    public override float GetMissionEarning()
    {
        // The lives bonus comes from the main state, while the frags bonus is wave1's own earning.
        // Both are truncated to int, so 7.8 becomes 7.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        Bonus2Value = (int)wave1.GetMissionEarning();

        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        var result = 0f;
        // Every listed complexity gives 15000, and any other value gives 0.
        switch (ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                result = 15000;
                break;
            case ComplexityDegree.Normal:
                result = 15000;
                break;
            case ComplexityDegree.Hard:
                result = 15000;
                break;
        }
        return result;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // The lives display is turned on before content loads and states are created.
        GuiManager.Instance.ShowLives(true,false);
        GameContent.Instance.LoadGameContent();

        this.missionStates = new List<MissionStateBase>();
        this.mainState = new MissionAttackMain();
        // The main state and wave0 get the manager through Init, but wave1 is created without it
        // here.
        this.mainState.Init(manager);
        // Unlike the single-state missions, nothing is removed first. A repeated call subscribes
        // the new mainState, and the old one keeps its own subscriptions.
        this.mainState.MissionStateEnded += this.MainMissionEnded;
        this.mainState.MissionStateFailed += this.MainMissionFailed;
        this.missionStates.Add(this.mainState);

        var wave0 = new MissionAttackPvo();
        wave0.Init(manager);

        this.missionStates.Add(wave0);

        this.wave1 = new MissionAttackBot();
        this.missionStates.Add(this.wave1);

        // Only wave1 is returned, even though three states were built and stored.
        return new MissionStateBase[]{this.wave1};
    }

    public override UnityEngine.Vector3 GetRespawnPoint()
    {
        // A fixed position, returned whenever it is requested.
        return new UnityEngine.Vector3(60, 250, -1900);
    }
    
    /// <summary>
    /// Does no per-frame work of its own, unlike the single-state missions.
    /// </summary>
    public override void OnUpdate()
    {
    }

    private void MainMissionEnded(object sender, System.EventArgs e)
    {
        // The lives display is hidden before win subscribers run.
        GuiManager.Instance.ShowLives(false,false);
        this.OnMissionWin(new System.EventArgs());
    }

    private void MainMissionFailed(object sender, System.EventArgs e)
    {
        // The lives display is hidden before lose subscribers run.
        GuiManager.Instance.ShowLives(false,false);
        this.OnMissionLose(new System.EventArgs());
    }
    #endregion
}
