/*
 * Two GUI message kinds: UserCrashed is 0 and UserHit is 1.
 */
namespace Assets.Scripts.Utils.GameVideo
{
    public enum GuiMessageType
    {
        UserCrashed, 
        UserHit
    }
}
