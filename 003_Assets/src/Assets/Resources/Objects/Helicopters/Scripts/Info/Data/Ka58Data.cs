/*
 * Provides one helicopter model's stats, bonuses, engine clip, identity and bilingual text through
 * the HelicopterModelTypeDataBase overrides. Values sit in readonly SecureInt32 fields and are
 * unwrapped through Value on every property read. Every numeric field here is the largest among
 * the five model classes in these data files. The identity is HelicopterModelType.Ka58 and
 * Product.HelicopterKa58. The engine clip comes from the shared CommonGameObject.Instance at read
 * time.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    public class Ka58Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Auto-aiming damage of 100 and bullet damage of 10 exceed Ka52Data's 80 and 9.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(100);
        private readonly SecureInt32 bulletDamage = new SecureInt32(10);
        /// <summary>
        /// The experience and money bonuses are 30 percent each, twice Ka50Data's 15. The other
        /// model classes give zero.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(30);
        /// <summary>
        /// This model carries 10 auto-aiming rockets, 300 bullets and 65 plain rockets, against
        /// Ka52Data's 7, 250 and 60.
        /// </summary>
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(10);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(300);
        /// <summary>
        /// Hit points of 300 and a speed of 290 top Ka52Data's 220 and 270.
        /// </summary>
        private readonly SecureInt32 maxHitPoints = new SecureInt32(300);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(65);
        private readonly SecureInt32 maxSpeed = new SecureInt32(290);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(30);
        private readonly SecureInt32 rocketDamage = new SecureInt32(40);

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
        /// The getter reads a clip of its own, EngineKa58, from CommonGameObject.Instance each
        /// time. If that instance is null, the getter throws.
        /// </summary>
        public override AudioClip EngineSound
        {
            get
            {
                return CommonGameObject.Instance.EngineKa58;
            }
        }

        /// <summary>
        /// The 30 is returned as stored, with no scaling. Any percentage arithmetic happens
        /// wherever this property is read.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get
            {
                return this.experienceBonusInPercentage.Value;
            }
        }

        /// <summary>
        /// The enum value and Product are constants that must name the same model for the rest of
        /// the code to pair them.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get
            {
                return HelicopterModelType.Ka58;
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

        public override Product Product
        {
            get
            {
                return Product.HelicopterKa58;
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
        /// The English text is one long paragraph after the leading newline. It contains backtick
        /// pairs and literal BR tokens, and this getter returns them without any processing.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
The newest ``invisible`` Russian helicopter, manufactured using stealth technology. At the same time, the use of composed materials and a concealed weapons mount improves the helicopter`s responsiveness, and the use of an internal mount and shortened external pylons makes it possible to carry on board about two metric tons of weapons, including a guided ground missile system, air-to-ground rocket launcher, and anti-aircraft missile systems.The helicopter differs from previous models by its higher maximum speed, its precision aiming equipment for its on-board artillery system, and its increased maneuverability and responsiveness. Maximum speed is achieved when the external pylons for hung equipment are removed. BR BR Weaponry (6 mounts, 2 of them internal): BR - built-in 30mm 2A42M cannon BR - Vikhr guided anti-tank rocket BR - Igla-V rocket launcher BR - Kh-29T rocket launcher BR - S-8 unguided folding-fin rocket BR BR";
            }
        }

        /// <summary>
        /// The Russian literal also carries the backtick pairs, doubled-quote escapes and BR
        /// tokens, and spreads its content over four lines. No processing happens here.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
Новейший  из Российских`` вертолетов -невидимок``, изготовленный с использованием технологии ""стелс"". 
В то же время, использование композиционных материалов и скрытого оружия  серьезно  улучшает характеристики управления вертолета и использование внутреннего монтажа и сокращения  внешних пилонов позволяет иметь на борту около двух тонн оружия, в том числе  РК, класса ""воздух-земля"" ракетная установка, и зенитно-ракетные системы воздух-воздух.
Вертолет отличается от предыдущих моделей более высокой максимальной скоростью, точности прицельного оборудование для своей системы бортовой системы вооружения, и его повышенную маневренность и оперативность. Максимальная скорость достигается приубранных  внешних пилонах, 
Вооружение (6 монтирует, из них 2 внутренних): BR - встроенная 30-мм пушки 2A42M BR - Вихрь руководствоваться ракеты противотанковых BR - Игла-V ракетная установка БР - Х-29Т ракетная установка БР - С-8 для запуска неуправляемых крылатых  ракет";
            }
        }

        /// <summary>
        /// The full names pair the Latin designation with a nickname in each language. The short
        /// names that follow keep only the designation and are identical.
        /// </summary>
        protected override string FullNameEng
        {
            get
            {
                return "KA-58 Black Ghost";
            }
        }

        protected override string FullNameRus
        {
            get
            {
                return "KA-58 Черный призрак";
            }
        }

        protected override string ShortNameEng
        {
            get
            {
                return "KA-58";
            }
        }

        protected override string ShortNameRus
        {
            get
            {
                return "KA-58";
            }
        }
    }
}
