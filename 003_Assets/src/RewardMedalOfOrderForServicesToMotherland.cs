/*
 * Binds the medal of the order for services to the motherland to the reward base, with an enum
 * value, a menu texture and two-language texts, and adds a static check for presenting it.
 */
using Assets.Scripts.World.Players.Rewards;
public class RewardMedalOfOrderForServicesToMotherland : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.MedalOfOrderForServicesToMotherland; }
    }

    public override UnityEngine.Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfOrderForServicesToMotherland"]; }
    }

    protected override string NameEng
    {
        get { return "Medal of Order for Services to Motherland"; }
    }

    protected override string NameRus
    {
        get { return "Медаль Ордена за Заслуги перед Отечеством"; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 700 helicopters, having 60% of efficiency (death to kill ratio)."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, уничтожившему более 700 вертолетов и эффективность которого не менее 60% (соотношение фрагов к смертям)."; }
    }

    /// <summary>
    /// The method is static and takes no parameters, so it reads no player stats, and it returns
    /// false on every call.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
