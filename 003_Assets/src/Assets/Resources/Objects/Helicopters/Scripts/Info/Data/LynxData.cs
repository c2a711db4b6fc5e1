/*
 * Describes the Westland Lynx as a subclass of HelicopterModelTypeDataBase: readonly SecureInt32
 * stats, an engine clip, a shop product, and English and Russian text. Each public getter unwraps
 * one field through Value or returns a constant, so an instance never changes after construction.
 * The protected name and description properties only supply strings. Which language is shown is
 * decided outside this class.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Holds no mutable state. Sharing a single instance between readers therefore cannot let one
    /// reader alter another's stats.
    /// </summary>
    public class LynxData : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// The damage values are 60, 6 and 22. The first two are exactly half of the Ka-85's 120
        /// and 12, and the rocket value is just under half of its 45.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(60);
        private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(6);
        private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        /// <summary>
        /// The caps are 4 auto-aiming rockets, 220 bullets and 35 rockets. A full plain-rocket load
        /// at 22 each deals 35 × 22 = 770.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(4);
        private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(220);
        /// <summary>
        /// 160 hit points is half the Ka-85's 320. The speed of 240 matches the Mi-24 data.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(160);
        private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(35);
        private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(240);
        /// <summary>
        /// Like the experience bonus above, the money bonus is 0.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(22);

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
            // Plays the EngineMd500 clip, the same one Md500Data returns. This class has no engine
            // clip of its own.
            get { return CommonGameObject.Instance.EngineMd500; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            // Must agree with Product.HelicopterLynx below, because the two identify the same
            // model in different enums.
            get { return HelicopterModelType.Lynx; }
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
            // Links this data to its entry in the Product enum from the price namespace.
            get { return Product.HelicopterLynx; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        protected override string DescriptionEng
        {
            get
            {
                // A leading \r\n and blank-line paragraph breaks shape the displayed layout.
                // Removing them changes how the text wraps, not any game value.
                return
                    "\r\nThe appearance of a British helicopter \"Lynx\" is not amazing: the typical civilian car, something reminiscent of the widespread \"civilian\" helicopters firmyBell. There is no aggression in him America's \"Apache\" or Mi-24. Meanwhile, the \"Links\" - that military aid. Repeated attempts to firm Westland \"attach\" it to the civil service did not have much success. Battle \"Lynx\" with \"civil\" appearance became the hallmark of the British helicopter industry, and its naval version - one of the most popular in the world ship-based helicopters. \r\n\r\nBS.360 engine power when testing was less than estimated, that did not stop the helicopter reach the speed of 302 km / h All four prototypes were built in the multi-purpose version for the Army, in ski gear and had an incomplete set of equipment. With two helicopters in the tests there were serious flight accidents. The first prototype of a fire engine made an emergency landing. After the restoration was demonstrated at the air show Farnborough 72. August 29, 1974 On the airfield Yovila fell from a height of 18 m and the fourth prototype helicopter. The accident occurred due to the destruction of the gear due to lack of lubrication. Helicopter canceled. The fifth prototype first flew on April 12, 1972 th, was a full-fledged military option, designed for the British Army. He was given the designation of the Academy of Sciences Mk.1. The helicopter was painted not for the bright decorative colors, and had a camouflage color. The following seven experimental machines were intended for testing in conjunction with the military.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                // Carries the same content as the English text in Russian. Edits to one are not
                // reflected in the other automatically.
                return
                    "\r\nВнешний вид британского вертолета \"Линкс\" не поражает воображение: типичная гражданская машина, чем-то напоминающая широко распространенные \"цивильные\" геликоптеры фирмыБелл. Нет в нем агрессивности американского \"Апача\" или Ми-24. Между тем \"Линкс\" - именно боевой аппарат. Неоднократные попытки фирмы Уэстленд \"пристроить\" его на гражданскую службу особого успеха не имели. Боевой \"Линкс\" с \"гражданской\" внешностью стал визитной карточкой британского вертолетостроения, а его морской вариант - один из самых распространенных в мире вертолетов корабельного базирования.\r\n\r\nМощность двигателей BS.360 при испытаниях оказалась меньше расчетной, что не помешало вертолету достигнуть скорости 302 км/ч. Все четыре опытных образца были построены в многоцелевом варианте для сухопутных войск, на лыжном шасси и имели неполный комплект оборудования. С двумя вертолетами в ходе испытаний произошли серьезные летные происшествия. Первый опытный экземпляр из-за пожара двигателя совершил вынужденную посадку. После восстановления демонстрировался на авиасалоне Фарнборо-72. 29 августа 1974-го над аэродромом Йовила упал с высоты 18 м и четвертый опытный вертолет. Авария произошла из-за разрушения редуктора вследствие недостатка смазки. Вертолет списали. Пятый прототип, совершивший первый полет 12 апреля 1972-го, представлял собой полноценный боевой вариант, разработанный для армии Великобритании. Ему присвоили обозначение АН Мк.1. Вертолет был покрашен уже не в яркие декоративные цвета, а имел камуфляжную окраску. Следующие семь опытных машин предназначались для испытаний совместно с военными.";
            }
        }

        protected override string FullNameEng
        {
            // The Russian full name below is a transliteration of this one.
            get { return "Westland Lynx"; }
        }

        protected override string FullNameRus
        {
            get { return "Уэстленд Линкс"; }
        }

        protected override string ShortNameEng
        {
            get { return "Lynx"; }
        }

        protected override string ShortNameRus
        {
            // Identical to the English short name, so the short label stays in Latin letters in
            // both languages.
            get { return "Lynx"; }
        }
    }
}
