/*
 * Defines a per-round reward whose text shows gold taken from the product's silver price, and
 * which can be awarded again and again. CheckAndPresent counts earlier awards from the player's
 * stored reward and asks RoundRewards whether this round earned it. Only then does it present a
 * new instance with the count raised by one, add one award's bonus and report the matching Game
 * Center achievement.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardVendettaGold : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is divided by 10000 and rounded to show gold, so a price of 25000
            // silver shows 3, since 2.5 rounds to the even 2 only under banker's rounding.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaGoldDescription), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardVendettaGold).ValueInSilver / 10000f), LocalizationManager.ToLocalizedString(LocalizationKey.Gold)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaGoldName); }       
        }

        public override Reward Reward
        {
            get { return Reward.RewardVendettaGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardVendettaGold"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardVendettaGold);
            // The stored count is read before presenting, so the new reward carries one more than
            // it, starting from 1.
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardVendettaGold))
            {
                RewardHelper.PresentReward(new RewardVendettaGold { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardVendettaGold, 1);
                GameCenterManager.ReportAchievement("grp.RewardVendettaGold", 100);
            }
        }

        #endregion
    }
}
