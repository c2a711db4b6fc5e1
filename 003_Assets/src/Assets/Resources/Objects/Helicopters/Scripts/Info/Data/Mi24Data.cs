/*
 * Provides the Mi-24's stats, engine clip, shop product and two-language texts by overriding
 * HelicopterModelTypeDataBase. Stats come from readonly SecureInt32 fields, each unwrapped through
 * Value by a single getter. The other members return constants, and none of them change after
 * construction. The protected strings are only supplied here; any language selection happens in
 * the base class.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Mi24Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// The damage values are 70 per auto-aiming rocket, 7 per bullet and 30 per plain rocket.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(70);
        private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(7);
        private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        /// <summary>
        /// The caps are 5 auto-aiming rockets, 220 bullets and 40 rockets. A full plain-rocket load
        /// deals 40 × 30 = 1200.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(5);
        private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(220);
        /// <summary>
        /// 210 hit points with a speed of 240, the same speed as the Lynx data.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(210);
        private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(40);
        private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(240);
        /// <summary>
        /// Both percentage bonuses are 0 here.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(30);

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
            // Plays the EngineMi24 clip, which Mi28Data also returns. Replacing that clip
            // therefore affects both models.
            get { return CommonGameObject.Instance.EngineMi24; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            // Must name the same model as Product.HelicopterMi24 below. The two values are not
            // cross-checked here.
            get { return HelicopterModelType.Mi24; }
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
            get { return Product.HelicopterMi24; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        protected override string DescriptionEng
        {
            get
            {
                // The English text is a separate passage, not a translation of the Russian one.
                return
                    "\r\nAfter a brutal learning curve in the face of Afghan rebels, Mi-24 pilots learned to be dangerous themselves, and the rebels called the Mi-24 \"Shaitan-Arba\" (Satan's Chariot)\" In one case, a Mi-24 pilot who was out of ammunition managed to rescue a company of infantry by maneuvering aggressively towards Mujahideen guerrillas and scaring them off. The Mi-24 was popular with ground troops, since it could stay on the battlefield and provide fire as needed, while \"fast mover\" strike jets could only stay for a short time before heading back to base to refuel.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                // Blank lines written as \r\n\r\n split the Russian text into two paragraphs after
                // the leading break.
                return
                    "\r\nМи-24 (по классификации НАТО англ. Hind — «Батрак») — советский транспортно-боевой вертолёт разработки ОКБ М. Л. Миля. Стал первым советским и вторым в мире (после AH-1 «Кобра») специализированным боевым вертолётом. Серийный выпуск начался в 1971 году. Имеет множество модификаций, экспортировался во многие страны мира. Активно использовался в годы Афганской войны, в период боевых действий в Чечне, а также во многих региональных конфликтах. Производится на ОАО «Роствертол» (Ранее — РВПО).\r\n\r\nНеофициальное название — «Крокодил», вертолёты ранних выпусков называли также «Стакан» — из-за плоских стёкол кабин пилотов, вызывающих ассоциации с гранями граненого стакана.";
            }
        }

        protected override string FullNameEng
        {
            // The English full name uses the nickname Hind, while the Russian one below uses a
            // different nickname.
            get { return "Мi-24 Hind"; }
        }

        protected override string FullNameRus
        {
            get { return "Ми-24 Крокодил"; }
        }

        protected override string ShortNameEng
        {
            get { return "Мi-24"; }
        }

        protected override string ShortNameRus
        {
            // The short names drop the nickname in both languages.
            get { return "Ми-24"; }
        }
    }
}
