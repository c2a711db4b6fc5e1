// Stands in for the commands of the push-notification plug-in, named as it passes them to the
// game.
namespace Assets.Plugins.PushPlugin
{
    public enum PushCommand
    {
        plNone,
        plCommand_LoadingPrivateMessages,
        OpenAndroidTournament,
        None = plNone
    }
}
