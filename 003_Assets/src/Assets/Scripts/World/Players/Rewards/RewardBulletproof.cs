using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// Round award for a pilot who takes at least three times their health in damage for every
    /// death in a round; it can be earned again in later rounds, and DegreeValue counts how many
    /// times it has been earned.
    /// </summary>
    public class RewardBulletproof : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is shown as it is.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardBulletproofDescription), PriceManager.GetPrice(Product.RewardBulletproof).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardBulletproofName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardBulletproof; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBulletproof"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardBulletproof);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardBulletproof))
            {
                RewardHelper.PresentReward(new RewardBulletproof { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardBulletproof, 1);
                GameCenterManager.ReportAchievement("grp.RewardBulletproof", 100);
            }
        }

        #endregion
    }
}
