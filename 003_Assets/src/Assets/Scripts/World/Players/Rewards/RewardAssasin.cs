using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// Round award for a pilot who kills at least four enemies in a round without dying and while
    /// taking no more than one full health of damage; it can be earned again in later rounds, and
    /// DegreeValue counts how many times it has been earned.
    /// </summary>
    public class RewardAssasin : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is shown as it is.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardAssasinDescription), PriceManager.GetPrice(Product.RewardAssasin).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardAssasinName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardAssasin; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAssasin"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardAssasin);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardAssasin))
            {
                RewardHelper.PresentReward(new RewardAssasin { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardAssasin, 1);
                GameCenterManager.ReportAchievement("grp.RewardAssasin", 100);
            }
        }

        #endregion
    }
}
