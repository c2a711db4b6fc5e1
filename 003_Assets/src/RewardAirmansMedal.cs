/*
 * Defines the Airman's Medal reward. It supplies its enum value, its texture and its bilingual
 * name and description as RewardBase overrides. It also adds a static NeedToPresent check.
 */
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

public class RewardAirmansMedal : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.AirmansMedal; }
    }

    public override Texture Texture
    {
        // The path string is the lookup key into the shared texture table, read anew on each
        // access.
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirmansMedal"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who bought all helicopters in the game."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, купившему все вертолеты в игре."; }
    }

    protected override string NameEng
    {
        get { return "Airman’s Medal"; }
    }

    protected override string NameRus
    {
        get { return "Медаль Заслуженного Летчика"; }
    }

    /// <summary>
    /// Returns false unconditionally, so callers relying on it never present this medal.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
