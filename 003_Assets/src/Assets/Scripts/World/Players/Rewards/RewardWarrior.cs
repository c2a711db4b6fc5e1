/*
 * Defines a four-degree reward earned by the number of frags on players, from 100 up to 1000.
 * CheckAndPresent works out the degree reached from the pilot's profile and compares it with the
 * degree already stored. It presents a new reward only when the reached degree has a lower enum
 * value, then adds a bonus scaled by five minus that degree. Description, Texture and BonusValue
 * all follow the instance's Degree, and GetFragsForDegree maps a degree back to its frag
 * threshold.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Plugins.GameCenter;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardWarrior : RewardBase
    {
        #region Properties

        public override string Description
        {
            // The gold shown is the rounded gold price times five minus the degree's integer
            // value, so a 30000 silver price at a degree that casts to 1 shows 12.
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardWarriorDescription), GetFragsForDegree(Degree), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardWarrior).ValueInSilver / 10000f) * (5 - (int)Degree), LocalizationManager.ToLocalizedString(LocalizationKey.Gold)); }
        }

        public override string Name
        {
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardWarriorName), GetDegreeText()); }       
        }

        public override Reward Reward
        {
            get { return Reward.RewardWarrior; }
        }

        public override Texture Texture
        {
            get
            {
                switch (Degree)
                {
                    case RewardDegree.First:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior1"];
                    case RewardDegree.Second:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior2"];
                    case RewardDegree.Third:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior3"];
                    case RewardDegree.Fourth:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior4"];      
                }
                // Degrees outside First to Fourth, such as None, have no texture.
                return null;
            }
        }

        public override int BonusValue
        {
            get { return GetBonusValue(Product.RewardWarrior, 5 - DegreeValue); }
        }

        #endregion

        #region Static methods

        public static void CheckAndPresent()
        {
            var currentPlayerReward = RewardHelper.GetCurrentPlayerReward(Reward.RewardWarrior);
            var currentDegree = currentPlayerReward != null
                                  ? currentPlayerReward.Degree
                                  : RewardDegree.None;

            var reachedMaxDegree = GetReachedMaxDegree();
            // Enums compare by their underlying values, so a stored reward is replaced only by one
            // that compares lower; with nothing stored the comparison starts from None.
            if (currentDegree > reachedMaxDegree)
            {
                RewardHelper.PresentReward(new RewardWarrior { DegreeValue = (int)reachedMaxDegree });
                // The multiplier is the same five-minus-degree factor that Description and
                // BonusValue use.
                AddRewardBonus(Product.RewardWarrior, 5 - (int)reachedMaxDegree);
            }
        }

        #endregion

        #region Private methods

        private static RewardDegree GetReachedMaxDegree()
        {
            // Thresholds are checked from the highest down so the best degree wins; 650 frags
            // fails 1000, passes 600 and returns Second.
            if (Profile.Pilot.FragsOnPlayers >= 1000)
                return RewardDegree.First;
            if (Profile.Pilot.FragsOnPlayers >= 600)
                return RewardDegree.Second;
            if (Profile.Pilot.FragsOnPlayers >= 300)
                return RewardDegree.Third;
            if (Profile.Pilot.FragsOnPlayers >= 100)
                return RewardDegree.Fourth;
            return RewardDegree.None;
        }

        private int GetFragsForDegree(RewardDegree degree)
        {
            switch (degree)
            {
                case RewardDegree.First:
                    return 1000;
                case RewardDegree.Second:
                    return 600;
                case RewardDegree.Third:
                    return 300;
                case RewardDegree.Fourth:
                    return 100;
            }
            // The thresholds mirror GetReachedMaxDegree; None or any other degree gives 0.
            return 0;
        }

        #endregion
    }
}
