/*
 * Describes one helicopter model. Subclasses supply the base stats, ammunition caps, names, engine
 * sound and shop product. This base class supplies the default upgrade increments per level, a
 * default maximum fuel of 8, prices looked up through PriceManager, names and descriptions chosen
 * by the profile language, and overridable rotor axes and flags. HelicopterInfo and
 * HelicopterInfoHelper get an instance through HelicopterModelTypeDataFactory and read stats and
 * fuel from it.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

using UnityUtils.Secure;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    /// <summary>
    /// Every value is exposed as a read-only property. Subclasses change behaviour by implementing
    /// the abstract members and overriding the virtual ones; the private fields are never written
    /// after initialization.
    /// </summary>
    public abstract class HelicopterModelTypeDataBase
    {
        #region  Fields


        /// <summary>
        /// These are default per-level upgrade increments, exposed through the virtual Upgrade*
        /// properties below. For example, hit points rise by 5, 5 and 10 across the three levels
        /// unless a subclass overrides them.
        /// </summary>
        private SecureInt32                                     upgradeAutoAimingRocketDamageLevel1             = new SecureInt32(5);
        private SecureInt32                                     upgradeAutoAimingRocketDamageLevel2             = new SecureInt32(5);
        private SecureInt32                                     upgradeAutoAimingRocketDamageLevel3             = new SecureInt32(10);
        private SecureInt32                                     upgradeBulletDamageLevel1                       = new SecureInt32(1);
        private SecureInt32                                     upgradeBulletDamageLevel2                       = new SecureInt32(1);
        private SecureInt32                                     upgradeBulletDamageLevel3                       = new SecureInt32(2);
        private SecureInt32                                     upgradeHitPointsLevel1                          = new SecureInt32(5);
        private SecureInt32                                     upgradeHitPointsLevel2                          = new SecureInt32(5);
        private SecureInt32                                     upgradeHitPointsLevel3                          = new SecureInt32(10);
        private SecureInt32                                     upgradeRocketDamageLevel1                       = new SecureInt32(2);
        private SecureInt32                                     upgradeRocketDamageLevel2                       = new SecureInt32(3);
        private SecureInt32                                     upgradeRocketDamageLevel3                       = new SecureInt32(5);
        private SecureInt32                                     upgradeSpeedLevel1                              = new SecureInt32(5);
        private SecureInt32                                     upgradeSpeedLevel2                              = new SecureInt32(5);
        private SecureInt32                                     upgradeSpeedLevel3                              = new SecureInt32(10);
        /// <summary>
        /// Stored as a SecureDouble and returned as float by MaxEnergy. HelicopterInfo uses it both
        /// as the fuel cap and as the starting fuel.
        /// </summary>
        private SecureDouble                                    maxEnergy                                       = new SecureDouble(8.0f);


        #endregion


        #region  Properties


        /// <summary>
        /// The base combat stats come from each subclass. The bot builder in HelicopterInfoHelper
        /// reads MaxHitPoints, MaxSpeed, BulletDamage, RocketDamage and AutoAimingRocketDamage
        /// directly.
        /// </summary>
        public abstract int                                     AutoAimingRocketDamage                          { get; }

        /// <summary>
        /// The defaults are the back rotor spinning about Vector3.up and the main rotor about
        /// Vector3.forward; models with a different rotor layout override them.
        /// </summary>
        public virtual Vector3                                  BackRotorAxis
        {
            get
            {
                return Vector3.up;
            }
        }

        public abstract int                                     BulletDamage                                    { get; }

        /// <summary>
        /// Gold-priced products show the silver price divided by 10000 with integer truncation, so
        /// 35500 gives 3. Silver-priced products show the silver value unchanged. IsGold and
        /// CostInSilver each look the price up separately.
        /// </summary>
        public int                                              Cost
        {
            get
            {
                int costInSilver                                = this.CostInSilver;
                return this.IsGold ? costInSilver / 10000 : costInSilver;
                // 10000 - коэффициент перевода типа "в золото"
            }
        }

        /// <summary>
        /// This always converts and rounds rather than truncates, so 35500 silver gives 4 here
        /// while Cost gives 3 for a gold product.
        /// </summary>
        public int                                              CostInGold
        {
            get
            {
                return Mathf.RoundToInt(this.CostInSilver / 10000.0f);
            }
        }

        /// <summary>
        /// The price comes from PriceManager using this model's Product, so it follows whatever
        /// PriceManager holds at the time of the read.
        /// </summary>
        public int                                              CostInSilver
        {
            get
            {
                return PriceManager.GetPrice(this.Product).ValueInSilver;
            }
        }

        /// <summary>
        /// English text is returned for English and for every language other than Russian. FullName
        /// and ShortName below follow the same fallback.
        /// </summary>
        public string                                           Description
        {
            get
            {
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        return this.DescriptionEng;
                    case Language.Russian:
                        return this.DescriptionRus;
                    default:
                        return this.DescriptionEng;
                }
            }
        }

        public string                                           FullName
        {
            get
            {
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        return this.FullNameEng;
                    case Language.Russian:
                        return this.FullNameRus;
                    default:
                        return this.FullNameEng;
                }
            }
        }

        /// <summary>
        /// This reads the same PriceManager entry as CostInSilver and decides which branch Cost
        /// takes.
        /// </summary>
        public bool                                             IsGold
        {
            get
            {
                return PriceManager.GetPrice(this.Product).IsGold;
            }
        }

        public virtual Vector3                                  MainRotorAxis
        {
            get
            {
                return Vector3.forward;
            }
        }

        /// <summary>
        /// This is virtual, so a model can replace the default fuel capacity of 8.
        /// </summary>
        public virtual float                                    MaxEnergy
        {
            get
            {
                return (float)maxEnergy.Value;
            }
        }

        /// <summary>
        /// The ammunition caps set the default-weapon limits that HelicopterInfo enforces in its
        /// ammo setters and refills.
        /// </summary>
        public abstract int                                     MaxAutoAimingRocketCount                        { get; }
        public abstract int                                     MaxBulletCount                                  { get; }
        public abstract int                                     MaxHitPoints                                    { get; }
        public abstract int                                     MaxRocketCount                                  { get; }
        public abstract int                                     MaxSpeed                                        { get; }
        public abstract int                                     MoneyBonusInPercentage                          { get; }
        public abstract int                                     ExperienceBonusInPercentage                     { get; }
        public abstract HelicopterModelType                     HelicopterModelType                             { get; }
        public abstract Product                                 Product                                         { get; }
        public abstract int                                     RocketDamage                                    { get; }

        /// <summary>
        /// These per-language strings are protected; callers go through Description, FullName and
        /// ShortName, which pick one by the profile language.
        /// </summary>
        protected abstract string                               DescriptionEng                                  { get; }
        protected abstract string                               DescriptionRus                                  { get; }
        protected abstract string                               FullNameEng                                     { get; }
        protected abstract string                               FullNameRus                                     { get; }
        protected abstract string                               ShortNameEng                                    { get; }
        protected abstract string                               ShortNameRus                                    { get; }

        public string                                           ShortName
        {
            get
            {
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        return this.ShortNameEng;
                    case Language.Russian:
                        return this.ShortNameRus;
                    default:
                        return this.ShortNameEng;
                }
            }
        }

        /// <summary>
        /// Each increment property returns its field's value unless a subclass overrides it with a
        /// model-specific number.
        /// </summary>
        public virtual int                                      UpgradeAutoAimingRocketDamageLevel1             { get { return upgradeAutoAimingRocketDamageLevel1.Value; } }
        public virtual int                                      UpgradeAutoAimingRocketDamageLevel2             { get { return upgradeAutoAimingRocketDamageLevel2.Value; } }
        public virtual int                                      UpgradeAutoAimingRocketDamageLevel3             { get { return upgradeAutoAimingRocketDamageLevel3.Value; } }
        public virtual int                                      UpgradeBulletDamageLevel1                       { get { return upgradeBulletDamageLevel1.Value; } }
        public virtual int                                      UpgradeBulletDamageLevel2                       { get { return upgradeBulletDamageLevel2.Value; } }
        public virtual int                                      UpgradeBulletDamageLevel3                       { get { return upgradeBulletDamageLevel3.Value; } }
        public virtual int                                      UpgradeHitPointsLevel1                          { get { return upgradeHitPointsLevel1.Value; } }
        public virtual int                                      UpgradeHitPointsLevel2                          { get { return upgradeHitPointsLevel2.Value; } }
        public virtual int                                      UpgradeHitPointsLevel3                          { get { return upgradeHitPointsLevel3.Value; } }

        public virtual int                                      UpgradeRocketDamageLevel1                       { get { return upgradeRocketDamageLevel1.Value; } }
        public virtual int                                      UpgradeRocketDamageLevel2                       { get { return upgradeRocketDamageLevel2.Value; } }
        public virtual int                                      UpgradeRocketDamageLevel3                       { get { return upgradeRocketDamageLevel3.Value; } }
        public virtual int                                      UpgradeSpeedLevel1                              { get { return upgradeSpeedLevel1.Value; } }
        public virtual int                                      UpgradeSpeedLevel2                              { get { return upgradeSpeedLevel2.Value; } }
        public virtual int                                      UpgradeSpeedLevel3                              { get { return upgradeSpeedLevel3.Value; } }

        public abstract AudioClip                               EngineSound                                     { get; }

        /// <summary>
        /// By default the crosshair is auto-corrected and pre-purchase is off, with a price of 0
        /// and an empty description; models opt in by overriding these.
        /// </summary>
        public virtual bool                                     IsAutocorrectCrosshair
        {
            get
            {
                return true;
            }
        }

        public virtual bool                                     IsPrePurchase                                   { get { return false; } }

        public virtual int                                      PrePurchasePrice                                { get { return 0; } }

        public virtual string                                   PrePurchaseDescription                          { get { return string.Empty; } }

        #endregion
    }
}
