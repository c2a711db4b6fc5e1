/*
 * Starts at First = 1, so None is 5 and no member equals 0, the default.
 */
namespace Assets.Scripts.World.Players.Rewards
{
    public enum RewardDegree
    {
        First = 1,
        Second,
        Third,
        Fourth,
        None
    }
}
