using Assets.Scripts.Utils.Price;

using UnityUtils.Secure;

using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
	/// <summary>
	/// AH64 data.
	/// </summary>
	public class Ah64Data : HelicopterModelTypeDataBase
	{
		/// <summary>
		/// This model's values sit above the AH 1W: bullet damage 9 against 7, hit points 250
		/// against 200, and 7 auto aiming rockets against 5. Only the speed of 260 is equal.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(85); 
		/// <summary>
		/// This is the base bullet damage. BulletHelper adds the three upgrade bonuses and then
		/// applies the selected gun. With no upgrade level and no matching gun, a bullet does 9.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(9); 
		/// <summary>
		/// This is a percent value: 20 means twenty percent, twice the AH 1W figure. The money
		/// bonus below matches it.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(20); 
		private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(7); 
		private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(260); 
		private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(250); 
		private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(50); 
		private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(260); 
		private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(20); 
		private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(30);


		#region Overrides

		/// <summary>
		/// Gets the auto aiming rocket damage.
		/// </summary>
		/// <value>The auto aiming rocket damage.</value>
		public override int AutoAimingRocketDamage
		{
			get
			{
				return this.autoAimingRocketDamage.Value;
			}
		}

		/// <summary>
		/// Gets the back rotor axis.
		/// </summary>
		/// <value>The back rotor axis.</value>
		public override UnityEngine.Vector3 BackRotorAxis
		{
			get
			{
				// This overrides the base axis with Vector3.forward, (0, 0, 1). It is the only
				// class here that overrides the back rotor axis.
				return UnityEngine.Vector3.forward;
			}
		}

		/// <summary>
		/// Gets the bullet damage.
		/// </summary>
		/// <value>The bullet damage.</value>
		public override int BulletDamage
		{
			get
			{
				return this.bulletDamage.Value;
			}
		}

		/// <summary>
		/// Gets the engine sound.
		/// </summary>
		/// <value>The engine sound.</value>
		public override AudioClip EngineSound
		{
			get
			{
				// The clip is read from CommonGameObject.Instance, so that instance must exist
				// when this is read.
				return CommonGameObject.Instance.EngineAh64;
			}
		}

		/// <summary>
		/// Gets the experience bonus in percentage.
		/// </summary>
		/// <value>The experience bonus in percentage.</value>
		public override int ExperienceBonusInPercentage
		{
			get
			{
				return this.experienceBonusInPercentage.Value;
			}
		}

		/// <summary>
		/// Gets the type of the helicopter model.
		/// </summary>
		/// <value>The type of the helicopter model.</value>
		public override HelicopterModelType HelicopterModelType {
			get 
			{
				// This must stay Ah64 so data fetched by model type reports the same model.
				return HelicopterModelType.Ah64;
			}
		}

		/// <summary>
		/// Gets the main rotor axis.
		/// </summary>
		/// <value>The main rotor axis.</value>
		public override UnityEngine.Vector3 MainRotorAxis
		{
			get
			{
				// The main rotor axis is Vector3.up, (0, 1, 0).
				return UnityEngine.Vector3.up;
			}
		}

		/// <summary>
		/// Gets the maximum auto aiming rocket count.
		/// </summary>
		/// <value>The maximum auto aiming rocket count.</value>
		public override int MaxAutoAimingRocketCount
		{
			get
			{
				return this.maxAutoAimingRocketCount.Value;
			}
		}

		/// <summary>
		/// Gets the maximum bullet count.
		/// </summary>
		/// <value>The maximum bullet count.</value>
		public override int MaxBulletCount
		{
			get
			{
				return this.maxBulletCount.Value;
			}
		}

		/// <summary>
		/// Gets the maximum hit points.
		/// </summary>
		/// <value>The maximum hit points.</value>
		public override int MaxHitPoints
		{
			get
			{
				return this.maxHitPoints.Value;
			}
		}

		/// <summary>
		/// Gets the maximum rocket count.
		/// </summary>
		/// <value>The maximum rocket count.</value>
		public override int MaxRocketCount
		{
			get
			{
				return this.maxRocketCount.Value;
			}
		}

		/// <summary>
		/// Gets the max speed.
		/// </summary>
		/// <value>The max speed.</value>
		public override int MaxSpeed
		{
			get
			{
				return this.maxSpeed.Value;
			}
		}

		/// <summary>
		/// Gets the money bonus in percentage.
		/// </summary>
		/// <value>The money bonus in percentage.</value>
		public override int MoneyBonusInPercentage
		{
			get
			{
				return this.moneyBonusInPercentage.Value;
			}
		}

		/// <summary>
		/// Gets the product.
		/// </summary>
		/// <value>The product.</value>
		public override Product Product
		{
			get
			{
				// Each data class returns its own product, so this must differ from the other
				// models.
				return Product.HelicopterAh64;
			}
		}

		/// <summary>
		/// Gets the rocket damage.
		/// </summary>
		/// <value>The rocket damage.</value>
		public override int RocketDamage
		{
			get
			{
				return this.rocketDamage.Value;
			}
		}

		/// <summary>
		/// Gets the description in eng.
		/// </summary>
		/// <value>The description in eng.</value>
		protected override string DescriptionEng
		{
			get
			{
				// The blank line inside the verbatim literal is the paragraph break. The leading
				// line break is also part of the text.
				return @"
The Boeing AH-64 Apache is a four-blade, twin-engine attack helicopter with a tailwheel-type landing gear arrangement, and a tandem cockpit for a crew of two. The Apache was developed as Model 77 by Hughes Helicopters for the United States Army's Advanced Attack Helicopter program to replace the AH-1 Cobra. First flown on 30 September 1975, the AH-64 features a nose-mounted sensor suite for target acquisition and night vision systems. The Apache is armed with a 30-millimeter (1.2 in) M230 Chain Gun carried between the main landing gear, under the aircraft's forward fuselage. It has four hardpoints mounted on stub-wing pylons, typically carrying a mixture of AGM-114 Hellfire and Hydra 70 rocket pods. The AH-64 also features double- and triple-redundant aircraft systems to improve survivability for the aircraft and crew in combat, as well as improved crash survivability for the pilots.

The U.S. Army is the primary operator of the AH-64, however it has also become the primary attack helicopter of several nations it has been exported to, including Greece, Japan, Israel, the Netherlands and Singapore; as well as being produced under license in the United Kingdom as the AgustaWestland Apache. U.S. AH-64s have served in conflicts in Panama, Persian Gulf War, Kosovo War, Afghanistan, and Iraq. Israel has made active use of the Apache in its military conflicts in Lebanon and Gaza Strip, while two coalition allies have deployed their AH-64s in Afghanistan and Iraq.";
			}
		}

		/// <summary>
		/// Gets the description in rus.
		/// </summary>
		/// <value>The description in rus.</value>
		protected override string DescriptionRus {
			get 
			{
				// The guillemet quotes are ordinary characters and need no escaping in a verbatim
				// string. Blank lines inside the literal separate the paragraphs.
				return @"
«Боевое крещение» AH-64 состоялось в ходе американского вторжения в Панаму в декабре 1989 года. Полученный боевой опыт был достаточно символическим: в операции приняли участие всего 11 машин. Состоялось несколько успешных пусков ракет AGM-114. Потерь не было, три вертолёта получили лёгкие повреждения.

Более серьёзным испытанием стала операция «Буря в пустыне» в 1991 году. Именно «Апачи» сделали первые выстрелы этой войны, атаковав в ночь на 17 января две иракские радиолокационные станции в районе Багдада, представлявшие угрозу для коалиционной авиации над иракской столицей. Оба радара были уничтожены. В дальнейшем AH-64 приняли участие в ряде пограничных столкновений с иракскими войсками в период воздушной фазы кампании. 24 февраля началось наземное наступление Многонациональных сил; за четыре дня наземной войны AH-64 проявили себя как эффективное противотанковое средство. Также они выполняли непосредственную поддержку войск, иногда взаимодействуя с штурмовиками A-10. Потери оказались очень невысоки для такой масштабной операции — всего три вертолёта (в том числе один потерян от огня противника), причём один из них был потерян в наземном пожаре до начала боевых действий.

В ходе военной операции НАТО против Югославии в 1999 году эскадрилья AH-64 была переброшена в Албанию и предназначалась для поддержки возможного сухопутного наступления в Косово. Однако в конце апреля — начале мая два «Апача» были потеряны во время тренировочных полётов над Албанией, экипаж одного из них погиб. В конечном счёте AH-64 не приняли участия в боевых операциях. По утверждениям некоторых неофициальных сербских источников, около десятка «Апачей» были выведены из строя 26 апреля в результате налёта сербской авиации на авиабазу Ринас, однако сам факт проведения этой операции не подтверждается ни командованием НАТО, ни официальными сербскими представителями.";
			}
		}

		/// <summary>
		/// Gets the full name eng.
		/// </summary>
		/// <value>The full name eng.</value>
		protected override string FullNameEng {
			get 
			{
				// The names include the D variant. The English and Russian full names are kept
				// paired.
				return "AH-64D Apache";
			}
		}

		/// <summary>
		/// Gets the full name rus.
		/// </summary>
		/// <value>The full name rus.</value>
		protected override string FullNameRus {
			get 
			{
				return "AH-64D Апач";
			}
		}

		/// <summary>
		/// Gets the short name eng.
		/// </summary>
		/// <value>The short name eng.</value>
		protected override string ShortNameEng {
			get 
			{
				// The short name is the same text in both languages.
				return "AH-64D";
			}
		}

		/// <summary>
		/// Gets the short name rus.
		/// </summary>
		/// <value>The short name rus.</value>
		protected override string ShortNameRus {
			get 
			{
				return "AH-64D";
			}
		}

		#endregion
	}
}
