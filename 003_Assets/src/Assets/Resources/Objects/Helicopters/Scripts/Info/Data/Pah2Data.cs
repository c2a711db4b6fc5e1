/*
 * Supplies the fixed numeric stats, engine sound, model identity, shop product and two-language
 * names and descriptions for the Pah2 helicopter model by overriding HelicopterModelTypeDataBase.
 * Stats are held in readonly SecureInt32 fields, and each public getter returns the field's Value.
 * No rotor axis is overridden here, so both rotor axes come from the base class.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Pah2Data : HelicopterModelTypeDataBase
    {
        #region ServerSnapshot

        /// <summary>
        /// Pah2 stats sit one step above Mi8Data on every count and damage field; for example, 245
        /// bullets against 215 and 270 speed against 230. Both bonus percentages are 0, the same as
        /// Mi8 and Uh1 and unlike the 30 used by the two RAH-66 classes.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(80);
        private readonly SecureInt32 bulletDamage = new SecureInt32(8);
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(6);
        private readonly SecureInt32 maxBulletCount = new SecureInt32(245);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(200);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(55);
        private readonly SecureInt32 maxSpeed = new SecureInt32(270);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 rocketDamage = new SecureInt32(25);

        /// <summary>
        /// Stat getters unwrap their field on each read; nothing is cached, so the value comes from
        /// the wrapper every time.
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
        /// Fetched from the CommonGameObject singleton on each call, so it needs Instance to be set
        /// before any code asks for the sound.
        /// </summary>
        public override AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EnginePah2; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return experienceBonusInPercentage.Value; }
        }

        /// <summary>
        /// Model identity used to tell this data class apart from the others; unlike Product it is
        /// distinct for every class in this set.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Pah2; }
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
            get { return Product.HelicopterPah2; }
        }

        public override int RocketDamage
        {
            get { return rocketDamage.Value; }
        }

        #endregion

        #region Overrides of HelicopterModelTypeDataBase

        /// <summary>
        /// Verbatim literal that starts with a line break because the text begins on the line after
        /// @"; the two paragraphs stay separated by a single newline.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return
                    @"
Feature of the new combat helicopter PAH-2 are: the ability to adopt a satisfied combat missions round the clock and in adverse weather conditions, high maneuverability and combat survivability and maintainability, a qualitatively new level of automation control onboard systems and armament, and the widespread use of composite materials.
All versions of the helicopter PAH-2 are based on a common basic structure (fuselage, engines, hydraulic, fuel and electrical systems, etc.), as well as the modular design of special equipment. The basis of the basic design scheme put single-rotor helicopter with tail rotor, two gas turbine engines and tricycle landing gear with tail wheel.";
            }
        }

        /// <summary>
        /// Russian counterpart with the same leading newline; the hyphen inside a word is part of
        /// the literal and is returned as written.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return
                    @"
Особенностью нового боевого вертолета PAH-2 являются: способность выпол-нять боевые задачи круглосуточно и в сложных метеорологических условиях, высокие маневренность, боевая живучесть и эксплуатационная технологичность, качественно новый уровень автоматизации управления бортовыми системами и вооружением, а также широкое применение композиционных материалов.
Все варианты вертолета PAH-2 основываются на единой базовой конструкции (фюзеляж, двигатели, гидравлические, топливные и электрические системы и т.д.), а также на модульной конструкции специального оборудования. В основу базовой конструкции положена схема одновинтового вертолета с рулевым винтом, двумя газотурбинными двигателями и трехстоечным шасси с хвостовым колесом.";
            }
        }

        /// <summary>
        /// Full names pair the model code with a nickname in each language.
        /// </summary>
        protected override string FullNameEng
        {
            get { return "PAH-2 Tiger"; }
        }

        protected override string FullNameRus
        {
            get { return "PAH-2 Тигр"; }
        }

        /// <summary>
        /// Short names are the same in both languages, so switching language leaves compact labels
        /// unchanged.
        /// </summary>
        protected override string ShortNameEng
        {
            get { return "PAH-2"; }
        }

        protected override string ShortNameRus
        {
            get { return "PAH-2"; }
        }

        #endregion
    }
}
