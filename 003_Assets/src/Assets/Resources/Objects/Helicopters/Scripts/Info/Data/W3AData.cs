/*
 * Supplies the W-3A model's fixed stats, identity values and two-language text by overriding the
 * members of HelicopterModelTypeDataBase. It works the same way as the other data classes:
 * readonly SecureInt32 fields are set once and exposed through getters that return their Value.
 * This model gives no experience or money bonus. It has the lowest hit points, speed, ammo caps
 * and damage of the four data classes here. It has no engine clip of its own and reuses another
 * clip from the CommonGameObject singleton. It overrides neither rotor axis, so both axes come
 * from the base class.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// The class is immutable in the same way as the other data classes: readonly fields and
    /// getter-only properties only.
    /// </summary>
    public class W3AData : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// SecureInt32 is written with its full namespace on every field because this file has no
        /// using directive for UnityUtils.Secure. The type and its Value access are the same as in
        /// the other data classes.
        /// </summary>
        readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(65);
        readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(5);
        /// <summary>
        /// The experience bonus here and the money bonus below are both 0, so this model adds no
        /// percentage reward; Uh60Data gives 25 for each.
        /// </summary>
        readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        /// <summary>
        /// The cap of 3 auto-aiming rockets is the smallest among Uh60Data (8), X2Data (10) and
        /// Z10Data (6).
        /// </summary>
        readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(3);
        readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(230);
        /// <summary>
        /// Hit points of 170 and, below, a speed of 220 are the lowest of the four data classes;
        /// the other values are 250, 260 and 290 for hit points and 230, 270 and 330 for speed.
        /// </summary>
        readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(170);
        readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(35);
        readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(220);
        readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        /// <summary>
        /// Rocket damage of 22, bullet damage of 5 and auto-aiming damage of 65 are each the
        /// weakest value among these classes.
        /// </summary>
        readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(22);

        public override int AutoAimingRocketDamage
        {
            get { return this.autoAimingRocketDamage.Value; }
        }

        public override int BulletDamage
        {
            get { return this.bulletDamage.Value; }
        }

        /// <summary>
        /// This model reuses the EngineMd500 clip from the CommonGameObject singleton. Changing
        /// that shared clip changes the sound for every model that reads it, and a null Instance
        /// makes this getter throw.
        /// </summary>
        public override AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineMd500; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        /// <summary>
        /// Returns a constant enum value; the class holds no per-instance choice of model.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.W3A; }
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

        /// <summary>
        /// Returns a fixed Product value, which is separate from the HelicopterModelType value
        /// above; both are constants tied to this one class.
        /// </summary>
        public override Product Product
        {
            get { return Product.HelicopterW3A; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        #region String Constants

        protected override string DescriptionEng
        {
            get
            {
                // The string opens with \r\n and splits its two paragraphs with \r\n\r\n; the
                // escaped \" marks produce literal quote marks.
                return
                    "\r\nW-3A Sokol - multi-purpose helicopter, developed by Polish company PZL Swidnik-based multi-purpose helicopter Kania. Construction of the five pilot helicopters W-3A Sokol began in 1978., The first of which flew on 16 November 1979., The second - May 6, 1982., And production began in 1985. The first batch of 50 vehicles was built in the mid-1991., Delivered the Polish Air Force (3 cars), Burma (12) and Aeroflot (20). \r\n\r\nThe helicopter is a B-3 \"Falcon\" were factory, government, operational and control tests. Factory flight tests took place during the period from November 1983 to April 1988 - in five pilot helicopters and four cars of information of the party. A total of 3386 operations with a common touch of 2434 hours. The total operating time during production tests (including land and bench tests) was 4399 hours.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                // This text is a single paragraph after the leading \r\n and covers different
                // material from the English text. The two languages therefore have to be edited
                // separately.
                return
                    "\r\nW-3A Sokol - многоцелевой вертолет, разработанный польской фирмой PZL Swidnik на базе многоцелевого вертолета Kania. Вертолет имеет несущий винт (состоящий из четырех лопастей) и трехлопастной хвостовой винт. Лопасти несущего и хвостового винтов выполнены из стеклопластика. Состоят из лонжерона и хвостовой части с сотовым заполнителем. Крепление лопастей к корпусу втулки осуществляется посредством шарниров. Для уменьшения вибрации и улучшения комфортабельности полета на втулке несущего винта установлен маятниковый виброгаситель типа \"Соломон\". Шасси вертолета трехопорное, неубирающееся в полете. Передняя опора самоориентирующаяся, с двумя спаренными колесами размером 400 х 150 мм. На основных опорах шасси установлены тормозные колеса размером 500 х 250 мм. Одновременное торможение обоих колес осуществляется с помощью пневмосистемы. Для обеспечения посадки на снег предусмотрена возможность установки лыж. Управление вертолетом - двойное, осуществляется с правого и левого кресел экипажа с помощью рычагов общего шага, ручек циклического шага и педалей. В системе управления установлен автопилот АП-ВЗ для автоматической стабилизации углового положения вертолета по крену и тангажу. Гидравлическая система вертолета состоит из основной и дублирующей систем. Основная гидросистема осуществляет питание гидроусилителей управления несущим и рулевым винтами, рулевых машинок автопилота, демпфера педалей управления рулевым винтом, фрикциона рычага общего шага. Дублирующая система осуществляет питание только гидроусилителей управления винтами. Топливная система вертолета обеспечивает подачу топлива к каждому двигателю по самостоятельной схеме, а также работу обоих двигателей при отказе одной из этих систем. Топливо размещается в четырех мягких резиновых баках общей емкостью 1700 литров. Резиновые баки размещены под полом центральной части фюзеляжа. Для увеличения дальности полета в транспортной кабине предусмотрена установка дополнительного жесткого бака вместимостью 945 литров. Противопожарная защита служит для тушения пожара в подкапотном пространстве двигателей и главного редуктора. Она состоит из двух огнетушителей, двух исполнительных блоков, датчиков сигнализации пожара и сигнальных табло. Для защиты от обледенения имеется электротепловая ПОС лопастей несущего и рулевого винтов, лобовых стекол кабины экипажа; ПВД и воздушно-тепловая ПОС входов двигателей (лопатки ВНА и обтекатель стартера), сепараторов и трубок эжекции ПЗУ. Входные тоннели двигателей и гриб ПЗУ обогреваются маслом, циркулирующим в маслосистеме. Система кондиционирования, отопления и вентиляции регулирует температуру воздуха и осуществляет вентиляцию, обогрев и охлаждение кабин, обдув изнутри остекления кабины экипажа. Воздух для отопления и вентиляции отбирается от компрессоров двигателей. Для кондиционирования кабин используется устанавливаемый по требованию блок кондиционера, куда входит воздухо-воздушный радиатор и турбохолодильник. Аварийно-спасательное оборудование вертолета включает в себя аварийные выходы, аварийное освещение и маркировку.";
            }
        }

        protected override string FullNameEng
        {
            // The full names differ between English and Russian, while both short names are the
            // same string.
            get { return "PZL W-3A Falcon"; }
        }

        protected override string FullNameRus
        {
            get { return "PZL W-3A Сокол"; }
        }

        protected override string ShortNameEng
        {
            get { return "PZL W-3A"; }
        }

        protected override string ShortNameRus
        {
            get { return "PZL W-3A"; }
        }

        #endregion
    }
}
