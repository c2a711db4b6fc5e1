/*
 * The Gold Star Medal reward binds Reward.GoldStarMedal to its menu texture and provides English
 * and Russian name and description text. RewardBase resolves the product, price, gold flag and
 * bonus from that Reward id.
 */
using UnityEngine;
using Assets.Scripts.Utils.Price;
 
namespace Assets.Scripts.World.Players.Rewards
{
	public class RewardGoldStarMedal : RewardBase
	{
		public override Reward Reward => Reward.GoldStarMedal;
		public override Texture Texture => CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardGoldStarMedal"];

		protected override string DescriptionEng => "Issued to the player who destroyed 500 helicopters, having 60% of efficiency (death to kill ratio).";
		protected override string DescriptionRus => "Выдается игроку, уничтожившему более 500 вертолетов и эффективность которого не менее 60% (соотношение фрагов к смертям).";

		protected override string NameEng => "Gold Star Medal";
		protected override string NameRus => "Медаль «Золотая Звезда»";

		/// <summary>
		/// Returns false unconditionally; no kill count or efficiency condition is evaluated here.
		/// </summary>
		public static bool NeedToPresent()
		{
			return false;
		}
	}
}
