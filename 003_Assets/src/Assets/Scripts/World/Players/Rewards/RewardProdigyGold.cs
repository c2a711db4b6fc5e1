/*
 * Defines a per-round reward whose text shows a gold amount taken from the product's silver price,
 * and which can be awarded again and again. CheckAndPresent reads the player's stored reward to
 * count earlier awards and asks RoundRewards whether this round earned it. Only on success does it
 * present a new instance with the count raised by one, add the bonus for one award and report the
 * matching Game Center achievement.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardProdigyGold : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is divided by 10000 and rounded to show gold, so a price of 50000
            // silver shows 5.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyGoldDescription), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardProdigyGold).ValueInSilver / 10000f), LocalizationManager.ToLocalizedString(LocalizationKey.Gold)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyGoldName); }       
        }

        public override Reward Reward
        {
            get { return Reward.RewardProdigyGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardProdigyGold"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardProdigyGold);
            // With no stored reward the count starts at 0, so the first award carries DegreeValue
            // 1.
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardProdigyGold))
            {
                RewardHelper.PresentReward(new RewardProdigyGold { DegreeValue = degreeValue + 1 });
                // The bonus is added for a single award each time, not for the running count.
                AddRewardBonus(Product.RewardProdigyGold, 1);
                GameCenterManager.ReportAchievement("grp.RewardProdigyGold", 100);
            }
        }

        #endregion
    }
}
