/*
 * Supplies the UH-60 model's fixed stats, identity values and two-language text by overriding the
 * members of HelicopterModelTypeDataBase. Each numeric stat is held in a readonly SecureInt32
 * field that is set once when the object is built. Each getter returns that field's Value, so a
 * read is a direct lookup with no caching or arithmetic. The engine clip is fetched from the
 * CommonGameObject singleton on every read, so that instance has to exist before EngineSound is
 * used. The Eng and Rus text members are protected, and the choice between the two languages is
 * made outside this class.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Every field is readonly and every property is getter-only, so nothing in this class changes
    /// an instance after it is built.
    /// </summary>
    public class Uh60Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Auto-aiming rocket damage of 85 is well above the plain rocket's 35 and the bullet's 10,
        /// while its cap of 8 is far below the caps of 55 rockets and 275 bullets.
        /// </summary>
        readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(85);
        readonly SecureInt32 bulletDamage = new SecureInt32(10);
        /// <summary>
        /// Experience and money bonuses are both 25, stored as whole-number percentages rather than
        /// multipliers; applying them is left to the code that reads these properties.
        /// </summary>
        readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(25);
        readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(8);
        readonly SecureInt32 maxBulletCount = new SecureInt32(275);
        readonly SecureInt32 maxHitPoints = new SecureInt32(250);
        readonly SecureInt32 maxRocketCount = new SecureInt32(55);
        readonly SecureInt32 maxSpeed = new SecureInt32(270);
        readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(25);
        readonly SecureInt32 rocketDamage = new SecureInt32(35);

        public override int AutoAimingRocketDamage
        {
            get { return this.autoAimingRocketDamage.Value; }
        }

        /// <summary>
        /// Vector3.up is (0, 1, 0); only the back rotor axis is overridden here, so MainRotorAxis
        /// keeps whatever the base class supplies.
        /// </summary>
        public override Vector3 BackRotorAxis
        {
            get { return Vector3.up; }
        }

        public override int BulletDamage
        {
            get { return this.bulletDamage.Value; }
        }

        public override AudioClip EngineSound
        {
            // The clip is read from the CommonGameObject singleton each time rather than stored,
            // so this getter throws if Instance is null.
            get { return CommonGameObject.Instance.EngineUh60; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Uh60; }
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
            get { return Product.HelicopterUh60; }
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
                // The string opens with \r\n and separates paragraphs with \r\n\r\n, so the
                // displayed text starts one line down and has blank lines between paragraphs.
                // Escaped \" marks put literal quotes into the text.
                return
                    "\r\nThe UH-60 Black Hawk is a four-bladed, twin-engine, medium-lift utility helicopter manufactured by Sikorsky Aircraft. Sikorsky submitted the S-70 design for the United States Army's Utility Tactical Transport Aircraft System (UTTAS) competition in 1972.\r\n\r\nThe UH-60 features a four-blade main and tail rotors and is powered by two General Electric T700 turboshaft engines.The main rotor is fully articulated and has elastomeric bearings in the rotor head. The tail rotor is canted and features a rigid crossbeam.The helicopter has a long, low profile shape to meet the Army's requirement for transporting aboard a C-130 Hercules, with some disassembly.It can carry 11 troops with equipment, lift 2,600 lb (1,170 kg) of cargo internally or 9,000 lb (4,050 kg) of cargo (for UH-60L/M) externally by sling.\r\n\r\nThe Black Hawk helicopter series can perform a wide array of missions, including the tactical transport of troops, electronic warfare, and aeromedical evacuation. A VIP version known as the VH-60N is used to transport important government officials (e.g., Congress, Executive departments) with the helicopter's call sign of \"Marine One\" when transporting the President of the United States.In air assault operations it can move a squad of 11 combat troops or reposition a 105 mm M102 howitzer with thirty rounds ammunition, and a four-man crew in a single lift.The Black Hawk is equipped with advanced avionics and electronics for increased survivability and capability, such as the Global Positioning System.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                return
                    "\r\nОписание:\r\n\r\nВертолет UH-60 Black Hawk (Sikorsky S-70) – многоцелевой вертолет, предназначался для замены машин Bell UH-1 и должен был перевозить 11 военнослужащих в ночном снаряжении.\r\n\r\nИстория:\r\n\r\nПоступил на вооружение Армии США, заменив вертолёт Bell UH-1.\r\nЛётные испытания опытной модификции UH-60 были завершены в 1974 г., в 1976 г. вертолёт выиграл конкурс на поставку в Армию США.";
            }
        }

        /// <summary>
        /// The full names differ between the two languages, while both short names are the same
        /// string.
        /// </summary>
        protected override string FullNameEng
        {
            get { return "UH-60 Black Hawk"; }
        }

        protected override string FullNameRus
        {
            get { return "UH-60 Черный ястреб"; }
        }

        protected override string ShortNameEng
        {
            get { return "UH-60"; }
        }

        protected override string ShortNameRus
        {
            get { return "UH-60"; }
        }

        #endregion
    }
}
