using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Price;

using UnityUtils.Secure;

using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
	/// <summary>
	/// As332 data.
	/// </summary>
	public class As332Data : HelicopterModelTypeDataBase
	{
		/// <summary>
		/// These are the lowest values among the models shown: bullet damage 6, hit points 160,
		/// speed 240 and rocket damage 25.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(65); 
		/// <summary>
		/// This is the base bullet damage before the upgrade bonuses and gun modifier that
		/// BulletHelper adds.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(6); 
		/// <summary>
		/// This is a percent value: 5 means five percent. The money bonus below uses the same
		/// scale.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(5); 
		private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(4); 
		private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(230); 
		private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(160); 
		private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(35); 
		private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(240); 
		private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(5); 
		private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(25);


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
				// The clip is read from CommonGameObject.Instance, so that instance must exist
				// when this is read.
				return CommonGameObject.Instance.EngineAs332;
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
				// This must stay As332 so data fetched by model type reports the same model.
				return HelicopterModelType.As332;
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
				return Product.HelicopterAs332;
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
				// The text is a single paragraph. The leading line break inside the literal is
				// part of the text.
				return @"
The Eurocopter AS332 Super Puma is a four-bladed, twin-engine, medium-size utility helicopter marketed for both civil and military use. Originally designed and built by Aérospatiale, it is an enlarged and re-engined version of the original Aérospatiale Puma. The Super Puma first flew on 13 September 1978.";
			}
		}

		/// <summary>
		/// Gets the description in rus.
		/// </summary>
		/// <value>The description in rus.</value>
		protected override string DescriptionRus {
			get 
			{
				// The doubled quotes produce quote marks around the model name. Each line break
				// inside the literal becomes a line of the description.
				return @"
AS 332 Super Puma — многоцелевой вертолёт.
Первый полёт состоялся 13 сентября 1978 г., серийное производство было начато в 1980 году.
AS.332 ""Super Puma"" выпускался в различных модификациях.";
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
				return "AS 332 Super Puma";
			}
		}

		/// <summary>
		/// Gets the full name rus.
		/// </summary>
		/// <value>The full name rus.</value>
		protected override string FullNameRus {
			get 
			{
				return "AS 332 Супер Пума";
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
				return "AS 332";
			}
		}

		/// <summary>
		/// Gets the short name rus.
		/// </summary>
		/// <value>The short name rus.</value>
		protected override string ShortNameRus {
			get 
			{
				return "AS 332";
			}
		}

		#endregion
	}
}
