/*
 * Provides the silver boost's display data and prices. The helper shows its name, description and
 * icon in the menu and charges the gold price for the chosen duration after discount. Prices are
 * read fresh from the Silver day, week and month products each time.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    /// <summary>
    /// Бонус в виде увеличения добываемого серебра.
    /// </summary>
    public class UpgradeBonusSilver : UpgradeBonusBase
    {
        public UpgradeBonusSilver()
        { }

        /// <summary>
        /// Stores the remaining seconds and the UTC moment they were set. UnlockAllBonuses gives a
        /// year of seconds here.
        /// </summary>
        public UpgradeBonusSilver(double leftSeconds, DateTime lastSetLeftTime)
            : base(leftSeconds, lastSetLeftTime)
        { }

        public override string Description
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostSilverDescription); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostSilverName); }
        }

        public override int PriceInGoldForOneDay
        {
            // This is integer division: 30000 gives 3, and 39999 also gives 3.
            get { return PriceManager.GetPrice(Product.BootsSilverDay).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneMonth
        {
            get { return PriceManager.GetPrice(Product.BootsSilverMonth).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneWeek
        {
            get { return PriceManager.GetPrice(Product.BootsSilverWeek).ValueInSilver / 10000; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconSilver"]; }
        }

        /// <summary>
        /// This value is the helper's lookup key for a stored silver boost.
        /// </summary>
        public override UpgradeBonus UpgradeBonus
        {
            get { return UpgradeBonus.Silver; }
        }
    }
}
