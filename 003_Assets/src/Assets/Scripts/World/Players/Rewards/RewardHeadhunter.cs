using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// Round award for a pilot who kills the round leader three or four times; it can be earned
    /// again in later rounds, and DegreeValue counts how many times it has been earned.
    /// </summary>
    public class RewardHeadhunter : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is shown as it is.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardHeadhunterDescription), PriceManager.GetPrice(Product.RewardHeadhunter).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardHeadhunterName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardHeadhunter; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardHeadhunter"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardHeadhunter);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardHeadhunter))
            {
                RewardHelper.PresentReward(new RewardHeadhunter { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardHeadhunter, 1);
                GameCenterManager.ReportAchievement("grp.RewardHeadhunter", 100);
            }
        }

        #endregion
    }
}
