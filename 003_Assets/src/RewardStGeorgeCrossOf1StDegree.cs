/*
 * Supplies RewardBase with the St. George Cross of 1st Degree: its enum value, its menu texture,
 * its English and Russian name and description, and a static presentation check.
 */
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

public class RewardStGeorgeCrossOf1StDegree: RewardBase
{
    public override Reward Reward { get { return Reward.StGeorgeCrossOf1StDegree; } }

    /// <summary>
    /// The texture is fetched by asset path from the shared texture collection on every read.
    /// </summary>
    public override Texture Texture { get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf1StDegree"]; } }

    protected override string NameEng    { get { return "St. George Cross of 1st Degree"; } }

    protected override string NameRus    { get { return "Георгиевский Крест 1ой Степени"; } }

    protected override string DescriptionEng    { get { return "Issued to the player who destroyed 1000 helicopters."; } }
    protected override string DescriptionRus    { get { return "Выдается игроку, уничтожившему более 1000 вертолетов."; } }

    /// <summary>
    /// Takes no input and always returns false, so it never signals that this cross should be
    /// presented.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
