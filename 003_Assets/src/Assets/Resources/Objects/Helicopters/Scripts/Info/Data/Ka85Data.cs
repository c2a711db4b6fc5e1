/*
 * Supplies the fixed stats, engine sound, shop product and two-language names and descriptions of
 * the Ka-85 by overriding the abstract members of HelicopterModelTypeDataBase. Each numeric stat
 * lives in a readonly SecureInt32 field that is set once at construction and read back through its
 * Value property by a matching getter. To change a stat, edit only the constructor argument. The
 * text properties are protected, so any choice between the English and Russian variants is left to
 * the base class.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Holds no mutable state: every getter returns either a readonly field's value, a constant or
    /// an enum member. Repeated reads therefore always give the same stats.
    /// </summary>
    public class Ka85Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// An auto-aiming rocket deals 120, against 45 for a plain rocket and 12 per bullet. One
        /// auto-aiming hit therefore equals ten bullet hits.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(120);
        private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(12);
        /// <summary>
        /// Both percentage bonuses are 0 for this model; the money bonus below is the other one.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        /// <summary>
        /// Ammunition caps are 13 auto-aiming rockets, 320 bullets and 70 rockets. At 45 damage
        /// each, a full rocket load can deal 70 × 45 = 3150.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(13);
        private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(320);
        /// <summary>
        /// At 320, the hit-point cap here happens to equal the bullet cap.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(320);
        private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(70);
        private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(330);
        private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(45);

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
            // Reuses the EngineKa58 clip. It is fetched from the CommonGameObject singleton on
            // every read rather than cached in this class.
            get { return CommonGameObject.Instance.EngineKa58; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            // Must stay paired with Product.HelicopterKa85 below. Nothing in this class checks
            // that the two name the same model.
            get { return HelicopterModelType.Ka85; }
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
            get { return Product.HelicopterKa85; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        protected override string DescriptionEng
        {
            get
            {
                // Starts with a line break, and \r\n\r\n pairs separate the paragraphs, so the
                // text is meant for a multi-line display.
                return
                    "\r\nThe Ka-85 \"Kestrel\" - the latest from the Russian \"helicopter - the invisible\", made using the technology of \"stealth\". It is a deep modernization of the Ka-58, used a combination of ceramic armor facial layer and the substrate made \u200B\u200Bof reinforced plastic, enhanced version of the protection of the \"Red Count\", used by helicopters RAX-66 Commanche.\r\n\r\nWeight 9500 kg \r\nArmament CPG, NAR, ATGMs, AB, SD-In \r\nFlight range of 2,000 km \r\nSet the height of 850 m / min \r\n\r\nTechnology \"stealth\" has become very popular in the 21st century. It allows you to reduce the radio - visibility technique is almost 100%. Was first used in the U.S. B-50 aircraft. Later began to be used on other types of equipment. This technology is also applied early post-Soviet space. \r\n\r\nArmament The Ka 85: Built-in 30-mm gun 2A42, anti-tank - Vortex, M, UR B-B - Igla-M, Ur X-29T, NAR - C-8. ";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                return
                    "\r\nКа-85 \"ПУСТЕЛЬГА\" - новейший из Российских «вертолетов – невидимок», изготовленный с использованием технологии «стелс». Является глубокой модернизацией вертолета Ка-58, применяется комбинированная броня с керамическим лицевым слоем и подложкой из армированного пластика, улучшенный вариант защиты \"Красный граф\", применяемой на вертолетах RAX-66 Commanche \r\n\r\nВес 9500 кг  \r\nВооружение ВПУ, НАР, ПТУР, АБ, УР В-В  \r\nДальность полета 2000 км  \r\nНабор высоты 850 м/мин  \r\n\r\nТехнология “стелс” стала очень популярной в 21 веке. Она позволяет уменьшить радио - заметность техники практически на 100%. Впервые была применена в США на самолете B-50. Позднее начала применяться и на других видах техники. Эта технология так же начала применяться и на постсоветском пространстве. \r\n\r\nВооружение Ка 85: встроенная 30-мм пушка 2А42, ПТУР – Вихрь-М, УР В-В – Игла-М, Ур Х-29Т, НАР – С-8.";
            }
        }

        protected override string FullNameEng
        {
            // The full name adds the nickname, while the short names below drop it.
            get { return "KA-85 Kestrel"; }
        }

        protected override string FullNameRus
        {
            get { return "KA-85 Пустельга"; }
        }

        protected override string ShortNameEng
        {
            get { return "KA-85"; }
        }

        protected override string ShortNameRus
        {
            // Identical to the English short name, so both languages show the same Latin label.
            get { return "KA-85"; }
        }
    }
}
