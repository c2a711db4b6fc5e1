/*
 * Tracks one round's results for the local player's helicopter and decides medals from them. The
 * constructor snapshots the pilot's profile totals so that Deaths reports only what happened since
 * this instance was made. KillHelicopter records the model type of each non-AI helicopter
 * destroyed. The private Check methods compare those kills with the player's own model type,
 * relying on the enum's numeric order, and PresentReward shows each reward at most once per
 * instance. CheckRewards separately runs the static CheckAndPresent of fourteen reward classes.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.World.Players.Rewards;

namespace Assets.Scripts.World
{
    public class MineHelicopterRoundRewards
    {
        /// <summary>
        /// Captured at construction, so the instance must be created when the round starts for
        /// Deaths to cover just that round.
        /// </summary>
        private readonly int startCrashes;
        private readonly int startDeaths;

        private HelicopterModelType? helicopterModelType;

        public MineHelicopterRoundRewards()
        {
            this.DestroyedHelicopters = new List<HelicopterModelType>();

            this.PresentedRewards = new List<Reward>();

            this.startDeaths = Profile.Pilot.Deaths;
            this.startCrashes = Profile.Pilot.Crashes;
        }

        public int Deaths
        {
            get
            {
                // Deaths and crashes both count. For example, a snapshot of 3 deaths and 1 crash,
                // later 5 and 2, gives (5-3)+(2-1) = 3.
                return (Profile.Pilot.Deaths - this.startDeaths) + (Profile.Pilot.Crashes - this.startCrashes);
            }
        }

        public List<HelicopterModelType> DestroyedHelicopters { get; private set; }

        private HelicopterModelType MineHelicopterModelType
        {
            get
            {
                // The model type is cached once PlayerFactory returns a helicopter. While it
                // returns null nothing is stored and the next read retries; meanwhile
                // GetValueOrDefault yields the enum's zero value.
                if (!this.helicopterModelType.HasValue)
                {
                    var helicopter = PlayerFactory.GetMineHelicopter();

                    if (helicopter != null)
                    {
                        this.helicopterModelType = helicopter.HelicopterModelType;
                    }
                }

                return this.helicopterModelType.GetValueOrDefault();
            }
        }

        private List<Reward> PresentedRewards { get; set; }

        public void CheckRewards()
        {
            RewardAssasin.CheckAndPresent();
            RewardBulletproof.CheckAndPresent();
            RewardHeadhunter.CheckAndPresent();
            RewardImmortal.CheckAndPresent();
            RewardMassiveKiller.CheckAndPresent();
            RewardProdigy.CheckAndPresent();
            RewardVendetta.CheckAndPresent();

            RewardAssasinGold.CheckAndPresent();
            RewardBulletproofGold.CheckAndPresent();
            RewardHeadhunterGold.CheckAndPresent();
            RewardImmortalGold.CheckAndPresent();
            RewardMassiveKillerGold.CheckAndPresent();
            RewardProdigyGold.CheckAndPresent();
            RewardVendettaGold.CheckAndPresent();
        }

        public void KillHelicopter(Helicopter killedHelicopter)
        {
            if (killedHelicopter != null)
            {
                // Kills of AI helicopters, and of helicopters without a model type, are ignored.
                // The same model can be recorded many times.
                if (killedHelicopter.HelicopterModelType.HasValue && !killedHelicopter.IsAi)
                {
                    this.DestroyedHelicopters.Add(killedHelicopter.HelicopterModelType.Value);
                }
            }
        }

        private void CheckAirForceCross()
        {
            // Enum addition works on underlying values. If the player's type is 1, kills of type 3
            // or above count and type 2 does not. Five such kills earn the cross, with no limit on
            // deaths.
            var destroyedHelicoptersInClassesHigherThanPlayerHelicopter =
                this.DestroyedHelicopters.Where(h => h >= this.MineHelicopterModelType + 2).ToList();
            if (destroyedHelicoptersInClassesHigherThanPlayerHelicopter.Count >= 5)
            {
                this.PresentReward(Reward.AirForceCross);
            }
        }

        /// <summary>
        /// Needs 20 kills, at most 5 deaths plus crashes, and 5 kills of any strictly higher model
        /// type.
        /// </summary>
        private void CheckAirForceMedalOfHonor()
        {
            if (this.DestroyedHelicopters.Count >= 20 &&
                this.Deaths <= 5)
            {
                var destroyedHelicoptersInClassesHigherThanPlayerHelicopter =
                    this.DestroyedHelicopters.Where(h => h > this.MineHelicopterModelType).ToList();
                if (destroyedHelicoptersInClassesHigherThanPlayerHelicopter.Count >= 5)
                {
                    this.PresentReward(Reward.AirForceMedalOfHonor);
                }
            }
        }

        private void CheckMedalOfCourage()
        {
            if (this.DestroyedHelicopters.Count >= 10 &&
                this.Deaths <= 5)
            {
                this.PresentReward(Reward.MedalOfCourage);
            }
        }

        /// <summary>
        /// Uses the same thresholds as CheckMedalOfCourage, plus at least 3 kills of a higher model
        /// type.
        /// </summary>
        private void CheckMedalOfHonor()
        {
            if (this.DestroyedHelicopters.Count >= 10 &&
                this.Deaths <= 5)
            {
                var destroyedHelicoptersInClassesHigherThanPlayerHelicopter =
                    this.DestroyedHelicopters.Where(h => h > this.MineHelicopterModelType).ToList();
            
                if (destroyedHelicoptersInClassesHigherThanPlayerHelicopter.Count >= 3)
                {
                    this.PresentReward(Reward.MedalOfHonor);
                }
            }
        }

        /// <summary>
        /// Requires no deaths or crashes at all since construction.
        /// </summary>
        private void CheckNesterovMedal()
        {
            if (this.DestroyedHelicopters.Count >= 10 &&
                this.Deaths == 0)
            {
                this.PresentReward(Reward.NesterovMedal);
            }
        }

        private void CheckPurpleHeartMedal()
        {
            if (this.DestroyedHelicopters.Count >= 5 &&
                this.Deaths == 0)
            {
                this.PresentReward(Reward.PurpleHeartMedal);
            }
        }

        /// <summary>
        /// PresentedRewards blocks repeats within this instance only; a new instance can present
        /// the same reward again.
        /// </summary>
        private void PresentReward(Reward reward)
        {
            if (!this.PresentedRewards.Contains(reward))
            {
                this.PresentedRewards.Add(reward);

                RewardHelper.PresentReward(reward);
            }
        }
    }
}
