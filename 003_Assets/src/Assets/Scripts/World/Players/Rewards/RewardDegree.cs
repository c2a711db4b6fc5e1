/*
 * Four reward degrees; RewardBase.DegreeValue 0–3 maps onto them.
 */
namespace Assets.Scripts.World.Players.Rewards
{
	public enum RewardDegree
	{
		First,
		Second,
		Third,
		Fourth
	}
}
