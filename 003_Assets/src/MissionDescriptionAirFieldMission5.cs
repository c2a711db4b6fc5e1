/*
 * Describes the air field base attack mission, which runs a single MissionManagerMain state built
 * under this description's Key. GetMissionStates must run first: it sets mainState, which
 * GetMissionEarning reads without a check and OnUpdate forwards to once it is set. When the state
 * ends or fails, the handlers raise the base win or lose event and then hide the timer.
 */
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.MManager;

public class MissionDescriptionAirFieldMission5 : MissionDescriptionBase
{
    #region Fields
    private MissionManagerMain mainState;

    private MMissionManager _manager;
    #endregion

    #region Properties
    public override string FullName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustBaseAttack); }
    }

    public override UnityEngine.Texture Icon
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionAugustBaseAttackIcon"]; }
    }

    public override string Key
    {
        get { return "AirFieldMission5"; }
    }

    public override Level Level
    {
        get { return global::Level.AirField; }
    }

    public override UnityEngine.Texture Picture
    {
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MissionAugustBaseAttackPicture"]; }
    }

    public override string ShortName
    {
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustBaseAttackS); }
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
        get { return LocalizationManager.ToLocalizedString(LocalizationKey.MissionAugustBaseAttackDescription); }
    }
    #endregion

    #region Methods
    public override float GetMissionEarning()
    {
        // Stores the state's first bonus, shown under the time-bonus label, as a side effect of
        // the earnings query. The cast truncates, so 12.9 becomes 12.
        Bonus1Value = (int)mainState.GetMissionBonus1();
        return mainState.GetMissionEarning();
    }

    public override float GetMissionExperience()
    {
        var result = 0f;
        // Maps complexity to a fixed experience reward. Any value outside these three cases
        // returns 0.
        switch (ComplexityDegree)
        {
            case ComplexityDegree.Easy:
                result = 40000;
                break;
            case ComplexityDegree.Normal:
                result = 45000;
                break;
            case ComplexityDegree.Hard:
                result = 55000;
                break;
        }
        return result;
    }

    public override MissionStateBase[] GetMissionStates(MissionManager manager)
    {
        // Each call replaces mainState with a new state, so the state from an earlier call is no
        // longer updated or queried.
        mainState = new MissionManagerMain(this.Key, manager);
		// Removing each handler before adding it leaves exactly one copy of it on this state's
		// events.
		mainState.MissionStateEnded -= this.MainMissionEnded;
        mainState.MissionStateFailed -= this.MainMissionFailed;
        mainState.MissionStateEnded += this.MainMissionEnded;
        mainState.MissionStateFailed += this.MainMissionFailed;
        return new MissionStateBase[]{mainState};
    }

    public override void OnUpdate()
    {
        // Guards against update calls that arrive before GetMissionStates has created the state.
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
