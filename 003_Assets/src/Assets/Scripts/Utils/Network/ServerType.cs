/*
 * Four server kinds with implicit values 0 to 3; General is the default.
 */
namespace Assets.Scripts.Utils.Network
{
    public enum ServerType
    {
        General,
        Personal,
        GameCenter,
        Tournament
    }
}
