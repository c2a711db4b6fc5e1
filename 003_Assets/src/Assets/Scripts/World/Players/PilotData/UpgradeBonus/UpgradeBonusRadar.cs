/*
 * Supplies the radar boost's data to the boost helper: its localized name and description, its
 * menu icon, and its gold prices for one day, week and month from the price table. The helper
 * finds an installed boost by matching the UpgradeBonus property, so this class must return Radar
 * to be found.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    /// <summary>
    /// Бонус в виде радара.
    /// </summary>
    public class UpgradeBonusRadar : UpgradeBonusBase
    {
        public UpgradeBonusRadar()
        { }

        /// <summary>
        /// Takes the seconds left and the UTC moment they count from; UnlockAllBonuses passes 365 *
        /// 24 * 60 * 60, one year, with DateTime.UtcNow.
        /// </summary>
        public UpgradeBonusRadar(double leftSeconds, DateTime lastSetLeftTime)
            : base(leftSeconds, lastSetLeftTime)
        { }

        public override string Description
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRadarDescription); }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRadarName); }
        }

        /// <summary>
        /// Read fresh on each access. Integer division drops the fraction, so a ValueInSilver of
        /// 25000 gives 2, and the helper then applies any discount.
        /// </summary>
        public override int PriceInGoldForOneDay
        {
            get { return PriceManager.GetPrice(Product.BootsRadarDay).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneMonth
        {
            get { return PriceManager.GetPrice(Product.BootsRadarMonth).ValueInSilver / 10000; }
        }

        public override int PriceInGoldForOneWeek
        {
            get { return PriceManager.GetPrice(Product.BootsRadarWeek).ValueInSilver / 10000; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconRadar"]; }
        }

        public override UpgradeBonus UpgradeBonus
        {
            get { return UpgradeBonus.Radar; }
        }
    }
}
