/*
 * The Bronze Star Medal reward binds Reward.BronzeStarMedal to its menu texture and gives English
 * and Russian name and description text. RewardBase derives the price and bonus from that Reward
 * id.
 */
using UnityEngine;
using Assets.Scripts.Utils.Price;
 
namespace Assets.Scripts.World.Players.Rewards
{
	public class RewardBronzeStarMedal : RewardBase
	{
		public override Reward Reward => Reward.BronzeStarMedal;
		public override Texture Texture => CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBronzeStarMedal"];

		protected override string DescriptionEng => "Issued to the player who took part in 500 multiplayer combats.";
		protected override string DescriptionRus => "Выдается игроку, принявшему участие в 500 сражениях в режиме мультиплеер.";

		protected override string NameEng => "Bronze Star Medal";
		protected override string NameRus => "Медаль «Бронзовая Звезда»";

		/// <summary>
		/// Returns a constant false without checking any condition.
		/// </summary>
		public static bool NeedToPresent()
		{
			return false;
		}
	}
}
