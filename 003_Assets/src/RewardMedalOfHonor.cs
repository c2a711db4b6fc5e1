/*
 * Binds the medal of honor to the reward base: an enum value, a menu texture, and English and
 * Russian name and description texts, all fixed constants.
 */
using Assets.Scripts.World.Players.Rewards;
public class RewardMedalOfHonor : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.MedalOfHonor; }
    }

    public override UnityEngine.Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfHonor"]; }
    }

    protected override string NameEng
    {
        get { return "Medal of Honor"; }
    }

    protected override string NameRus
    {
        get { return "Медаль за Отвагу"; }
    }

    /// <summary>
    /// The kill, death and level conditions exist here only as display text, and this class
    /// evaluates none of them.
    /// </summary>
    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 10 or more helicopters and got less than 5 deaths in one round, 3 of 10 helicopters must be of higher level than player’s helicopter."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается за уничтожение более 10 вертолетов и менее 5 смертей, 3 вертолета из 10 должны быть выше уровня игрока."; }
    }
}
