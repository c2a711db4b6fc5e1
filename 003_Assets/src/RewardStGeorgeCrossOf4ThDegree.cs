/*
 * Supplies RewardBase with the St. George Cross of 4th Degree: its enum value, its menu texture,
 * its English and Russian name and description, and a static presentation check.
 */
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

public class RewardStGeorgeCrossOf4ThDegree: RewardBase
{
    public override Reward Reward { get { return Reward.StGeorgeCrossOf4ThDegree; } }

    /// <summary>
    /// The texture is fetched by asset path from the shared texture collection on every read.
    /// </summary>
    public override Texture Texture { get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf4ThDegree"]; } }

    protected override string NameEng    { get { return "St. George Cross of 4th Degree"; } }

    protected override string NameRus    { get { return "Георгиевский Крест 4ой Степени"; } }

    protected override string DescriptionEng    { get { return "Issued to the player who destroyed 500 helicopters."; } }
    protected override string DescriptionRus    { get { return "Выдается игроку, уничтожившему более в общей сложности более 500 вертолетов."; } }

    /// <summary>
    /// Takes no input and always returns false, so it never signals that this cross should be
    /// presented.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
