namespace Irrelevant.Assets.Scripts.GuiMenu.Menu3
{
    /// <summary>
    /// The screen GuiMenuInGamePause shows while the game is paused.
    /// </summary>
    public enum GuiMenuInGamePauseDialog
    {
        SingleplayerOptions,
        SingleplayerComplete,
        MultiplayerOptions,
        MultiplayerChat,
        MultiplayerStatistics
    }
}
