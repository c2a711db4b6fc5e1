/*
 * Six bonus kinds, Xp 0 through Radar 5.
 */
namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    public enum UpgradeBonus
    {
        Xp, Repair, Shield, Gesture, Silver, Radar
    }
}
