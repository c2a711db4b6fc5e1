/*
 * Undefined is 0, so an unset value reads as Undefined.
 */
namespace Assets.Scripts.World.Players.PilotData.VipStatus
{
    public enum VipStatusEnum
    {
        Undefined = 0,
        Vip3Days = 1,
        Vip14Days =2,
        Vip30Days = 3,
        Vip365Days = 4
    }
}
