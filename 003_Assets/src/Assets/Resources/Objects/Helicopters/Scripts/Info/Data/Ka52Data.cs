/*
 * Defines one helicopter model's combat stats, capacities, engine clip, identity and English and
 * Russian texts, all read through the HelicopterModelTypeDataBase overrides. The numeric stats
 * live in readonly SecureInt32 fields and are unwrapped through Value whenever a property is read.
 * The identity constants are HelicopterModelType.Ka52 and Product.HelicopterKa52. EngineSound
 * returns this model's own clip from the shared CommonGameObject.Instance.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    public class Ka52Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Auto-aiming damage of 80 and 220 hit points match Ka50Data exactly. Bullet damage is one
        /// higher here (9 vs 8), and plain rocket damage is lower (30 vs 35).
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(80);
        private readonly SecureInt32 bulletDamage = new SecureInt32(9);
        /// <summary>
        /// Both bonuses are zero percent, while Ka50Data has 15 for each. This model trades those
        /// bonuses for larger capacities and speed.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
        /// <summary>
        /// Against Ka50Data, the capacities rise by one auto-aiming rocket (7 vs 6), ten bullets
        /// (250 vs 240) and ten rockets (60 vs 50). Speed rises by 20 (270 vs 250).
        /// </summary>
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(7);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(250);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(220);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(60);
        private readonly SecureInt32 maxSpeed = new SecureInt32(270);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 rocketDamage = new SecureInt32(30);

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
        /// The getter reads its own EngineKa52 clip on each call rather than caching it. If
        /// CommonGameObject.Instance is null, the getter throws.
        /// </summary>
        public override AudioClip EngineSound
        {
            get
            {
                return CommonGameObject.Instance.EngineKa52;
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
        /// This is a fixed enum constant, so every instance of the class reports the same model.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get
            {
                return HelicopterModelType.Ka52;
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
                return Product.HelicopterKa52;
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
        /// The verbatim literal begins with a newline. Its single line break between the two
        /// paragraphs is kept, and the doubled quotes around the nickname become single quote
        /// characters.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
Multi-purpose all-weather combat helicopter Ka-52 ""Alligator"" - a double modification of the assaulting Ka-50. Designed for a wide range of combat missions day and night at any time of year with all the means of destruction Ka-50
A large number of options for weapons is achieved placement on the right side of the mobile rapid-guns, as well as six hard points under the wing in various combinations ATGM rockets, missiles, air-to-air missiles, small arms and cannon, container type, and bombs of various caliber. On the combat power of weapons, ""Alligator"" is not inferior to the Ka-50 and exceeds all other existing combat helicopters. The total mass weapons of destruction on the underwing holders is 2000 kg.";
            }
        }

        /// <summary>
        /// The Russian text has the same two-paragraph layout and quote escaping as the English
        /// one.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
Многоцелевой всепогодный боевой вертолет Ка-52 ""Аллигатор"" - двухместная модификация ударного Ка-50. Предназначен для решения широкого круга боевых задач днем и ночью в любое время года с применением всех средств поражения Ка-50
Большое число вариантов вооружения достигается размещением на правом борту скорострельной подвижной пушки, а также на шести точках подвески под крылом в различных сочетаниях ПТУР, НАР, ракет ""воздух-воздух"", стрелково-пушечного оружия контейнерного типа и бомб различного калибра. По боевой мощи оружия ""Аллигатор"" не уступает Ка-50 и превосходит все остальные существующие боевые вертолеты. Общая масса средств поражения на подкрыльевых держателях составляет 2000 кг.";
            }
        }

        protected override string FullNameEng
        {
            get
            {
                return "KA-52 Alligator";
            }
        }

        protected override string FullNameRus
        {
            get
            {
                return "KA-52 Аллигатор";
            }
        }

        /// <summary>
        /// The short names in both languages are the same Latin designation. The full names add the
        /// nickname, which alone is translated.
        /// </summary>
        protected override string ShortNameEng
        {
            get
            {
                return "KA-52";
            }
        }

        protected override string ShortNameRus
        {
            get
            {
                return "KA-52";
            }
        }
    }
}
