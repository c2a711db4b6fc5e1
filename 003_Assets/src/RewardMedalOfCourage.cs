/*
 * Binds the courage medal to the reward base: an enum value, a menu texture and English and
 * Russian texts.
 */
using Assets.Scripts.World.Players.Rewards;
public class RewardMedalOfCourage : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.MedalOfCourage; }
    }

    /// <summary>
    /// The texture is looked up by path in the shared singleton's table on every get, and this
    /// class keeps no copy of it.
    /// </summary>
    public override UnityEngine.Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfCourage"]; }
    }

    protected override string NameEng
    {
        get { return "Medal of Courage"; }
    }

    protected override string NameRus
    {
        get { return "Медаль за Мужество"; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 10 or more helicopters and got less than 5 deaths in one round."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается за уничтожение в бою более 10 вертолетов и менее 5 смертей."; }
    }
}
