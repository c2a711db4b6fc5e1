using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.GuiMenu.Menu3;
using Irrelevant.Assets.Scripts.Menu;

/// <summary>
/// The screens over a paused game: the single-player options and result screens and the network
/// game's options, chat and statistics. Dialog is the one shown; the click handlers switch
/// between them, resume the game or leave it.
/// </summary>
public static class GuiMenuInGamePause
{
    public static GuiMenuInGamePauseDialog Dialog { get; set; }

    public static void OnGui()
    {
        switch (Dialog)
        {
            case GuiMenuInGamePauseDialog.SingleplayerOptions:
                GuiMenuInGameSingleplayerOptions.OnGui();
                break;
            case GuiMenuInGamePauseDialog.SingleplayerComplete:
                GuiMenuInGameSingleplayerComplete.OnGui();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerOptions:
                GuiMenuInGameMultiplayerOptions.OnGui();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerChat:
                GuiMenuInGameMultiplayerChat.OnGui();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerStatistics:
                GuiMenuInGameMultiplayerStatistics.OnGui();
                break;
        }
    }

    public static void Update()
    {
        switch (Dialog)
        {
            case GuiMenuInGamePauseDialog.SingleplayerOptions:
                GuiMenuInGameSingleplayerOptions.Update();
                break;
            case GuiMenuInGamePauseDialog.SingleplayerComplete:
                GuiMenuInGameSingleplayerComplete.Update();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerOptions:
                GuiMenuInGameMultiplayerOptions.Update();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerChat:
                GuiMenuInGameMultiplayerChat.Update();
                break;
            case GuiMenuInGamePauseDialog.MultiplayerStatistics:
                GuiMenuInGameMultiplayerStatistics.Update();
                break;
        }
    }

    /// <summary>
    /// The pause screen of a replayed video: resume, back to the tournaments, or the main menu.
    /// </summary>
    public static void DrawButtonsForVideoPause()
    {
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"], LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(), OnSingleplayerResumeClick, 0, 3);
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTournamentIcon"], LocalizationManager.ToLocalizedString(LocalizationKey.Tournaments).ToUpper(), OnSingleplayerReturnToTournamentsClick, 1, 3);
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnSingleplayerMainMenuClick, 2, 3);
    }

    public static void OnMultiplayerChatClick()
    {
        if (Dialog != GuiMenuInGamePauseDialog.MultiplayerChat)
        {
            Dialog = GuiMenuInGamePauseDialog.MultiplayerChat;
            GuiMenuInGameMultiplayerChat.Awake();
        }
    }

    public static void OnMultiplayerMainMenuClick()
    {
        LeaveChat();
        PlayerFactory.GoToMenu();
    }

    public static void OnMultiplayerOptionsClick()
    {
        if (Dialog != GuiMenuInGamePauseDialog.MultiplayerOptions)
        {
            LeaveChat();
            Dialog = GuiMenuInGamePauseDialog.MultiplayerOptions;
            GuiMenuInGameMultiplayerOptions.SetSelectedIndexToDefault();
        }
    }

    public static void OnMultiplayerResumeClick()
    {
        LeaveChat();
        GameContent.Instance.Resume();
    }

    public static void OnMultiplayerStatisticsClick()
    {
        if (Dialog != GuiMenuInGamePauseDialog.MultiplayerStatistics)
        {
            LeaveChat();
            Dialog = GuiMenuInGamePauseDialog.MultiplayerStatistics;
            GuiMenuInGameMultiplayerStatistics.SetSelectedIndexToDefault();
        }
    }

    public static void OnSingleplayerMainMenuClick()
    {
        PlayerFactory.GoToMenu();
    }

    /// <summary>
    /// Leaves for the menu's mission list.
    /// </summary>
    public static void OnSingleplayerMissionsClick()
    {
        PlayerFactory.GoToMenu(GameDialog.ChooseMission);
    }

    public static void OnSingleplayerOptionsClick()
    {
        if (Dialog != GuiMenuInGamePauseDialog.SingleplayerOptions)
        {
            Dialog = GuiMenuInGamePauseDialog.SingleplayerOptions;
            GuiMenuInGameSingleplayerOptions.SetSelectedIndexToDefault();
        }
    }

    /// <summary>
    /// Loads the mission that follows, the way the mission list starts it: the scripted missions
    /// after the ninth entry as missions, the ones before as trainings.
    /// </summary>
    public static void OnSingleplayerPlayNextClick()
    {
        MissionDescriptionBase nextMission = MissionHelper.GetNextMission(PlayerFactory.MissionDescription);
        if (GuiMenuChooseMission.AllMissions.IndexOf(nextMission) > 8)
        {
            PlayerFactory.LoadMission(nextMission, GameType.Mission);
        }
        else
        {
            GameContent.GameTypeMission = GameType.DeathMatch;
            PlayerFactory.LoadTraining(nextMission);
        }
    }

    /// <summary>
    /// Loads the same mission again, with the same game type.
    /// </summary>
    public static void OnSingleplayerRestartClick()
    {
        PlayerFactory.LoadMission(PlayerFactory.MissionDescription, GameContent.GameTypeMission);
    }

    public static void OnSingleplayerResumeClick()
    {
        GameContent.Instance.Resume();
    }

    /// <summary>
    /// Leaves a replayed video for the menu, which opens the tournaments.
    /// </summary>
    public static void OnSingleplayerReturnToTournamentsClick()
    {
        CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake = true;
        PlayerFactory.GoToMenu();
    }

    private static void LeaveChat()
    {
        if (Dialog == GuiMenuInGamePauseDialog.MultiplayerChat)
        {
            GuiMenuInGameMultiplayerChat.HideKeyboard();
        }
    }
}
