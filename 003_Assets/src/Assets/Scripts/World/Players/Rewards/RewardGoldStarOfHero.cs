/*
 * The Gold Star of Hero reward binds Reward.GoldStarOfHero to its menu texture and provides
 * English and Russian name and description text. RewardBase resolves the product, price, gold flag
 * and bonus from that Reward id.
 */
using UnityEngine;
using Assets.Scripts.Utils.Price;
 
namespace Assets.Scripts.World.Players.Rewards
{
	public class RewardGoldStarOfHero : RewardBase
	{
		public override Reward Reward => Reward.GoldStarOfHero;
		public override Texture Texture => CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardGoldStarOfHero"];

		protected override string DescriptionEng => "Issued to the player who destroyed 1500 helicopters, having 65% of efficiency (death to kill ratio).";
		protected override string DescriptionRus => "Выдается игроку, уничтожившему более 1500 вертолетов, имея эффективность не менее 65% (соотношение убийств к смертям).";

		protected override string NameEng => "«Gold Star» of Hero";
		protected override string NameRus => "«Золотая звезда» Героя";

		/// <summary>
		/// Returns false unconditionally; no kill count or efficiency condition is evaluated here.
		/// </summary>
		public static bool NeedToPresent()
		{
			return false;
		}
	}
}
