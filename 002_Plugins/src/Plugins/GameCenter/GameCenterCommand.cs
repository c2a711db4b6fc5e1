namespace Plugins.GameCenter
{
    /// <summary>
    /// A command sent to other players as a game-center message; its name is the message title.
    /// </summary>
    public enum GameCenterCommand
    {
        InviteToServer
    }
}
