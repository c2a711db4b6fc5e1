using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// Round award for a pilot who takes at least three times their health in damage in a round
    /// without dying; it can be earned again in later rounds, and DegreeValue counts how many times
    /// it has been earned.
    /// </summary>
    public class RewardImmortal : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is shown as it is.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalDescription), PriceManager.GetPrice(Product.RewardImmortal).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardImmortal; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardImmortal"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardImmortal);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardImmortal))
            {
                RewardHelper.PresentReward(new RewardImmortal { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardImmortal, 1);
                GameCenterManager.ReportAchievement("grp.RewardImmortal", 100);
            }
        }

        #endregion
    }
}
