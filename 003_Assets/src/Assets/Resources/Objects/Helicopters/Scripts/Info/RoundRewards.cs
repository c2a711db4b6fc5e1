/*
 * Tracks one round's combat statistics in static counters and turns them into reward decisions.
 * Init stores the helicopter's level and health and zeroes the counters. AddDeath, AddKill and
 * AddDamage then accumulate events as they happen, and CheckReward afterwards tests one reward at
 * a time against thresholds, some scaled by the stored health. Each reward has a plain and a Gold
 * tier whose conditions exclude each other, so for one reward type at most one tier is true.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    static class RoundRewards
    {
        /// <summary>
        /// Set by Init. The level feeds the prodigy gap, and the health scales the damage
        /// thresholds.
        /// </summary>
        private static int level;
        private static float health;

        private static int countDeath;
        private static int countKill;
        private static int countLeaderKill;
        private static int countProdigyKill;
        private static int countMassiveKill;
        private static int countMassiveKillGold;
        private static int countRevenge;
        private static float totalDamage;

        /// <summary>
        /// Pending revenge target. A death with a known killer sets it, and the next kill clears
        /// it, whichever enemy that kill hits.
        /// </summary>
        private static int vendettaEnemyId;
        private static bool isVendetta;
        /// <summary>
        /// Holds at most the last two kill times, oldest first, to detect three kills in a short
        /// window.
        /// </summary>
        private static readonly Queue<float> KillTimers = new Queue<float>();

        /// <summary>
        /// A kill counts as a prodigy kill when the enemy is more than this many levels above the
        /// player.
        /// </summary>
        private const int ProdigyLevelGap = 3;

        /// <summary>
        /// Runs at the start of each round, before the other calls. vendettaEnemyId is not reset,
        /// but clearing isVendetta means its old value is ignored.
        /// </summary>
        public static void Init(int heliLevel, float heliHealth)
        {
            level = heliLevel;
            health = heliHealth;

            countDeath = 0;
            countKill = 0;
            countLeaderKill = 0;
            countProdigyKill = 0;
            countMassiveKill = 0;
            countMassiveKillGold = 0;
            countRevenge = 0;

            totalDamage = 0;

            isVendetta = false;
            KillTimers.Clear();
        }

        /// <summary>
        /// A null enemyId records the death without arming revenge. A non-null one replaces any
        /// earlier pending target.
        /// </summary>
        public static void AddDeath(int? enemyId)
        {
            countDeath++;
            if (enemyId != null)
            {
                isVendetta = true;
                vendettaEnemyId = enemyId.Value;
            }
        }

        public static void AddKill(bool isLeader, int enemyId, int enemyLevel)
        {
            countKill++;
            if (isLeader)
            {
                countLeaderKill++;
            }

            // The gap must exceed 3. At level 5, an enemy at level 9 counts as a prodigy kill but
            // one at level 8 does not.
            if (enemyLevel - level > ProdigyLevelGap)
            {
                countProdigyKill++;
            }

            // Revenge counts only when the first kill after the death hits the stored killer. Any
            // other kill disarms it, because isVendetta is cleared right after this check.
            if (isVendetta && enemyId == vendettaEnemyId)
            {
                countRevenge++;
            }
            isVendetta = false;

            // The first two kills of a round only fill the queue. From the third kill on, the
            // current time is compared with the kill two before it, and the queue slides forward.
            // Kills at 0, 4 and 9 seconds give a difference of 9, which counts a massive kill but
            // not a gold one.
            if (KillTimers.Count < 2)
            {
                KillTimers.Enqueue(Time.time);
            }
            else
            {
                float firstTimer = KillTimers.Dequeue();
                float secondTimer = Time.time;
                KillTimers.Enqueue(secondTimer);

                float difference = secondTimer - firstTimer;
                if (difference <= 10)
                {
                    countMassiveKill++;
                }
                if (difference <= 5)
                {
                    countMassiveKillGold++;
                }
            }
        }

        /// <summary>
        /// Adds to the round total that the Immortal, Bulletproof and Assasin checks read.
        /// </summary>
        public static void AddDamage(float damage)
        {
            totalDamage += damage;
        }

        /// <summary>
        /// Reward values not listed here fall to the default and return false.
        /// </summary>
        public static bool CheckReward(Reward rewardType)
        {
            switch (rewardType)
            {
                case Reward.RewardImmortal:
                    return CheckImmortal();

                case Reward.RewardBulletproof:
                    return CheckBulletproof();

                case Reward.RewardVendetta:
                    return CheckVendetta();

                case Reward.RewardHeadhunter:
                    return CheckHeadhunter();

                case Reward.RewardMassiveKiller:
                    return CheckMassiveKiller();

                case Reward.RewardAssasin:
                    return CheckAssasin();

                case Reward.RewardProdigy:
                    return CheckProdigy();

                case Reward.RewardImmortalGold:
                    return CheckImmortal(true);

                case Reward.RewardBulletproofGold:
                    return CheckBulletproof(true);

                case Reward.RewardVendettaGold:
                    return CheckVendetta(true);

                case Reward.RewardHeadhunterGold:
                    return CheckHeadhunter(true);

                case Reward.RewardMassiveKillerGold:
                    return CheckMassiveKiller(true);

                case Reward.RewardAssasinGold:
                    return CheckAssasin(true);

                case Reward.RewardProdigyGold:
                    return CheckProdigy(true);

                default:
                    return false;
            }
        }

        private static bool CheckImmortal(bool isGold = false)
        {
            if (isGold)
            {
                // With health 100, gold needs no deaths and damage of at least 500. The plain tier
                // needs 300 up to but not including 500.
                if (countDeath == 0 && totalDamage >= health * 5)
                    return true;
            }
            else
            {
                if (countDeath == 0 && totalDamage >= health * 3 && totalDamage < health * 5)
                    return true;
            }
            return false;
        }

        private static bool CheckBulletproof(bool isGold = false)
        {
            if (isGold)
            {
                // Thresholds scale with deaths. With health 100 and two deaths, the plain tier
                // needs 600 to under 1000 and gold needs 1000 or more. With no deaths, neither
                // tier is true.
                if (countDeath > 0 && totalDamage >= health * 5 * countDeath)
                    return true;
            }
            else
            {
                if (countDeath > 0 && totalDamage >= health * 3 * countDeath && totalDamage < health * 5 * countDeath)
                    return true;
            }
            return false;
        }

        private static bool CheckVendetta(bool isGold = false)
        {
            if (isGold)
            {
                if (countRevenge >= 5)
                    return true;
            }
            else
            {
                if (countRevenge >=3 && countRevenge < 5)
                    return true;
            }
            return false;
        }

        private static bool CheckHeadhunter(bool isGold = false)
        {
            if (isGold)
            {
                if (countLeaderKill >= 5)
                    return true;
            }
            else
            {
                if (countLeaderKill >= 3 && countLeaderKill < 5)
                    return true;
            }
            return false;
        }

        private static bool CheckMassiveKiller(bool isGold = false)
        {
            if (isGold)
            {
                if (countMassiveKillGold > 0)
                    return true;
            }
            else
            {
                // The plain tier is withheld once any 5-second triple exists, so a gold streak
                // never also grants it.
                if (countMassiveKill > 0 && countMassiveKillGold == 0)
                    return true;
            }
            return false;
        }

        private static bool CheckAssasin(bool isGold = false)
        {
            if (isGold)
            {
                if (countDeath == 0 && countKill >= 7 && totalDamage <= health * 1)
                    return true;
            }
            else
            {
                // Needs at least four kills, no deaths and total damage no greater than the
                // helicopter's health; seven or more kills move it to gold.
                if (countDeath == 0 && countKill >= 4 && totalDamage <= health * 1 && countKill < 7)
                    return true;
            }
            return false;
        }

        private static bool CheckProdigy(bool isGold = false)
        {
            if (isGold)
            {
                if (countProdigyKill >= 7)
                    return true;
            }
            else
            {
                if(countProdigyKill >= 4 && countProdigyKill < 7)
                    return true;
            }
            return false;
        }
    }
}
