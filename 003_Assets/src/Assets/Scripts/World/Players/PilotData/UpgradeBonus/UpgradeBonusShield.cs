/*
 * Holds the shield boost's localized name and description, its menu icon and its one-day, one-week
 * and one-month gold prices, read from the Shield products on every access. The helper works
 * through the base type and keys stored boosts by the Shield value from UpgradeBonus, which ties
 * saved entries to this class.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    /// <summary>
    /// Бонус в виде усиления брони.
    /// </summary>
    public class UpgradeBonusShield : UpgradeBonusBase
    {
        public UpgradeBonusShield()
        { }

        public UpgradeBonusShield(double leftSeconds, DateTime lastSetLeftTime)
            : base(leftSeconds, lastSetLeftTime)
        { }

        public override string Description
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostShieldDescription); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostShieldName); }
        }

        public override int PriceInGoldForOneDay
        {
            get { return PriceManager.GetPrice(Product.BootsShieldDay).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneMonth
        {
            // The month price comes from its own product entry, not from the day price, so each
            // duration is priced on its own. The division truncates: 125000 gives 12.
            get { return PriceManager.GetPrice(Product.BootsShieldMonth).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneWeek
        {
            get { return PriceManager.GetPrice(Product.BootsShieldWeek).ValueInSilver / 10000; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconShield"]; }
        }

        /// <summary>
        /// This must stay Shield, because the helper's lookup by this value is how an installed
        /// shield boost is found, extended or replaced.
        /// </summary>
        public override UpgradeBonus UpgradeBonus
        {
            get { return UpgradeBonus.Shield; }
        }
    }
}
