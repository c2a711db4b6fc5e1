/*
 * Gives the repair boost's localized texts, its menu icon and its gold price for each duration,
 * taken from the Repair products of the price table. Its UpgradeBonus value, Repair, is the key by
 * which the helper finds, extends and replaces this boost in the pilot's profile.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    /// <summary>
    /// Бонус в виде автоматического ремонта.
    /// </summary>
    public class UpgradeBonusRepair : UpgradeBonusBase
    {
        public UpgradeBonusRepair()
        { }

        /// <summary>
        /// This constructor carries time: a duration in seconds and the UTC moment it counts from,
        /// as UnlockAllBonuses passes them.
        /// </summary>
        public UpgradeBonusRepair(double leftSeconds, DateTime lastSetLeftTime)
            : base(leftSeconds, lastSetLeftTime)
        { }

        public override string Description
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRepairDescription); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRepairName); }
        }

        /// <summary>
        /// The fraction is dropped, so a ValueInSilver of 19999 gives 1 gold and 9999 gives 0.
        /// </summary>
        public override int PriceInGoldForOneDay
        {
            get { return PriceManager.GetPrice(Product.BootsRepairDay).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneMonth
        {
            get { return PriceManager.GetPrice(Product.BootsRepairMonth).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneWeek
        {
            get { return PriceManager.GetPrice(Product.BootsRepairWeek).ValueInSilver / 10000; }
        }

        public override UnityEngine.Texture Texture
        {
            // The icon is looked up by this path in the main menu textures each time the helper
            // asks for it.
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconRepair"]; }
        }

        public override UpgradeBonus UpgradeBonus
        {
            get { return UpgradeBonus.Repair; }
        }
    }
}
