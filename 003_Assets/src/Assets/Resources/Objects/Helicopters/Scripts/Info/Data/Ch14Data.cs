/*
 * Supplies one helicopter model's fixed combat stats, reward bonuses and display text through the
 * overrides of HelicopterModelTypeDataBase. The numeric stats sit in readonly SecureInt32 fields
 * that are set when the object is built. Each property read unwraps its field through Value, so no
 * plain int copy is kept. The model's identity is two constants: HelicopterModelType.Ch14 and
 * Product.HelicopterCh14. Names and descriptions come as English and Russian string pairs. The
 * engine clip is read from the shared CommonGameObject.Instance each time, so that instance must
 * exist before EngineSound is read.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    public class Ch14Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// The fields are readonly and start from constructor arguments, so each value stays fixed
        /// for the life of the instance. To change a stat, change the number passed here.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(55);
        private readonly SecureInt32 bulletDamage = new SecureInt32(5);
        /// <summary>
        /// Both bonus percentages are zero for this model, so it adds no experience or money bonus.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(3);
        /// <summary>
        /// Of the capacities, this model carries 200 bullets, 40 plain rockets and 3 auto-aiming
        /// rockets.
        /// </summary>
        private readonly SecureInt32 maxBulletCount = new SecureInt32(200);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(160);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(40);
        private readonly SecureInt32 maxSpeed = new SecureInt32(230);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 rocketDamage = new SecureInt32(22);

        /// <summary>
        /// Unwraps autoAimingRocketDamage, which is 55. That is more than twice the 22 that
        /// RocketDamage returns for a plain rocket.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get
            {
                return this.autoAimingRocketDamage.Value;
            }
        }

        public override int BulletDamage
        {
            get
            {
                return this.bulletDamage.Value;
            }
        }

        /// <summary>
        /// The clip is looked up on every read and not stored. If CommonGameObject.Instance is
        /// null, this getter throws a NullReferenceException. Csh2Data returns the same EngineMd500
        /// clip.
        /// </summary>
        public override AudioClip EngineSound
        {
            get
            {
                return CommonGameObject.Instance.EngineMd500;
            }
        }

        public override int ExperienceBonusInPercentage
        {
            get
            {
                return this.experienceBonusInPercentage.Value;
            }
        }

        /// <summary>
        /// This value is a constant, not stored state, so every instance reports the same model.
        /// Product works the same way.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get
            {
                return HelicopterModelType.Ch14;
            }
        }

        public override int MaxAutoAimingRocketCount
        {
            get
            {
                return this.maxAutoAimingRocketCount.Value;
            }
        }

        public override int MaxBulletCount
        {
            get
            {
                return this.maxBulletCount.Value;
            }
        }

        public override int MaxHitPoints
        {
            get
            {
                return this.maxHitPoints.Value;
            }
        }

        public override int MaxRocketCount
        {
            get
            {
                return this.maxRocketCount.Value;
            }
        }

        public override int MaxSpeed
        {
            get
            {
                return this.maxSpeed.Value;
            }
        }

        public override int MoneyBonusInPercentage
        {
            get
            {
                return this.moneyBonusInPercentage.Value;
            }
        }

        /// <summary>
        /// The product identifier is fixed, so it cannot drift away from HelicopterModelType when
        /// fields change.
        /// </summary>
        public override Product Product
        {
            get
            {
                return Product.HelicopterCh14;
            }
        }

        public override int RocketDamage
        {
            get
            {
                return this.rocketDamage.Value;
            }
        }

        /// <summary>
        /// The verbatim literal opens with a line break, so the returned text begins with a
        /// newline. Each doubled quote inside becomes one quote character in the result.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
A light helicopter CH-14 Aguilucho, designed by Argentine Argentine firm Cicare SA commissioned Army Aviation Command Land Forces of Argentina. Previously, the company was engaged only in production Cicare ultralight helicopter aviation. For the first time the company received a military contract to build aircraft simulator SVH-3. 

The company ""Cicare"" presented a draft helicopter CH-14 Aguilucho in 2005, later it was approved by the senior military leadership. In January 2006, construction began on a prototype, and in March 2007 after a series of ground tests were conducted the first flight. 

CH-14 Aguilucho considered the first established in Argentina, a light combat helicopter. This double unit is equipped with a mass of 1450 kg turboprop Rolls-Royce 250-S20V (420 hp) and can reach speeds of up to 240 km / h His designs are widely used in composite materials. According to the head of the firm Fernando Kisarov, certification testing of the helicopter due to begin in February 2008 and be completed in 24-36 months. Another three CH-14 will be collected in mid-2008";
            }
        }

        /// <summary>
        /// This is the Russian counterpart of DescriptionEng and also begins with a newline. The
        /// text properties are protected, so only this class and the classes it derives from or
        /// that derive from it can read them.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
Легкий вертолет CH-14 Aguilucho, разработан аргентинской фирмой аргентинская фирма Cicare SA по заказу командования армейской авиации Сухопутных войск Аргентины. Ранее компания  Cicare занималась только производством сверхлегких вертолетов гражданской авиации. Впервые военный контракт компания получила на создание авиационного тренажера SVH-3.

Компания ""Cicare"" представила проект вертолета CH-14 Aguilucho в 2005 году, в последующем он был одобрен высшим военным руководством. В январе 2006 года началось строительство опытного образца, а в марте 2007 года после серии наземных испытаний был проведен первый полет.

СН-14 Aguilucho считается первым созданным в Аргентине  легким боевым вертолетом. Этот двухместный аппарат массой 1450 кг оснащен ТВД Rolls-Royce 250-С20В (420 л.с.) и может развивать скорость до 240 км/ч. В его конструкции широко использованы композиционные материалы. По заявлению руководителя фирмы Фернандо Кисары, сертификационные испытания вертолета должны начаться в феврале 2008 г. и завершиться через 24-36 месяцев. Еще три СН-14 будут собраны в середине 2008 г.";
            }
        }

        /// <summary>
        /// The full and short names are plain constants. They share nothing with the class or enum
        /// name, so renaming one does not change the others.
        /// </summary>
        protected override string FullNameEng
        {
            get
            {
                return "Cicare CH-14 Aguilucho";
            }
        }

        /// <summary>
        /// The Russian full name renders the same model name in Cyrillic and keeps the Latin
        /// designation.
        /// </summary>
        protected override string FullNameRus
        {
            get
            {
                return "Сикар CH-14 Агилучо";
            }
        }

        /// <summary>
        /// The short name is the full name without its trailing part. It is kept as a separate
        /// constant, so editing one does not update the other.
        /// </summary>
        protected override string ShortNameEng
        {
            get
            {
                return "Cicare CH-14";
            }
        }

        protected override string ShortNameRus
        {
            get
            {
                return "Сикар CH-14";
            }
        }
    }
}
