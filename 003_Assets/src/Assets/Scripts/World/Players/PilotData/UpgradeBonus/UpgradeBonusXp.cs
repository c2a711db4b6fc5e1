/*
 * Provides the experience boost's localized name and description, its menu icon and its gold
 * prices per duration, taken from the Xp products of the price table. Along with the other boost
 * classes, it lets the helper treat every boost type alike, telling them apart only by the
 * UpgradeBonus value returned here.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    /// <summary>
    /// Бонус в виде повышения опыта за бой.
    /// </summary>
    public class UpgradeBonusXp : UpgradeBonusBase
    {
        public UpgradeBonusXp()
        { }

        /// <summary>
        /// Takes the seconds left and the UTC time they count from.
        /// </summary>
        public UpgradeBonusXp(double leftSeconds, DateTime lastSetLeftTime)
            : base(leftSeconds, lastSetLeftTime)
        { }

        public override string Description
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostXpDescription); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostXpName); }
        }

        public override int PriceInGoldForOneDay
        {
            // The division truncates, so 15000 yields 1. The helper passes the result to the
            // discount calculation.
            get { return PriceManager.GetPrice(Product.BootsXpDay).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneMonth
        {
            get { return PriceManager.GetPrice(Product.BootsXpMonth).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneWeek
        {
            get { return PriceManager.GetPrice(Product.BootsXpWeek).ValueInSilver / 10000; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconXp"]; }
        }

        public override UpgradeBonus UpgradeBonus
        {
            get { return UpgradeBonus.Xp; }
        }
    }
}
