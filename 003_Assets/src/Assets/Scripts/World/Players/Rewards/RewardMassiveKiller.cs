using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// Round award for a pilot who makes three kills within ten seconds; it can be earned again in
    /// later rounds, and DegreeValue counts how many times it has been earned.
    /// </summary>
    public class RewardMassiveKiller : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is shown as it is.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerDescription), PriceManager.GetPrice(Product.RewardMassiveKiller).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardMassiveKiller; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMassiveKiller"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardMassiveKiller);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardMassiveKiller))
            {
                RewardHelper.PresentReward(new RewardMassiveKiller { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardMassiveKiller, 1);
                GameCenterManager.ReportAchievement("grp.RewardMassiveKiller", 100);
            }
        }

        #endregion
    }
}
