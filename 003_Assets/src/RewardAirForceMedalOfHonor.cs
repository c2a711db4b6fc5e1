/*
 * Defines the Air Force Medal of Honor reward. It supplies its Reward enum value, its menu texture
 * path and its English and Russian name and description strings. All of these are overrides of
 * RewardBase members, which consume them.
 */
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

public class RewardAirForceMedalOfHonor : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.AirForceMedalOfHonor; }
    }

    public override Texture Texture
    {
        get
        {
            // The indexer key must match the entry name in MenuAndGameTextures exactly, since it
            // is resolved at each access rather than cached here.
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirForceMedalOfHonor"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return
                "Issued to the player who destroyed 20 helicopters and got 5 deaths or less, 5 of 20 helicopters must be of higher level than player’s helicopter.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "Выдается игроку, сбившему 20 вертолетов за раунд и получившему менее 5 смертей, 5 из 20 вертолетов должны быть выше уровня вертолета игрока.";
        }
    }

    protected override string NameEng
    {
        get { return "Air Force Medal of Honor"; }
    }

    protected override string NameRus
    {
        get { return "Медаль за Отвагу Военно-воздушных Сил"; }
    }
}
