/*
 * Supplies the data for the Rah66Shambi helicopter model by overriding
 * HelicopterModelTypeDataBase, using the same stats, tail rotor axis, engine clip, Product and
 * descriptions as Rah66Data. What sets it apart is its own HelicopterModelType value and full
 * names with an added suffix. The class is internal, so it is visible only inside its assembly.
 * Stats are readonly SecureInt32 fields unwrapped through Value on each read, and the protected
 * strings are read only through the base class or subclasses.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    internal class Rah66ShambiData : HelicopterModelTypeDataBase
    {
        #region ServerSnapshot

        /// <summary>
        /// Numerically identical to Rah66Data, field by field, but kept as a separate copy: editing
        /// one class does not change the other. For example, both declare 9 auto-aiming rockets and
        /// 290 bullets.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(95);
        private readonly SecureInt32 bulletDamage = new SecureInt32(10);
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(30);
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(9);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(290);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(280);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(60);
        private readonly SecureInt32 maxSpeed = new SecureInt32(280);
        /// <summary>
        /// Both percentage bonuses are 30, matching Rah66Data; the other three models use 0.
        /// </summary>
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(30);
        private readonly SecureInt32 rocketDamage = new SecureInt32(35);

        /// <summary>
        /// Getters unwrap their field each time, with no caching.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return autoAimingRocketDamage.Value; }
        }

        /// <summary>
        /// Tail rotor axis Vector3.up, as in Rah66Data.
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
        /// Reuses the EngineRah66 clip instead of a clip of its own; it reads the CommonGameObject
        /// singleton, which must exist at call time.
        /// </summary>
        public override AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineRah66; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return experienceBonusInPercentage.Value; }
        }

        /// <summary>
        /// This enum value is the only thing besides the full names that tells this class apart
        /// from Rah66Data, so it must stay distinct from HelicopterModelType.Rah66.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Rah66Shambi; }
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
        /// Returns the same Product as Rah66Data, so both model types resolve to one shop entry and
        /// one price.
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
        /// Same verbatim text as Rah66Data's English description, beginning with a newline because
        /// of the line break after @".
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
        /// Duplicate of Rah66Data's Russian description; changing one does not update the other.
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
        /// Full names are the only display text that differs from Rah66Data, so they are what a
        /// player sees to tell the two models apart.
        /// </summary>
        protected override string FullNameEng
        {
            get { return "RAH-66 Comanche Shambi"; }
        }

        protected override string FullNameRus
        {
            get { return "RAH-66 Команч Шамби"; }
        }

        /// <summary>
        /// Short names are identical to Rah66Data's and identical across both languages.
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
