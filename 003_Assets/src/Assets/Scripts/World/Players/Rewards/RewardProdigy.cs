using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// Round award for a pilot who kills four to six enemies more than three levels above them; it
    /// can be earned again in later rounds, and DegreeValue counts how many times it has been
    /// earned.
    /// </summary>
    public class RewardProdigy : RewardRoundBase
    {
        #region Properties

        public override string Description
        {
            // The silver price is shown as it is.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyDescription), PriceManager.GetPrice(Product.RewardProdigy).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver)); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardProdigy; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardProdigy"]; }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardProdigy);
            var degreeValue = currentPlayerReward != null
                                  ? currentPlayerReward.DegreeValue
                                  : 0;

            if (RoundRewards.CheckReward(Reward.RewardProdigy))
            {
                RewardHelper.PresentReward(new RewardProdigy { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardProdigy, 1);
                GameCenterManager.ReportAchievement("grp.RewardProdigy", 100);
            }
        }

        #endregion
    }
}
