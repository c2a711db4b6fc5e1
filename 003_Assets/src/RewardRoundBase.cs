/*
 * Base for per-round rewards: every subclass inherits IsRoundReward returning true.
 */
using Assets.Scripts.World.Players.Rewards;
public abstract class RewardRoundBase: RewardBase
{
    protected RewardRoundBase(){}

    public override bool IsRoundReward { get { return true; } }
}
