/*
 * Holds the numeric profile, bonuses, engine clip, identity and English and Russian texts for one
 * helicopter model, exposed through the HelicopterModelTypeDataBase overrides. The stats are
 * readonly SecureInt32 fields that get unwrapped through Value on every property read. Unlike the
 * two lighter models in the other data classes, this one has nonzero experience and money bonuses
 * and a dedicated engine clip. The identity comes from HelicopterModelType.Ka50 and
 * Product.HelicopterKa50. The text properties return verbatim literals unchanged.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    public class Ka50Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// The readonly fields fix every stat for the life of the object. Changing the game balance
        /// for this model means editing these constructor arguments.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(80);
        private readonly SecureInt32 bulletDamage = new SecureInt32(8);
        /// <summary>
        /// A 15 percent bonus for both experience and money. Ch14Data, Csh2Data and Ka52Data all
        /// give zero here.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(15);
        /// <summary>
        /// This model carries 6 auto-aiming rockets, 240 bullets and 50 plain rockets. All three
        /// counts are above Csh2Data's 4, 200 and 35.
        /// </summary>
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(6);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(240);
        /// <summary>
        /// The 220 hit points are the same value Ka52Data uses, while the speed of 250 is below
        /// Ka52Data's 270.
        /// </summary>
        private readonly SecureInt32 maxHitPoints = new SecureInt32(220);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(50);
        private readonly SecureInt32 maxSpeed = new SecureInt32(250);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(15);
        /// <summary>
        /// Plain rocket damage of 35 is higher than Ka52Data's 30, even though both classes give 80
        /// for auto-aiming rockets.
        /// </summary>
        private readonly SecureInt32 rocketDamage = new SecureInt32(35);

        /// <summary>
        /// The getter unwraps the stored SecureInt32 on each call. It holds no other state, so
        /// repeated reads return the same value.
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
        /// This reads a clip of its own, EngineKa50, from CommonGameObject.Instance rather than the
        /// shared EngineMd500. If that instance is null, the getter throws.
        /// </summary>
        public override AudioClip EngineSound
        {
            get
            {
                return CommonGameObject.Instance.EngineKa50;
            }
        }

        /// <summary>
        /// The 15 comes straight from the field through Value, with no scaling. Any percentage
        /// arithmetic happens wherever this property is read.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get
            {
                return this.experienceBonusInPercentage.Value;
            }
        }

        /// <summary>
        /// The constant enum value identifies the model regardless of which instance is read.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get
            {
                return HelicopterModelType.Ka50;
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
        /// The product constant matches the enum value's model name, so the class, enum and product
        /// stay aligned.
        /// </summary>
        public override Product Product
        {
            get
            {
                return Product.HelicopterKa50;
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
        /// The literal contains Cyrillic text and typographic quotes and dashes, returned as-is.
        /// The verbatim form keeps the blank lines between paragraphs and the leading newline, and
        /// a doubled quote yields one quote character.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
The Kamov Ka-50 ""Black Shark"" (Russian: Чёрная акула; Chornaya Akula Black Shark, NATO reporting name: Hokum A) is a single-seat Russian attack helicopter with the distinctive coaxial rotor system of the Kamov design bureau. It was designed in the 1980s and adopted for service in the Russian army in 1995. It is currently manufactured by the Progress company in Arsenyev.

The Ka-50 was designed to be small, fast and agile to improve survivability and lethality. For minimal weight and size (thus maximum speed and agility) it was—uniquely among gunships–to be operated by a single pilot only. Kamov concluded after thorough research of helicopter combat in Afghanistan and other war zones that the typical attack mission phases of low-level approach, pop-up target acquisition and weapon launch do not simultaneously demand navigation, maneuvering and weapons operation of the pilot; and thus with well-designed support automation a single pilot can carry out the entire mission alone.

Like other Kamov helicopters, it features Kamov's characteristic contra-rotating co-axial rotor system, which removes the need for the entire tail rotor assembly and improves the aircraft's aerobatic qualities—it can perform loops, rolls and “the funnel” (circle-strafing), where the aircraft maintains a line-of-sight to the target while flying circles of varying altitude, elevation and airspeed around it. Using two rotors means that a smaller rotor with slower-moving rotor tips can be used compared to a single-rotor design.";
            }
        }

        /// <summary>
        /// The Russian text is longer than the English one and has its own structure, with two
        /// labelled sections. It is not a translation of DescriptionEng, and everything, including
        /// bracketed markers, is returned verbatim.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
Описание:

Работа по созданию боевого вертолета Ка-50 началась на Вертолетном научно-техническом комплексе им. Н.И. Камова в 1977 г. Основу парка боевых вертолетов Советской армии в то время составляли Ми-24, которые по своим характеристикам не могли противостоять новому американскому боевому вертолету огневой поддержки AH-64 ""Апач"", разработка которого шла полным ходом.
Используя соосную схему (при этой схеме несущие винты расположены на одной оси и вращаются в противоположном направлении), конструкторам удалось создать вертолет простой в управлении, как в ручном, так и в автоматическом режиме, имеющий отличную маневренность и высокую боевую живучесть. Его скороподъемность достигает 30 м/с.
Ка-50 способен перемещаться боком, т.е. скользить со скоростью 80 км/ч, и летать назад со скоростью 90 км/ч. Перемена направления движения на противоположное происходит за несколько секунд. Ка-50 единственный в мире вертолет способный в течении 12 часов висеть на одном месте.
Основу боевой мощи Ка-50 составляют противотанковое управляемое вооружение, неуправляемые ракеты и пушка. Сверхзвуковые противотанковые ракеты ""Вихрь"" способны поражать как наземные, так и перемещающиеся, со скоростью 800 км/ч, воздушные цели. Мощна япушечная установка калибра 30 мм имеет переменный темп стрельбы и выбор типа снаряда из двух патронных ящиков, снаряженных бронебойными и осколочно-фугасными снарядами, что позволило на 30% повысить эффективность поражения бронированных и воздушных целей. Пушка имеет возможность перемещаться в вертикальной и горизонтальной плоскостях, выдерживая направления стрельбы.
Особенно тщательно разработаны элементы защиты пилота и топливной системы. Пилот Ка-50 размещен в полностью бронированной кабине и имеет возможность катапультироваться при любой скорости и высоте. Особенности размещения топливной системы исключают возможность возникновения пожара при аварийной жесткой посадке. Вернолет способен продолжать полет на одном двигателе при пожаре другого.
Ка-50, выполнивший свой первый полет летом 1982 г., по мнению специалистов ВВС, а так же зарубежных экспертов - не просто хорошая машина, это новое направление в вертолетостроении и тактике армейской авиации. И не случайно он был принят на вооружение армии России, как вертолет XXI века.

История:

Ка-50 (Hokum A по классификации НАТО, известен под именем «Чёрная акула») — советский/российский боевой одноместный ударный вертолёт, предназначенный для поражения бронетанковой и механизированной техники, воздушных целей и живой силы на поле боя.

Вертолёт, разработанный ОКБ Камова под руководством главного конструктора Сергея Викторовича Михеева, принят на вооружение в 1995 году.

Серийное производство прекращено с января 2009 года[1], в дальнейшем планируется производство только его обновлённой двухместной модификации — Ка-52 ";
            }
        }

        /// <summary>
        /// Both full names carry the same Latin designation in capitals. Only the nickname differs
        /// by language.
        /// </summary>
        protected override string FullNameEng
        {
            get
            {
                return "KA-50 Black Shark";
            }
        }

        protected override string FullNameRus
        {
            get
            {
                return "KA-50 Черная Акула";
            }
        }

        /// <summary>
        /// The two short names are identical strings because the Latin designation serves both
        /// languages. They are still separate literals, so changing one leaves the other as it is.
        /// </summary>
        protected override string ShortNameEng
        {
            get
            {
                return "KA-50";
            }
        }

        protected override string ShortNameRus
        {
            get
            {
                return "KA-50";
            }
        }
    }
}
