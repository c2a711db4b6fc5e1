using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// Gold tier of the round award; RoundRewards grants it in place of the plain tier, and
    /// DegreeValue counts how many times it has been earned.
    /// </summary>
    public class RewardImmortalGold : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The price is kept in silver; dividing by 10000 and rounding gives the gold shown.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalGoldDescription), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardImmortalGold).ValueInSilver / 10000f), LocalizationManager.ToLocalizedString(LocalizationKey.Gold)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalGoldName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardImmortalGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardImmortalGold"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardImmortalGold);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardImmortalGold))
            {
                RewardHelper.PresentReward(new RewardImmortalGold { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardImmortalGold, 1);
                GameCenterManager.ReportAchievement("grp.RewardImmortalGold", 100);
            }
        }

        #endregion
    }
}
