/*
 * Tracks a bonus earned in ordered stages. Subclasses supply the stage list and the number of
 * completed actions, while the base counts finished stages and derives from that count whether the
 * bonus is taken, which stage is current and whether it can be claimed. Setting the count also
 * rewrites the pilot profile's semicolon-separated record, which holds one count per entry of
 * Profile.Pilot.FreeBonuses.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    public abstract class FreeBonusBase
    {
        #region Variables
        protected List<FreeBonusState> states;
        /// <summary>
        /// Number of finished stages, from 0 up to TotalStates, changed only through
        /// SetCompletedStateCount.
        /// </summary>
        private int completedStateCount;
        #endregion

        #region Properties
        public abstract FreeBonus FreeBonus { get; }
        public abstract List<FreeBonusState> States { get; }
        public virtual string Name { get { return string.Empty; } }
        public virtual string Description { get { return string.Empty; } }
        public virtual int CompletedActions { get { return 0; } }
        public virtual Texture Texture { get { return null; } }
        public virtual bool IsTaken { get { return CompletedStateCount == TotalStates; } }
        public virtual bool IsShow { get{ return !IsTaken; } }
        public virtual bool CanGetBonus { get { return !IsTaken && CompletedActions >= CurrentState.ActionsCountToDo; } }
        public int TotalStates { get { return States.Count; } }
        public int CompletedStateCount { get { return completedStateCount; } }
        public FreeBonusState CurrentState { get { return States[CurrentStateIndex]; } }
        /// <summary>
        /// Stays on the last stage once all stages are finished, so CurrentState still returns a
        /// stage: with 3 states and a count of 3 the index is 2.
        /// </summary>
        private int CurrentStateIndex { get { return CompletedStateCount < TotalStates ? CompletedStateCount : CompletedStateCount - 1; } }
        #endregion

        public void ResetBonus(int completedStateCount = 0)
        {
            SetCompletedStateCount(completedStateCount);
        }

        public void SetCompletedStateCount(int count, bool saveCompletedStateInProfile = true)
        {
            // A count above TotalStates is ignored, leaving both the field and the profile
            // unchanged.
            if (count <= TotalStates)
            {
                completedStateCount = count;
                if (saveCompletedStateInProfile)
                {
                    SaveCompletedStateInProfile(FreeBonus, count);
                }
            }
        }

        public static void SaveCompletedStateInProfile(FreeBonus bonus, int complitedStateCount)
        {
            // Each stored entry ends in ';', so the split leaves an empty last element and only
            // Length - 1 entries are real; bonuses past them are written as 0. Example: stored
            // "1;0;" with three bonuses and the third one updated to 2 gives "1;0;2;".
            string[] states = Profile.Pilot.FreeBonusesState.Split(';');
            string newStateRecord = string.Empty;
            for (int i = 0; i < Profile.Pilot.FreeBonuses.Count; i++)
            {
                if (i < states.Length - 1)
                {
                    newStateRecord += bonus == Profile.Pilot.FreeBonuses[i].FreeBonus ? complitedStateCount.ToString() + ";" : states[i] + ";";
                }
                else
                {
                    newStateRecord += bonus == Profile.Pilot.FreeBonuses[i].FreeBonus ? complitedStateCount.ToString() + ";" : "0;";
                }
            }
            Profile.Pilot.FreeBonusesState = newStateRecord;
        }
    }
}
