/*
 * Defines a per-round reward paid in silver, which can be awarded again and again. CheckAndPresent
 * counts earlier awards from the player's stored reward and asks RoundRewards whether this round
 * earned it. Only when it did does it present a new instance with the count raised by one, add the
 * bonus for one award and report the matching Game Center achievement.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardVendetta : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // Unlike the gold rewards, the price is shown in silver as it is, with no division or
            // rounding.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaDescription), PriceManager.GetPrice(Product.RewardVendetta).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaName); }       
        }

        public override Reward Reward
        {
            get { return Reward.RewardVendetta; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardVendetta"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardVendetta);
            // With no stored reward the count starts at 0, so the first award carries DegreeValue
            // 1.
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardVendetta))
            {
                RewardHelper.PresentReward(new RewardVendetta { DegreeValue = degreeValue + 1 });
                // One award's bonus is added per success, whatever the running count.
                AddRewardBonus(Product.RewardVendetta, 1);
                GameCenterManager.ReportAchievement("grp.RewardVendetta", 100);
            }
        }

        #endregion
    }
}
