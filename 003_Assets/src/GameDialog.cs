/// <summary>
/// The menu dialogs that GuiMenuManager routes to. Main is the old name of the main menu and Game
/// stands for the running game; neither is routed.
/// </summary>
public enum GameDialog
{
    MainMenu,
    Helicopter,
    Shop,
    Profile,
    Map,
    Settings,
    Multiplayer,
    NewServer,
    Info,
    TopScores,
    UpgradeBonus,
    GameCenter,
    SetNews,
    ChooseMission,
    Armory,
    Purchase,
    Gifts,
    Main,
    Game,
}
