/*
 * Supplies the WZ10 model's stats, identity values and two-language text in the same way as the
 * other data classes: readonly SecureInt32 fields read through getters, with the engine clip taken
 * from the CommonGameObject singleton. It also marks the model as a pre-purchase item. It
 * overrides the flag, a price kept in its own SecureInt32 field and a description string, which
 * the other data classes do not override. It gives no experience or money bonus and overrides
 * neither rotor axis.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Z10Data : HelicopterModelTypeDataBase
    {
        readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(85);
        readonly SecureInt32 bulletDamage = new SecureInt32(10);
        /// <summary>
        /// Experience and money bonuses are both 0, as in W3AData.
        /// </summary>
        readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
        /// <summary>
        /// The cap of 6 auto-aiming rockets sits between W3AData's 3 and Uh60Data's 8, though the
        /// damage of 85 matches Uh60Data.
        /// </summary>
        readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(6);
        readonly SecureInt32 maxBulletCount = new SecureInt32(250);
        readonly SecureInt32 maxHitPoints = new SecureInt32(260);
        readonly SecureInt32 maxRocketCount = new SecureInt32(40);
        readonly SecureInt32 maxSpeed = new SecureInt32(230);
        readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
        readonly SecureInt32 rocketDamage = new SecureInt32(35);
        /// <summary>
        /// The pre-purchase price of 80000 is held in a SecureInt32 like the stats, and
        /// PrePurchasePrice returns its Value.
        /// </summary>
        readonly SecureInt32 prePurchasePrice = new SecureInt32(80000);
        public override int AutoAimingRocketDamage
        {
            get { return this.autoAimingRocketDamage.Value; }
        }

        public override int BulletDamage
        {
            get { return this.bulletDamage.Value; }
        }

        public override AudioClip EngineSound
        {
            // The EngineZ10 clip is read from the CommonGameObject singleton on each access, so
            // Instance must exist first.
            get { return CommonGameObject.Instance.EngineZ10; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Z10; }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { return this.maxAutoAimingRocketCount.Value; }
        }

        public override int MaxBulletCount
        {
            get { return this.maxBulletCount.Value; }
        }

        public override int MaxHitPoints
        {
            get { return this.maxHitPoints.Value; }
        }

        public override int MaxRocketCount
        {
            get { return this.maxRocketCount.Value; }
        }

        public override int MaxSpeed
        {
            get { return this.maxSpeed.Value; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return this.moneyBonusInPercentage.Value; }
        }

        public override Product Product
        {
            get { return Product.HelicopterZ10; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        #region String Constants

        protected override string DescriptionEng
        {
            get { return "WZ10 Description"; }
        }

        protected override string DescriptionRus
        {
            get { return "WZ10 Description Rus"; }
        }

        protected override string FullNameEng
        {
            get { return "WZ10"; }
        }

        protected override string FullNameRus
        {
            get { return "WZ10"; }
        }

        protected override string ShortNameEng
        {
            get { return "WZ10"; }
        }

        protected override string ShortNameRus
        {
            get { return "WZ10"; }
        }

        /// <summary>
        /// Always returns true. PrePurchasePrice and PrePurchaseDescription below are the values
        /// that go with this flag.
        /// </summary>
        public override bool IsPrePurchase
        {
            get { return true; }
        }

        public override int PrePurchasePrice
        {
            get { return this.prePurchasePrice.Value; }
        }

        public override string PrePurchaseDescription
        {
            // Unlike the names and descriptions, this is public and has no separate Eng and Rus
            // versions; the same string is returned in every case.
            get { return "PrePurchaseDescription";}
        }
        #endregion
    }
}
