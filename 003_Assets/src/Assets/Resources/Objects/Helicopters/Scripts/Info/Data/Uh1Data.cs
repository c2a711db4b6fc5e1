/*
 * Supplies the stats, engine sound, model identity, product and two-language names and
 * descriptions for the Uh1 helicopter model by overriding HelicopterModelTypeDataBase. Stats are
 * readonly SecureInt32 fields whose Value each public getter returns. Like Pah2Data, it overrides
 * neither rotor axis, so both rotor axes come from the base class.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Uh1Data : HelicopterModelTypeDataBase
    {
        #region ServerSnapshot

        /// <summary>
        /// Lowest values among the five model classes, with rocket damage tied with Mi8Data at 20;
        /// for example, 160 hit points against 190 for Mi8 and 280 for Rah66. Both bonus
        /// percentages are 0.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(65);
        private readonly SecureInt32 bulletDamage = new SecureInt32(5);
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(3);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(200);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(160);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(35);
        private readonly SecureInt32 maxSpeed = new SecureInt32(220);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 rocketDamage = new SecureInt32(20);

        /// <summary>
        /// Every getter unwraps its field on each read.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return autoAimingRocketDamage.Value; }
        }

        public override int BulletDamage
        {
            get { return bulletDamage.Value; }
        }

        /// <summary>
        /// Read from the CommonGameObject singleton on each access; Instance must be set first.
        /// </summary>
        public override AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineUh1; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return experienceBonusInPercentage.Value; }
        }

        /// <summary>
        /// Identity value distinguishing this data class from the other models.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Uh1; }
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
        /// Shop entry for this model in the price system.
        /// </summary>
        public override Product Product
        {
            get { return Product.HelicopterUh1; }
        }

        public override int RocketDamage
        {
            get { return rocketDamage.Value; }
        }

        #endregion

        #region Overrides of HelicopterModelTypeDataBase

        /// <summary>
        /// Verbatim literal that starts with a newline; the blank line inside splits the text into
        /// two paragraphs.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return
                    @"
The Bell UH-1 Iroquois is a military helicopter powered by a single, turboshaft engine, with a two-bladed main rotor and tail rotor. The helicopter was developed by Bell Helicopter to meet the United States Army's requirement for a medical evacuation and utility helicopter in 1952, and first flew on 20 October 1956. Ordered into production in March 1960, the UH-1 was the first turbine-powered helicopter to enter production for the United States military, and more than 16,000 have been produced worldwide.

The first combat operation of the UH-1 was in the service of the U.S. Army during the Vietnam War.";
            }
        }

        /// <summary>
        /// Russian text with the same leading newline; the guillemets are plain characters in the
        /// literal.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return
                    @"
Белл UH-1 «Ирокез» (англ. Bell UH-1 Iroquois) — американский многоцелевой вертолёт фирмы Bell Helicopter Textron, также известный как «Хьюи» (Huey). Одна из самых известных и массовых машин в истории вертолётостроения. Текущий вариант вертолёта, используемый в корпусе морской пехоты США — UH-1Y";
            }
        }

        /// <summary>
        /// The English full name is returned exactly as written in the literal.
        /// </summary>
        protected override string FullNameEng
        {
            get { return "UH-1 Iroquous"; }
        }

        protected override string FullNameRus
        {
            get { return "UH-1 Ирокез"; }
        }

        /// <summary>
        /// Short names are the same in both languages.
        /// </summary>
        protected override string ShortNameEng
        {
            get { return "UH-1"; }
        }

        protected override string ShortNameRus
        {
            get { return "UH-1"; }
        }

        #endregion
    }
}
