/*
 * Defines a one-stage bonus for linking a Facebook account, whose claimability and visibility come
 * from build flags, the profile's Facebook user id and a profile flag rather than from stage
 * progress.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Scripts.World.Players.PilotData.FreeBonus
{
    public class FreeBonusFacebook : FreeBonusBase
    {
        #region Properties
        public override string Name { get { return "Facebook"; } }
        public override string Description { get { return LocalizationManager.ToLocalizedString(LocalizationKey.LinkFacebookAccount); } }
        public override FreeBonus FreeBonus { get { return FreeBonus.Facebook; } }
        public override List<FreeBonusState> States { get { return states ?? (states = new List<FreeBonusState>() { new FreeBonusState(1, new SecureInt32(20), true) }); } }
        public override int CompletedActions { get { return 1; } }
        public override Texture Texture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFacebookBlue"]; } }
        /// <summary>
        /// Replaces the base stage check: the bonus is claimable outside VK web builds once a
        /// Facebook user id is present and the profile has not recorded the bonus as taken.
        /// </summary>
        public override bool CanGetBonus { get { return !Version.IsWebVK && !string.IsNullOrEmpty(Profile.FBUserId) && !Profile.ProfileData.IsFacebookBonusTaken; } }
        public override bool IsShow { get {
            // Before linking, it is also shown on iOS, Android and non-VK, non-China web builds
            // while internet is available.
            return CanGetBonus || ((Version.IsIOs || Version.IsAndroid || Version.IsWeb) && !Version.IsWebVK && !Version.IsChinaBuild && NetworkManager.IsInternetAvailable && !Profile.ProfileData.IsFacebookBonusTaken);
        } }
        #endregion
    }
}
