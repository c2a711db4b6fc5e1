using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    /// <summary>
    /// The current pilot's free bonuses. Each bonus is a chain of states; completing a state pays
    /// its prize and moves the bonus to the next one. Progress is kept in the pilot's
    /// FreeBonusesState.
    /// </summary>
    public static class FreeBonusHelper
    {
        private const string KeyDailyBonusesDay = "FreeBonusesDay";

        private static readonly FreeBonus[] DailyBonuses = { FreeBonus.Daily, FreeBonus.DailyFlight, FreeBonus.DailyOnlineFrags };

        public static bool CanGetFacebookBonus
        {
            get
            {
                FreeBonusBase bonus = GetBonus(FreeBonus.Facebook);
                return bonus != null && bonus.CanGetBonus;
            }
        }

        /// <summary>
        /// The pilot's bonus of that kind, or null if the pilot has none.
        /// </summary>
        public static FreeBonusBase GetBonus(FreeBonus freeBonus)
        {
            return Profile.Pilot.FreeBonuses.Find(b => b.FreeBonus == freeBonus);
        }

        public static List<FreeBonus> GetBonusListToShow()
        {
            var result = new List<FreeBonus>();
            foreach (FreeBonusBase bonus in Profile.Pilot.FreeBonuses)
            {
                if (bonus.IsShow)
                {
                    result.Add(bonus.FreeBonus);
                }
            }
            return result;
        }

        /// <summary>
        /// Pays the prize of the bonus's current state, if the state is done, and moves on to the
        /// next state.
        /// </summary>
        public static void CompleteCurrentState(FreeBonus freeBonus)
        {
            FreeBonusBase bonus = GetBonus(freeBonus);
            if (bonus == null || !bonus.CanGetBonus)
            {
                return;
            }

            FreeBonusState state = bonus.CurrentState;
            if (state.IsGivenMoney)
            {
                if (state.IsGold)
                {
                    Profile.Pilot.Gold += state.Money.Value;
                }
                else
                {
                    Profile.Pilot.Money += state.Money.Value;
                }
                var moneyHistoryType = freeBonus == FreeBonus.Facebook ? Enums.MoneyHistoryType.BonusForFacebook : Enums.MoneyHistoryType.BonusForSupportUnitAction;
                NetworkManager.LogMoney(moneyHistoryType, freeBonus.ToString(), state.Money.Value, state.IsGold, false, string.Empty);
            }

            if (state.IsGivenUpgradeBonuses)
            {
                // The dictionary gives each boost's duration in hours.
                foreach (KeyValuePair<UpgradeBonus.UpgradeBonus, int> pair in state.UpgradeBonusDictionary)
                {
                    UpgradeBonus.UpgradeBonusHelper.GetUpgradeBonus(pair.Key, pair.Value);
                }
            }

            if (state.IsGivenArmory)
            {
                foreach (KeyValuePair<ArmoryItem, int> pair in state.ArmoryItemDictionary)
                {
                    ArmoryManager.AddItems(pair.Key, pair.Value);
                }
            }

            if (state.IsGivenHelicopter)
            {
                foreach (var helicopterModelType in state.HelicopterModelTypes)
                {
                    ProfileHelicopterHelper.BuyHelicopter(helicopterModelType, false, false);
                }
            }

            bonus.SetCompletedStateCount(bonus.CompletedStateCount + 1);
            Profile.SynchronizeWithPlayerPrefs();
        }

        /// <summary>
        /// On the first call of a new day the daily bonuses start again from their first state.
        /// </summary>
        public static void ResetDailyBonuses()
        {
            string today = DateTime.UtcNow.ToString("yyyy-MM-dd");
            if (PlayerPrefs.GetString(KeyDailyBonusesDay, string.Empty) == today)
            {
                return;
            }

            foreach (FreeBonus dailyBonus in DailyBonuses)
            {
                FreeBonusBase bonus = GetBonus(dailyBonus);
                if (bonus != null)
                {
                    bonus.ResetBonus();
                }
            }
            PlayerPrefs.SetString(KeyDailyBonusesDay, today);
        }
    }
}
