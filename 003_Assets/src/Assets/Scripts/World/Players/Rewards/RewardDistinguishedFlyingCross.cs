/*
 * The Distinguished Flying Cross reward binds Reward.DistinguishedFlyingCross to its menu texture
 * and holds English and Russian name and description text. Gold or silver pricing and the bonus
 * amount come from RewardBase through the Reward id.
 */
using UnityEngine;
using Assets.Scripts.Utils.Price;
 
namespace Assets.Scripts.World.Players.Rewards
{
	public class RewardDistinguishedFlyingCross : RewardBase
	{
		public override Reward Reward => Reward.DistinguishedFlyingCross;
		public override Texture Texture => CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardDistinguishedFlyingCross"];

		protected override string DescriptionEng => "Issued to the player who has 20 flight hours.";
		protected override string DescriptionRus => "Выдается игроку, налетавшему в общей сложности 20 и более часов летного времени.";

		protected override string NameEng => "Distinguished Flying Cross";
		protected override string NameRus => "Крест «За летные боевые заслуги»";

		/// <summary>
		/// Always returns false; no flight-time condition is evaluated here.
		/// </summary>
		public static bool NeedToPresent()
		{
			return false;
		}
	}
}
