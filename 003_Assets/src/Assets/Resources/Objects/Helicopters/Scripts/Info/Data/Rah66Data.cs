/*
 * Supplies the stats, rotor axis, engine sound, model identity, product and two-language texts for
 * the Rah66 helicopter model by overriding HelicopterModelTypeDataBase. The class is internal, so
 * only code in the same assembly can create or name it. Numbers live in readonly SecureInt32
 * fields and are read through each getter's Value. Rah66ShambiData repeats these numbers, sound,
 * product and descriptions, and differs only in its model type and full names.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    internal class Rah66Data : HelicopterModelTypeDataBase
    {
        #region ServerSnapshot

        /// <summary>
        /// These are the highest stat values among the five model classes here, equal only to
        /// Rah66ShambiData; for example, 280 hit points against 200 for Pah2 and 160 for Uh1.
        /// Changing a number here does not update Rah66ShambiData, which holds its own copy of the
        /// same values.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(95);
        private readonly SecureInt32 bulletDamage = new SecureInt32(10);
        /// <summary>
        /// Both bonus percentages are 30, while Mi8, Pah2 and Uh1 use 0.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(30);
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(9);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(290);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(280);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(60);
        private readonly SecureInt32 maxSpeed = new SecureInt32(280);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(30);
        private readonly SecureInt32 rocketDamage = new SecureInt32(35);

        /// <summary>
        /// Getters unwrap their SecureInt32 on every read instead of caching.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return autoAimingRocketDamage.Value; }
        }

        /// <summary>
        /// The tail rotor axis is Vector3.up, the same as the main rotor axis in Mi8Data, whereas
        /// Mi8Data spins its tail rotor about Vector3.right.
        /// </summary>
        public override Vector3 BackRotorAxis
        {
            get { return Vector3.up; }
        }

        public override int BulletDamage
        {
            get { return bulletDamage.Value; }
        }

        /// <summary>
        /// Uses the EngineRah66 clip from the CommonGameObject singleton, which Rah66ShambiData
        /// also uses; Instance must be set when this is read.
        /// </summary>
        public override AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineRah66; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Rah66; }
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
        /// Product.HelicopterRah66 is also returned by Rah66ShambiData, so both models map to the
        /// same shop entry.
        /// </summary>
        public override Product Product
        {
            get { return Product.HelicopterRah66; }
        }

        public override int RocketDamage
        {
            get { return rocketDamage.Value; }
        }

        #endregion

        #region Overrides of HelicopterModelTypeDataBase

        /// <summary>
        /// Verbatim string that begins with a newline because the text starts on the line after @".
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return
                    @"
The Boeing/Sikorsky RAH-66 Comanche was an advanced U.S. Army military helicopter intended for the armed reconnaissance role, incorporating stealth technologies. It was also intended to designate targets for the AH-64 Apache. The RAH-66 program was canceled in 2004 before it was fielded.";
            }
        }

        /// <summary>
        /// The Russian text is one long paragraph after the leading newline; the guillemets and the
        /// dash are ordinary characters inside the literal.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return
                    @"
В 1991 году объединённая команда фирм Boeing и Sikorsky, представившая проект разведывательно-боевого вертолёта RAH-66, была признана победителем конкурса LHX (Light Helicopter Experimental, Вертолёты LHX предназначались для замены боевых вертолётов Bell AH-1, многоцелевых вертолётов Bell UH-1 и разведывательных вертолётов Bell OH-58 и Hughes OH-6. Предполагалось построить в 1990—1994 годах 4000-6000 вертолётов в разведывательном LHX-SCAT и многоцелевом LHX-UTIL вариантах. Общая стоимость разработки вертолётов оценивалась в 2.8 млрд долларов, а стоимость производства 24-36 млрд долларов, что делало программу LHX самой масштабной из всех вертолётных программ). Первый полёт опытного вертолёта RAH-66 «Comanche» состоялся 4 января 1996 года, лётные испытания второго опытного вертолёта планировалось начать в 1998 году, на 2001 год планировались лётные испытания для оценки тактических возможностей вертолётов, предназначенных для войсковых испытаний. Всего предполагалось построить шесть вертолётов для таких испытаний. Начало серийного производства планировалось на 2006 год, предполагалось, что Армии США будет поставлено 1292 вертолёта общей стоимостью более 34 млрд долларов.";
            }
        }

        /// <summary>
        /// The full names carry no suffix here; Rah66ShambiData adds one to its full names.
        /// </summary>
        protected override string FullNameEng
        {
            get { return "RAH-66 Comanche"; }
        }

        protected override string FullNameRus
        {
            get { return "RAH-66 Команч"; }
        }

        /// <summary>
        /// Short names match those of Rah66ShambiData, so a short label alone cannot tell the two
        /// models apart.
        /// </summary>
        protected override string ShortNameEng
        {
            get { return "RAH-66"; }
        }

        protected override string ShortNameRus
        {
            get { return "RAH-66"; }
        }

        #endregion
    }
}
