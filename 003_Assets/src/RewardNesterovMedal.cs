/*
 * Binds the Nesterov medal to the reward base: an enum value, a menu texture fetched by path from
 * the shared singleton, and English and Russian names and descriptions.
 */
using Assets.Scripts.World.Players.Rewards;
public class RewardNesterovMedal : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.NesterovMedal; }
    }
    public override UnityEngine.Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardNesterovMedal"]; }
    }
    /// <summary>
    /// The property is protected, so only this class and its base class can read the name strings
    /// directly.
    /// </summary>
    protected override string NameEng
    {
        get { return "Nesterov Medal"; }
    }
    protected override string NameRus
    {
        get { return "Медаль Нестерова"; }
    }
    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 10 helicopters or more and without being killed in one round."; }
    }
    protected override string DescriptionRus
    {
        get { return "Выдается, если игрок уничтожил более 10 вертолетов и ни разу не умер."; }
    }
}
