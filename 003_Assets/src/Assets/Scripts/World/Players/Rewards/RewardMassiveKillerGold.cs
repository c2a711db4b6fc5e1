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
    public class RewardMassiveKillerGold : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The price is kept in silver; dividing by 10000 and rounding gives the gold shown.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerGoldDescription), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardMassiveKillerGold).ValueInSilver / 10000f), LocalizationManager.ToLocalizedString(LocalizationKey.Gold)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerGoldName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardMassiveKillerGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMassiveKillerGold"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardMassiveKillerGold);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardMassiveKillerGold))
            {
                RewardHelper.PresentReward(new RewardMassiveKillerGold { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardMassiveKillerGold, 1);
                GameCenterManager.ReportAchievement("grp.RewardMassiveKillerGold", 100);
            }
        }

        #endregion
    }
}
