/*
 * Binds the order for special services to the reward base, with an enum value, a menu texture and
 * two-language texts, plus a static presentation check.
 */
using Assets.Scripts.World.Players.Rewards;
public class RewardOrderForSpecialServices : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.OrderForSpecialServices; }
    }
    public override UnityEngine.Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardOrderForSpecialServices"]; }
    }
    protected override string NameEng
    {
        get { return "Order for Special Services"; }
    }
    protected override string NameRus
    {
        get { return "Орден за Особые Заслуги"; }
    }
    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 200 helicopters."; }
    }
    protected override string DescriptionRus
    {
        get { return "Выдается игроку, уничтожившему в общей сложности более 200 вертолетов."; }
    }

    /// <summary>
    /// The method takes no arguments and reads no kill counts, so it returns false on every call,
    /// whatever the player's totals.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
