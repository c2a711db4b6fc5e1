/*
 * Defines the MD500's stats, engine sound, shop product and text for HelicopterModelTypeDataBase.
 * Numeric stats are readonly SecureInt32 fields, each unwrapped by one overriding getter through
 * Value. The remaining members return constants or a clip from CommonGameObject. The object is
 * fixed after construction, and the protected text members leave the choice of language to the
 * base class.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Every member is read-only, so the class acts as a constant table for this one model.
    /// </summary>
    public class Md500Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// The damage values 50, 5 and 20 are the lowest among the helicopter data classes here.
        /// The Lynx, for comparison, has 60, 6 and 22.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(50);
        private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(5);
        private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        /// <summary>
        /// The caps are 3 auto-aiming rockets, 190 bullets and 40 rockets. Forty rockets at 20 deal
        /// 800, slightly more than the Lynx's 35 × 22 = 770.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(3);
        private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(190);
        /// <summary>
        /// 150 hit points and a speed of 230 are both lower than the Lynx's 160 and 240.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(150);
        private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(40);
        private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(230);
        /// <summary>
        /// Both percentage bonuses are 0 for this model.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(20);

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
            // Reads the EngineMd500 clip from the singleton on each access. LynxData returns the
            // same clip.
            get { return CommonGameObject.Instance.EngineMd500; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            // Pairs with Product.HelicopterMd500 below. Both must refer to this model, and nothing
            // here checks that they agree.
            get { return HelicopterModelType.Md500; }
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
            get { return Product.HelicopterMd500; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        protected override string DescriptionEng
        {
            get
            {
                // The English and Russian descriptions are not translations of each other. Editing
                // one does not mean the other already matches.
                return
                    "\r\nThe successful Hughes 500/MD 500 series began life in response to a US Army requirement for a light observation helicopter. Prior to the OH-6's first flight, Hughes announced it was developing a civil version, to be marketed as the Hughes 500, available in basic five and seven seat configurations. A utility version with a more powerful engine was offered as the 500U (later called the 500C).\r\n\r\nThe improved Hughes 500D became the primary model in 1976, with a more powerful engine, a T-tail, and new five-blade main rotor; a four-blade tail rotor was optional. The 500D was replaced by the 500E from 1982 with a pointed nose and various interior improvements such as greater head and leg room. The 530F was a more powerful version of the 500E optimized for hot and high work.\r\n\r\nMcDonnell Douglas acquired Hughes Helicopters in January 1984, and from August 1985 the 500E and 530F were built as the MD 500E and MD 530F Lifter. Following the 1997 Boeing/McDonnell Douglas merger, Boeing sold the former MD civil helicopter lines to MD Helicopters in early 1999.\r\n\r\nMilitary variants are marketed under the MD 500 Defender name.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                // Starts with a line break like the other descriptions, and uses blank-line
                // paragraph separators.
                return
                    "\r\nХьюз 500 (англ. Hughes 500; в настоящее время — MD 500) — обозначение семейства лёгких многоцелевых вертолётов гражданского и военного назначения, разработанных компанией Хьюз Геликоптерс. В настоящее (2010) время вертолеты выпускаются предприятием MD Helicopters.\r\n\r\nХьюз 500 является гражданской версией OH-6 «Кейюз», победившего в конкурсе Армии США на новый вертолёт наблюдения. Был разработан ряд модификаций машины, включая MD 520N, в котором реализована концепция NOTAR, и удлинённый MD 600. Военные варианты MD 500 носят название «Дефендер» (Defender).";
            }
        }

        protected override string FullNameEng
        {
            // All four name properties return the same "MD500" string. The full and short labels,
            // and both languages, look alike.
            get { return "MD500"; }
        }

        protected override string FullNameRus
        {
            get { return "MD500"; }
        }

        protected override string ShortNameEng
        {
            get { return "MD500"; }
        }

        protected override string ShortNameRus
        {
            get { return "MD500"; }
        }
    }
}
