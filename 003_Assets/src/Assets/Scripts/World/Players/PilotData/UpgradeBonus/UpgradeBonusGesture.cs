/*
 * Describes the gesture boost upgrade by supplying the values UpgradeBonusBase subclasses
 * override. These are its localized name and description, gold prices per day, week and month,
 * menu icon and enum tag. The constructors only forward the remaining time to the base.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    public class UpgradeBonusGesture : UpgradeBonusBase
    {
        
        #region .ctor

        public UpgradeBonusGesture()
        {
        }

        /// <summary>
        /// Passes the remaining seconds and the time they were set straight to the base, which
        /// handles any countdown.
        /// </summary>
        public UpgradeBonusGesture(double leftSeconds, DateTime lastSetLeftTime) : base(leftSeconds, lastSetLeftTime)
        {
        }

        #endregion

       
        public override string Description
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.BoostGestureDescription);
            }
        }

        public override string Name
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.BoostGestureName);
            }
        }

        public override int PriceInGoldForOneDay
        {
            get
            {
                // Integer division truncates, so a silver value of 250000 gives 25 gold and 99999
                // gives 9.
                return PriceManager.GetPrice(Product.BootsGestureDay).ValueInSilver / 10000;
            }
        }

        public override int PriceInGoldForOneMonth
        {
            get
            {
                return PriceManager.GetPrice(Product.BootsGestureMonth).ValueInSilver / 10000;
            }
        }

        public override int PriceInGoldForOneWeek
        {
            get { return PriceManager.GetPrice(Product.BootsGestureWeek).ValueInSilver / 10000; }
        }

        public override Texture Texture
        {
            get
            {
                // The texture is looked up by key in the menu manager's dictionary on every read,
                // so the key must be present there.
                return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconGesture"];
            }
        }

        public override UpgradeBonus UpgradeBonus
        {
            get { return UpgradeBonus.Gesture; }
        }
    }
}
