/*
 * Supplies RewardBase with the Purple Heart Medal: its enum value, its menu texture, and English
 * and Russian name and description text, all as read-only properties.
 */
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

public class RewardPurpleHeartMedal : RewardBase
{
    public override Reward Reward { get { return Reward.PurpleHeartMedal; } }

    /// <summary>
    /// The texture is looked up by asset path on every read, in the texture collection of the
    /// CommonGameObject singleton.
    /// </summary>
    public override Texture Texture { get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardPurpleHeartMedal"]; } }

    protected override string NameEng    { get { return "Purple Heart Medal"; } }

    protected override string NameRus    { get { return "Медаль Пурпурное Сердце"; } }

    protected override string DescriptionEng    { get { return "Issued to the player who destroyed 5 helicopters without being killed in one round."; } }
    protected override string DescriptionRus    { get { return "Выдается игроку, сбившему более 5 вертолетов при этом ни разу не умерев."; } }
}
