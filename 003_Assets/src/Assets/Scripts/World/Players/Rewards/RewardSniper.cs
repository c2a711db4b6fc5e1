/*
 * Defines a four-degree reward earned by bullet and rocket hit accuracy once the pilot has at
 * least 100 frags on players. CheckAndPresent works out the degree reached from the pilot's
 * profile counters and compares it with the degree already stored. It presents a new reward only
 * when the reached degree has a lower enum value, then adds a bonus scaled by five minus that
 * degree. Description, Texture and BonusValue all depend on the instance's Degree, and
 * GetAccuracyForDegree maps a degree back to its percentage threshold.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardSniper : RewardBase
    {
        #region Properties

        public override string Description
        {
            // The gold shown is the rounded gold price times five minus the degree's integer
            // value, so a 50000 silver price at a degree that casts to 2 shows 15.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardSniperDescription), GetAccuracyForDegree(Degree), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardSniper).ValueInSilver / 10000f) * (5 - (int)Degree), LocalizationManager.ToLocalizedString(LocalizationKey.Gold)); }
        }

        public override string Name
        {
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardSniperName), GetDegreeText()); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardSniper; }
        }

        public override Texture Texture
        {
            get
            {
                switch (Degree)
                {
                    case RewardDegree.First:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper1"];
                    case RewardDegree.Second:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper2"];
                    case RewardDegree.Third:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper3"];
                    case RewardDegree.Fourth:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper4"];
                }
                // Degrees outside First to Fourth, such as None, have no texture.
                return null;
            }
        }

        public override int BonusValue
        {
            // Same five-minus-degree factor as the Description and the bonus added in
            // CheckAndPresent.
            get { return GetBonusValue(Product.RewardSniper, 5 - DegreeValue); }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardSniper);
            var currentDegree = currentPlayerReward != null
                                  ? currentPlayerReward.Degree
                                  : RewardDegree.None;

            var reachedMaxDegree = GetReachedMaxDegree();
            // Enums compare by their underlying values, so a stored reward is replaced only by one
            // that compares lower; with nothing stored the comparison starts from None.
            if (currentDegree > reachedMaxDegree)
            {
                RewardHelper.PresentReward(new RewardSniper { DegreeValue = (int)reachedMaxDegree });
                AddRewardBonus(Product.RewardSniper, 5 - (int)reachedMaxDegree);
            }
        }

        #endregion

        #region Private methods

        private static RewardDegree GetReachedMaxDegree()
        {
            // Multiplying by 100f makes the division floating point and gives a percentage, so 45
            // hits from 150 shots gives 30.
            var bulletHitAccuracy = 100f * Profile.Pilot.BulletHitCount / Profile.Pilot.BulletShotCount;
            var rocketHitAccuracy = 100f * Profile.Pilot.RocketHitCount / Profile.Pilot.RocketShotCount;

            // Without braces the else-if chain belongs to the inner if, so under 100 frags no
            // accuracy is tested and None is returned. Both accuracies must meet a threshold, so
            // 35 and 12 yield Third.
            if (Profile.Pilot.FragsOnPlayers >= 100)
                if (bulletHitAccuracy >= 30 && rocketHitAccuracy >= 30)
                    return RewardDegree.First;
                else if (bulletHitAccuracy >= 20 && rocketHitAccuracy >= 20)
                    return RewardDegree.Second;
                else if (bulletHitAccuracy >= 10 && rocketHitAccuracy >= 10)
                    return RewardDegree.Third;
                else if (bulletHitAccuracy >= 5 && rocketHitAccuracy >= 5)
                    return RewardDegree.Fourth;
            return RewardDegree.None;
        }

        private int GetAccuracyForDegree(RewardDegree degree)
        {
            switch (degree)
            {
                case RewardDegree.First:
                    return 30;
                case RewardDegree.Second:
                    return 20;
                case RewardDegree.Third:
                    return 10;
                case RewardDegree.Fourth:
                    return 5;
            }
            // The thresholds match those in GetReachedMaxDegree; any other degree gives 0.
            return 0;
        }

        #endregion
    }
}
