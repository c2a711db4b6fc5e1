/*
 * Reward types share this base: each subclass gives its Reward id and texture, and the base maps
 * that id through RewardHelper to a product. The product's PriceManager price decides whether the
 * bonus is gold or silver and how large it is. AddRewardBonus credits that bonus to the pilot
 * profile and logs it, while GetBonusValue computes the same amount without changing anything.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;

 namespace Assets.Scripts.World.Players.Rewards
{
	public abstract class RewardBase
	{
		public int DegreeValue { get; set; }
		/// <summary>
		/// DegreeValue is cast without a range check, so values outside 0–3 give an unnamed enum
		/// value, which the degree helpers below handle in their fallback branches.
		/// </summary>
		public RewardDegree Degree => (RewardDegree)DegreeValue;
		public bool IsGold => PriceManager.GetPrice(RewardHelper.GetRewardProduct(Reward)).IsGold;
		/// <summary>
		/// The key is the numeric value of the Reward enum, so it stays the same if enum members
		/// are renamed.
		/// </summary>
		public string UniqueKey => ((int)Reward).ToString();

		public virtual string Description => string.Empty;
		protected virtual string DescriptionEng => string.Empty;
		protected virtual string DescriptionRus => string.Empty;

		public virtual string Name => string.Empty;
		protected virtual string NameEng => string.Empty;
		protected virtual string NameRus => string.Empty;

		public virtual bool IsRoundReward => false;

		public abstract Reward Reward { get; }
		public abstract Texture Texture { get; }
		public virtual int BonusValue => GetBonusValue(RewardHelper.GetRewardProduct(Reward));

		protected string GetDegreeEn()
		{
			return Degree.ToString();
		}

		protected string GetDegreeRus()
		{
			switch (Degree)
			{
				case RewardDegree.First: return "Первой";
				case RewardDegree.Second: return "Второй";
				case RewardDegree.Third: return "Третьей";
				case RewardDegree.Fourth: return "Четвертой";
			}

			// Used for any degree with no named case, including out-of-range values.
			return string.Empty;
		}

		protected string GetDegreeText()
		{
			switch (Degree)
			{
				case RewardDegree.First: return "1";
				case RewardDegree.Second: return "2";
				case RewardDegree.Third: return "3";
				// Every degree other than First to Third, out-of-range values included, shows as
				// "4".
				default: return "4";
			}
		}

		protected static void AddRewardBonus(Product product, int degree = 1)
		{
			var price = PriceManager.GetPrice(product);

			var bonus = 0;
			if (price.IsGold)
			{
				// The silver price is divided by 10000 and rounded, then scaled. For example,
				// 34000 gives 3.4, which rounds to 3, and degree 2 yields 6 gold.
				bonus = Mathf.RoundToInt(price.ValueInSilver / 10000f) * degree;
				Profile.Pilot.Gold += bonus;
			}
			else
			{
				bonus = price.ValueInSilver * degree;
				Profile.Pilot.Money += bonus;
			}
			
			NetworkManager.LogMoney(Enums.MoneyHistoryType.BonusForSupportUnitAction, product.ToString(), bonus, price.IsGold, false, string.Empty);
		}

		/// <summary>
		/// This uses the same formula as AddRewardBonus, so BonusValue at degree 1 matches what
		/// AddRewardBonus credits for that product.
		/// </summary>
		protected static int GetBonusValue(Product product, int degree = 1)
		{
			var price = PriceManager.GetPrice(product);

			var bonus = 0;
			if (price.IsGold)
			{
				bonus = Mathf.RoundToInt(price.ValueInSilver / 10000f) * degree;
			}
			else
			{
				bonus = price.ValueInSilver * degree;
			}

			return bonus;
		}
	}
}
