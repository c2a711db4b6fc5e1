/*
 * Supplies the fixed statistics, sound, rotor axes, shop product and two-language display text for
 * the Mi8 helicopter model by overriding HelicopterModelTypeDataBase. The numeric stats sit in
 * readonly SecureInt32 fields set once at construction, and every public stat property unwraps one
 * of them through Value. Rotor axes, engine sound, model type and product are computed per call
 * rather than stored. The protected name and description strings are only reachable from
 * HelicopterModelTypeDataBase or a subclass, which choose between the Eng and Rus versions.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Mi8Data : HelicopterModelTypeDataBase
    {
        #region ServerSnapshot

        /// <summary>
        /// Stat values for this model, kept in SecureInt32 wrappers and exposed only as plain int
        /// through the getters below. Being readonly, each field keeps the same wrapper for the
        /// instance's whole lifetime, so changing a stat means editing the constructor argument
        /// here. Compared with the other models here, Mi8 sits between Uh1Data and Pah2Data; for
        /// example, 190 hit points against 160 and 200.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(70);
        private readonly SecureInt32 bulletDamage = new SecureInt32(6);
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(4);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(215);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(190);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(45);
        private readonly SecureInt32 maxSpeed = new SecureInt32(230);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 rocketDamage = new SecureInt32(20);

        /// <summary>
        /// Each stat getter unwraps its field on every read and caches nothing, so callers always
        /// get whatever the wrapper's Value holds at that moment.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return autoAimingRocketDamage.Value; }
        }

        /// <summary>
        /// The tail rotor turns about the local X axis here, perpendicular to the main rotor's
        /// Vector3.up. Rah66Data returns Vector3.up for this same property, so the axis is set per
        /// model and is not assumed to be shared.
        /// </summary>
        public override Vector3 BackRotorAxis
        {
            get { return Vector3.right; }
        }

        public override int BulletDamage
        {
            get { return bulletDamage.Value; }
        }

        /// <summary>
        /// Read from the CommonGameObject singleton on every access, so the clip exists only if
        /// Instance is set at call time; a null Instance would throw a NullReferenceException here.
        /// </summary>
        public override AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineMi8; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return experienceBonusInPercentage.Value; }
        }

        /// <summary>
        /// Enum value that identifies this data object as the Mi8 model; it must be unique among
        /// the data classes, unlike Product, which two classes in this set share.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Mi8; }
        }

        /// <summary>
        /// Among these model data classes only Mi8 overrides the main rotor axis; the others use
        /// whatever HelicopterModelTypeDataBase returns.
        /// </summary>
        public override Vector3 MainRotorAxis
        {
            get { return Vector3.up; }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { return maxAutoAimingRocketCount.Value; }
        }

        public override int MaxBulletCount
        {
            get { return maxBulletCount.Value; }
        }

        public override int MaxHitPoints
        {
            get { return maxHitPoints.Value; }
        }

        public override int MaxRocketCount
        {
            get { return maxRocketCount.Value; }
        }

        public override int MaxSpeed
        {
            get { return maxSpeed.Value; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return moneyBonusInPercentage.Value; }
        }

        /// <summary>
        /// Price entry that links this model to the purchase system in Assets.Scripts.Utils.Price.
        /// </summary>
        public override Product Product
        {
            get { return Product.HelicopterMi8; }
        }

        public override int RocketDamage
        {
            get { return rocketDamage.Value; }
        }

        #endregion

        #region Overrides of HelicopterModelTypeDataBase

        /// <summary>
        /// Verbatim string: the text begins right after @" on a new line, so the returned value
        /// starts with a line break, and each doubled quote inside becomes a single quote
        /// character.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
The Mil Mi-8 (Russian Ми-8, NATO reporting name ""Hip"") is a medium twin-turbine transport helicopter that can also act as a gunship. The Mi-8 is the world's most-produced helicopter,and is used by over 50 countries. Russia is the largest operator of the Mi-8/Mi-17 helicopter.

The prototype V-8 was designed in 1960 based on the Mil Mi-4 with a larger cabin.Powered by a 2,010 kW (2,700 shp) Soloviev turboshaft engine, the V-8 first flew in July 1961.The second prototype equipped with two 1,120 kW (1,500 shp) Isotev TV2 engines, made its first flight on 17 September 1962.For the production version the rotor was changed from a four blades to five blades in 1964. After a few changes it was introduced into the Soviet Air Force by 1967 as the Mi-8.

There are numerous variants, including the Mi-8T which is armed with rockets and anti-tank guided missiles, in addition to carrying 24 troops. The Mil Mi-17 export version is employed by around 20 countries; its equivalent in Russian service in the Mi-8M series. The naval Mil Mi-14 and attack Mil Mi-24 are also derived from the Mi-8. The Mi-8 remains in production in 2009.";
            }
        }

        /// <summary>
        /// Same verbatim-literal rules as the English text: the result starts with a newline, and a
        /// doubled quote yields one quote. Blank lines inside the literal are kept as empty lines
        /// in the returned text.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
Описание:

Ми-8 Предназначен для перевозки личного состава и грузов (колесной техники, инженерных средств и Др.), десантирования подразделений морской пехоты с вооружением, огневой поддержки морского десанта, эвакуации раненых и больных, а также проведения различных работ в условиях труднодоступной для других видов транспорта местности с посадкой на неподготовленные площадки ограниченных размеров и авианесущие корабли.
Ми-8 Разработка началась в мае 1960г. для замены поршневого Ми-4. Первый опытный вертолет с одним турбовальным газотурбинным двигателем с четырехлопастным несущим винтом совершил первый полет в июне 1961 г. Второй опытный вертолет с двумя двигателями и пятилопастным несущим винтом поднялся впервые в воздух в августе 1962 г. К 1991 г. построено примерно 2400 вертолетов для стран СНГ и около 2800 на экспорт.
Разработаны модификации:
Ми-8П - пассажирский вертолет на 28 мест;
Ми-8 ""Салон"" - вертолет повышенной комфортности на 9-11 чел.;
Ми-8Т - десантно-транспортный вертолет на 24 десантника с вооружением (в санитарном варианте 12 раненых на носилках с одним сопровождающим);
Ми-8МТ, АМТ и МТБ - десантно-транспортные вертолеты с более мощными двигателями;
Ми-81111А - постановщик активных помех;
Ми-8ТГ - вертолет с двигателем на авиационном сконденсированном топливе (1987);
Ми-9 - вариант для обеспечения связи.
Ми-8 Кроме того, на основе Ми-8 построено большое число вертолетов для ведения радиоэлектронной борьбы, ретрансляции и т. д., а также усовершенствованная серийная модель Ми-17 (близкая к Ми-8МТ).
Ми-8 Ми-8 одновинтовой схемы, с пятилопастным трехшарнирным несущим и трехлопастным рулевым винтами. Шасси трехопорное, неубирающееся, с самоориентирующейся фиксируемой в полете передней стойкой. Кабина экипажа бронирована. При необходимости может устанавливаться система внешней подвески грузов и лебедка грузоподъемностью 150 кг.
Ми-8 Оборудование включает: командные УКВ радиостанции Р-860 и Р-828, связные КВ радиостанции Р-842 и ""Карат"", самолетное переговорное устройство СПУ-7, четырехканальный автопилот АП-34Б для автоматической стабилизации вертолета по тангажу, крену, курсу и высоте полета, комплект приборов для обеспечения полетов в СМУ днем и ночью (два авиагоризонта АГБ-ЗК, два указателя частоты вращения несущего винта, комбинированная курсовая система ГМК-1А, автоматический радиокомпас АРК-9 или АРК-У2, радиовысотомер РВ-3).
Ми-8 На военных вариантах Ми-8МТ установлены станция инфракрасных помех ""Липа"", экраны выхлопных устройств для подавления теплового излучения двигателей, контейнеры с ложными целями, пулемет (калибр 12,7 или 7,62 мм) в носовой подвижной установке, держатели по бокам фюзеляжа для установки до шести блоков НАР с размещением сверху на направляющих рельсах до шести ПТУР. На пилонах подвешиваются также пулеметные контейнеры, в блистерах и боковых проемах десантного отделения могут устанавливаться пулеметы и гранатометы.
Ми-8 эксплуатируется примерно в 40 странах мира.



История:

50 лет первого полета Ми-8

Однодвигательный В-8 первый раз оторвался от земли 24 июня 1961 г. под управлением летчика-испытателя Б. В. Земскова. Сразу стало ясно, что машина удалась. Ми-8 превзошел вертолет Ми-4: по грузоподъемности – в 2,5 раза, по скорости – в 1,5 раза, по транспортной эффективности – более чем в 3 раза и составил весомую конкуренцию вертолётам подобного класса на мировом авиационном рынке";
            }
        }

        /// <summary>
        /// Full display names used where space allows; the Rus and Eng versions are returned as
        /// written, with no trimming or formatting.
        /// </summary>
        protected override string FullNameEng
        {
            get { return "Мi-8 Hip"; }
        }

        protected override string FullNameRus
        {
            get { return "Ми-8 Стакан"; }
        }

        /// <summary>
        /// Short names for compact labels; for this model they differ only in script, not in
        /// content.
        /// </summary>
        protected override string ShortNameEng
        {
            get { return "Мi-8"; }
        }

        protected override string ShortNameRus
        {
            get { return "Ми-8"; }
        }

        #endregion
    }
}
