using Assets.Scripts.Utils.Price;

using UnityUtils.Secure;

using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
	/// <summary>
	/// At99 data.
	/// </summary>
	public class At99Data : HelicopterModelTypeDataBase
	{
		/// <summary>
		/// These are the highest values among the models shown: bullet damage 12, hit points 320,
		/// speed 280, rocket damage 45 and 12 auto aiming rockets.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(120); 
		/// <summary>
		/// At base level this is the largest bullet damage here. Its upgrade bonuses come from the
		/// base class, so whether it sets MaxValueBase depends on those bonuses as well.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(12); 
		/// <summary>
		/// Both bonus percentages are 0 for this model.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(0); 
		private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(12); 
		private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(300); 
		private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(320); 
		private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(65); 
		private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(280); 
		private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(0); 
		private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(45);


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
				// This model reads the Ka58 engine clip from CommonGameObject.Instance, so that
				// instance must exist when this is read.
				return CommonGameObject.Instance.EngineKa58;
			}
		}

		/// <summary>
		/// Gets the type of the helicopter model.
		/// </summary>
		/// <value>The type of the helicopter model.</value>
		public override HelicopterModelType HelicopterModelType {
			get 
			{
				// This must stay At99 so data fetched by model type reports the same model.
				return HelicopterModelType.At99;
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
		/// Gets the main rotor axis.
		/// </summary>
		/// <value>The main rotor axis.</value>
		public override UnityEngine.Vector3 MainRotorAxis
		{
			get
			{
				// Only the main rotor axis is overridden, as Vector3.up, (0, 1, 0). The back rotor
				// axis is left to the base class.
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
				// This ties the model to its own purchase product.
				return Product.HelicopterAt99;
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
				// The curly quotes are literal characters and need no escaping. The leading line
				// break is part of the text.
				return @"
AT-99 “Scorpion” Gunship is a VTOLducted fan rotor helicopter. AT-99 has two forward-mounted stub pylons that are armed with four gimbal-mounted 50-caliber guns with 700 rounds per minute cyclic rate of fire. It carries two gun-type weapons, two dual 50 cal. machine guns and two triple 20 mm Gatling Guns. The Scorpion has two pairs of huge stub-wing pylons to carry its armament of 150 TK-411 WAFAR (Wrap-Around Fin Aerial Rocket) in ten 15-tube rocket launchers. The top speed of the Scorpion is 200 knots, an effective combat range of 800 kilometers at 100 mp/h cruise.";
			}
		}

		/// <summary>
		/// Gets the description in rus.
		/// </summary>
		/// <value>The description in rus.</value>
		protected override string DescriptionRus {
			get 
			{
				// The single quotes around the name need no escaping. Line breaks inside the
				// literal separate the lines and paragraphs.
				return @"
Официальное название AT-99 Gunship 
Общепринятое Scorpion 

AT-99 'Скорпион' Gunship является образчиком двухтурбинного транспортного средства вертикального взлета и посадки (VTOL). Он защищен легкой композитной броней в обшивке кабины и навесом из многослойного пуленепробиваемого материала, состоящего из оксинитрида алюминия и поликарбоната. Оружие находятся под контролем штатного бортового компьютера. Есть возможность ручного управления пилотом в условиях высокой ЭМП. Дисплей пилота прозрачный, кругового погружения. 
Огонь контролируется IFF (Identification Friend/Foe) «свой – чужой» системой блокировки, которая предотвращает дружественный огонь в сложных сражениях со многими участниками с обеих сторон. По существу, орудие отказывается вести огонь, если прогнозируемый конус траектории полета дружественного объекта будет накладываться на траекторию максимальной дальности полета снаряда. Все воздушные транспортные средства на Пандоре могут отслеживать друг друга в границах театра боевых действий в режиме реального времени, используя IFF маяки, данные о которых будут интегрированы в системы вооружения через IFF ответчик.";
			}
		}

		/// <summary>
		/// Gets the full name eng.
		/// </summary>
		/// <value>The full name eng.</value>
		protected override string FullNameEng {
			get 
			{
				// The English and Russian full names name the same model.
				return "AT-99 Scorpion";
			}
		}

		/// <summary>
		/// Gets the full name rus.
		/// </summary>
		/// <value>The full name rus.</value>
		protected override string FullNameRus {
			get 
			{
				return "AT-99 Скорпион";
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
				return "AT-99";
			}
		}

		/// <summary>
		/// Gets the short name rus.
		/// </summary>
		/// <value>The short name rus.</value>
		protected override string ShortNameRus {
			get 
			{
				return "AT-99";
			}
		}

		#endregion
	}
}
