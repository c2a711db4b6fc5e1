/*
 * Defines the Air Medal reward. It supplies its Reward enum value, its menu texture, and its
 * English and Russian texts as RewardBase overrides. It also adds a static NeedToPresent check.
 */
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

public class RewardAirMedal : RewardBase
{
    public override Reward Reward
    {
        get { return Reward.AirMedal; }
    }

    public override Texture Texture
    {
        // The texture is fetched through the CommonGameObject singleton on each get, so this
        // property depends on that object being set up.
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirMedal"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who accomplished all single player missions on all difficulty levels."; }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается игроку, выполнившему все миссии на всех уровнях сложности в режиме одиночной игры.";
        }
    }

    protected override string NameEng
    {
        get { return "Air Medal"; }
    }

    protected override string NameRus
    {
        get { return "Авиационная Медаль"; }
    }

    /// <summary>
    /// Returns false without inspecting any player progress, so this check never reports the medal
    /// as due.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
