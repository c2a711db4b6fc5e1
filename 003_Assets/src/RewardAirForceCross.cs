/*
 * Defines the Air Force Cross reward for the reward framework. It supplies its Reward enum value,
 * a menu texture looked up by asset path, and English and Russian names and descriptions through
 * overrides of RewardBase members.
 */
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

public class RewardAirForceCross : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.AirForceCross; }
    }

    public override Texture Texture
    {
        // The texture is looked up by path on every read, so CommonGameObject.Instance and its
        // texture table must be ready before this property is used.
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirForceCross"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 5 helicopters of two levels higher than player’s helicopter."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, сбившему в одном раунде 5 вертолетов выше на два уровня вертолета игрока."; }
    }

    protected override string NameEng
    {
        get { return "Air Force Cross"; }
    }

    protected override string NameRus
    {
        get { return "Крест военно-воздушных сил"; }
    }
}
