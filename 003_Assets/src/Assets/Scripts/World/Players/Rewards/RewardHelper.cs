using System;
using System.Collections.Generic;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData;

namespace Assets.Scripts.World.Players.Rewards
{
    /// <summary>
    /// The medals of the current pilot. They are kept in the pilot's RewardData list, keyed by the
    /// Reward's numeric value, with the degree (or the count, for medals earned again) beside it.
    /// Medals presented since the last ClearRewardsToShow wait in RewardsToShow for the
    /// mission-complete screen.
    /// </summary>
    public static class RewardHelper
    {
        /// <summary>
        /// Outside every range of Product, so it has no price entry.
        /// </summary>
        private const Product NoProduct = (Product)(-1);

        private static readonly List<RewardBase> rewardsToShow = new List<RewardBase>();

        public static List<RewardBase> RewardsToShow
        {
            get { return rewardsToShow; }
        }

        /// <summary>
        /// A new list on every read, in the order the medals were first earned.
        /// </summary>
        public static List<RewardBase> AllGottenRewardsForCurrentPilot
        {
            get
            {
                var rewards = new List<RewardBase>();
                foreach (RewardData rewardData in Profile.Pilot.Rewards)
                {
                    int key;
                    if (int.TryParse(rewardData.RewardKey, out key) && Enum.IsDefined(typeof(Reward), key))
                    {
                        RewardBase reward = CreateReward((Reward)key);
                        reward.DegreeValue = rewardData.RewardDegree;
                        rewards.Add(reward);
                    }
                }
                return rewards;
            }
        }

        public static void ClearRewardsToShow()
        {
            rewardsToShow.Clear();
        }

        /// <summary>
        /// The medal as the pilot holds it, or null if the pilot has never earned it.
        /// </summary>
        public static RewardBase GetCurrentPlayerReward(Reward reward)
        {
            RewardData rewardData = FindRewardData(((int)reward).ToString());
            if (rewardData == null)
            {
                return null;
            }

            RewardBase result = CreateReward(reward);
            result.DegreeValue = rewardData.RewardDegree;
            return result;
        }

        /// <summary>
        /// Medals whose bonus is priced carry a Product of the same name. The others, the medals of
        /// the first versions, have none and get NoProduct, which PriceManager gives its default
        /// price: not gold.
        /// </summary>
        public static Product GetRewardProduct(Reward reward)
        {
            string name = reward.ToString();
            return Enum.IsDefined(typeof(Product), name) ? (Product)Enum.Parse(typeof(Product), name) : NoProduct;
        }

        /// <summary>
        /// Presents a fixed medal: the count of times it has been earned goes up by one.
        /// </summary>
        public static void PresentReward(Reward reward)
        {
            RewardBase currentPlayerReward = GetCurrentPlayerReward(reward);
            RewardBase newReward = CreateReward(reward);
            newReward.DegreeValue = currentPlayerReward != null ? currentPlayerReward.DegreeValue + 1 : 1;
            PresentReward(newReward);
        }

        /// <summary>
        /// Stores the medal with its degree on the pilot, replacing the one held before, and queues
        /// it for showing.
        /// </summary>
        public static void PresentReward(RewardBase reward)
        {
            RewardData rewardData = FindRewardData(reward.UniqueKey);
            if (rewardData != null)
            {
                rewardData.RewardDegree = reward.DegreeValue;
            }
            else
            {
                Profile.Pilot.Rewards.Add(new RewardData(reward.UniqueKey, reward.DegreeValue));
            }

            rewardsToShow.Add(reward);
            Profile.SynchronizeWithPlayerPrefs();
        }

        private static RewardData FindRewardData(string rewardKey)
        {
            return Profile.Pilot.Rewards.Find(r => r.RewardKey == rewardKey);
        }

        private static RewardBase CreateReward(Reward reward)
        {
            switch (reward)
            {
                case Reward.AirMedal: return new RewardAirMedal();
                case Reward.AirForceCross: return new RewardAirForceCross();
                case Reward.AirForceMedalOfHonor: return new RewardAirForceMedalOfHonor();
                case Reward.AirmansMedal: return new RewardAirmansMedal();
                case Reward.BronzeStarMedal: return new RewardBronzeStarMedal();
                case Reward.DistinguishedFlyingCross: return new RewardDistinguishedFlyingCross();
                case Reward.GoldStarMedal: return new RewardGoldStarMedal();
                case Reward.GoldStarOfHero: return new RewardGoldStarOfHero();
                case Reward.MedalOfCourage: return new RewardMedalOfCourage();
                case Reward.MedalOfHonor: return new RewardMedalOfHonor();
                case Reward.MedalOfOrderForServicesToMotherland: return new RewardMedalOfOrderForServicesToMotherland();
                case Reward.NesterovMedal: return new RewardNesterovMedal();
                case Reward.OrderForSpecialServices: return new RewardOrderForSpecialServices();
                case Reward.PurpleHeartMedal: return new RewardPurpleHeartMedal();
                case Reward.StGeorgeCrossOf1StDegree: return new RewardStGeorgeCrossOf1StDegree();
                case Reward.StGeorgeCrossOf4ThDegree: return new RewardStGeorgeCrossOf4ThDegree();
                case Reward.RewardImmortal: return new RewardImmortal();
                case Reward.RewardBulletproof: return new RewardBulletproof();
                case Reward.RewardVendetta: return new RewardVendetta();
                case Reward.RewardHeadhunter: return new RewardHeadhunter();
                case Reward.RewardMassiveKiller: return new RewardMassiveKiller();
                case Reward.RewardAssasin: return new RewardAssasin();
                case Reward.RewardProdigy: return new RewardProdigy();
                case Reward.RewardImmortalGold: return new RewardImmortalGold();
                case Reward.RewardBulletproofGold: return new RewardBulletproofGold();
                case Reward.RewardVendettaGold: return new RewardVendettaGold();
                case Reward.RewardHeadhunterGold: return new RewardHeadhunterGold();
                case Reward.RewardMassiveKillerGold: return new RewardMassiveKillerGold();
                case Reward.RewardAssasinGold: return new RewardAssasinGold();
                case Reward.RewardProdigyGold: return new RewardProdigyGold();
                case Reward.RewardSniper: return new RewardSniper();
                default: return new RewardWarrior();
            }
        }
    }
}
