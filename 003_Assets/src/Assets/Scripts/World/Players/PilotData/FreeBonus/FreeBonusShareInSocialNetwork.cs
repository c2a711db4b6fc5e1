/*
 * Defines a one-stage social-network sharing bonus whose stage list is built on first access and
 * cached in the base states field.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    public class FreeBonusShareInSocialNetwork : FreeBonusBase
    {
        #region Properties
        public override FreeBonus FreeBonus { get { return FreeBonus.ShareInSocialNetwork; } }
        public override List<FreeBonusState> States { get { return states ?? (states = new List<FreeBonusState>() { new FreeBonusState(1, new SecureInt32(1), true) }); } }
        public override int CompletedActions { get { return 1; } }
        /// <summary>
        /// Hidden in every case, whatever its stage progress.
        /// </summary>
        public override bool IsShow { get { return false; } }
        #endregion
    }
}
