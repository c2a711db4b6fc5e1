using Assets.Scripts.Utils.Price;

using UnityUtils.Secure;

using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
	/// <summary>
	/// AH1W data.
	/// </summary>
	public class Ah1WData : HelicopterModelTypeDataBase
	{
		/// <summary>
		/// Balance values are kept in SecureInt32 and read back through Value in the overrides
		/// below. Changing a number here changes that stat for this model only. No rotor axis is
		/// overridden in this class, so the base class axes apply.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(75); 
		/// <summary>
		/// This is the base bullet damage before upgrades and the gun modifier. BulletHelper adds
		/// the three upgrade bonuses from the base class to it. The total also competes for
		/// MaxValueBase, so raising it can raise the cap for every model.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(7); 
		/// <summary>
		/// This is a percent value: 10 means ten percent. The money bonus below uses the same
		/// scale.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(10); 
		private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(5); 
		private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(230); 
		/// <summary>
		/// Compared with the other models, 200 hit points and 7 bullet damage put this one above
		/// the AS 332 and below the AH-64D.
		/// </summary>
		private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(200); 
		private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(45); 
		private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(260); 
		private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(10); 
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
				// before this property is read.
				return CommonGameObject.Instance.EngineAh1W;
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
				// This must stay Ah1W so that data looked up by model type reports the same model
				// it was fetched for.
				return HelicopterModelType.Ah1W;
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
				// This ties the model to its purchase product. Each data class returns its own
				// Product value.
				return Product.HelicopterAh1W;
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
				// In a verbatim string the leading line break is part of the text, and a doubled
				// quote yields one quote mark. Pieces joined by + are concatenated with nothing
				// added between them. Paragraph breaks therefore have to sit inside the literals,
				// as they do at the start of the later pieces.
				return @"
The Bell AH-1 SuperCobra is a twin-engine attack helicopter based on the US Army's AH-1 Cobra."
+ @"The AH-1 Cobra was developed in the mid-1960s as an interim gunship for the U.S. Army for use in Vietnam. The Cobra shared the proven transmission, rotor system, and the T53 turboshaft engine of the UH-1 ""Huey"". By June 1967, the first AH-1G HueyCobras had been delivered. Bell built 1,116 AH-1Gs for the U.S. Army between 1967 and 1973, and the Cobras chalked up over a million operational hours in Vietnam."
+ @"

The U.S. Marine Corps was very interested in the AH-1G Cobra, but preferred a twin-engined version for improved safety in over-water operations, and also wanted a more potent turret-mounted weapon. At first, the Department of Defense had balked at providing the Marines with a twin-engined version of the Cobra, in the belief that commonality with Army AH-1Gs outweighed the advantages of a different engine fit. However, the Marines won out and awarded Bell a contract for 49 twin-engined AH-1J SeaCobras in May 1968. As an interim measure, the U.S. Army passed on 38 AH-1Gs to the Marines in 1969. The AH-1J also received a more powerful gun turret. It featured a three barrel 20 mm XM197 cannon that was based on the six barrel M61 Vulcan cannon.";
			}
		}

		/// <summary>
		/// Gets the description in rus.
		/// </summary>
		/// <value>The description in rus.</value>
		protected override string DescriptionRus {
			get 
			{
				// The section headings and blank lines come from line breaks inside the verbatim
				// literals. Each later piece starts with its own line break so that paragraphs
				// stay separated.
				return @"
Описание:

Предназначен для эскортирования десантно-транспортных вертолетов, подавления сил противника в зоне высадки, противотанковых операций, огневой поддержки, поиска и целеуказания, огневой разведки, а также борьбы с вертолетами и малоскоростными самолетами."
+ @"
Вертолет одновинтовой схемы, с рулевым винтом, цельнометаллическим фюзеляжем типа полумонокок, со среднерасположенным крылом (на каждом по четыре узла подвески вооружения), двумя газотурбинными двигателями и лыжным шасси. Кабина экипажа, как и на предыдущих вертолетах серии АН-1, двухместная (стрелок сидит спереди, летчик - сзади). Сиденья, боковые панели и наиболее ответственные элементы конструкции бронированы. Электронное оборудование управления вооружением размещено в отсеке под носовой частью. Горизонтальное оперение находится на хвостовой балке впереди вертикального стреловидного оперения, на котором расположен двухлопастной рулевой винт. Возможна установка колес для рулежки по земле."
+ @"
Силовая установка состоит из двух газотурбинных двигателей мощностью по 1625 л. с., установленных сверху фюзеляжа в горизонтальном положении и имеющих боковые воздухозаборники. Сопла имеют эжекторные устройства, снижающие температуру отработанного воздуха, что уменьшает ИК заметность вертолета. Топливная система состоит из двух баков (общая емкость около 1150 л), расположенных в фюзеляже. Возможна подвеска двух дополнительных топливных баков различной емкости."
+ @"
Радиоэлектронное оборудование включает средства связи, навигационное оборудование (без РЛС) и системы опознавания."
+ @"
Вертолет оснащен электрической универсальной турельной системой с трехствольной пушкой М-197 (калибр 20 мм, скорострельность 675 выстр./мин). Управление турелью осуществляется первым или вторым летчиком посредством нашлемного прицела или прицельного устройства в комплекте ракетного вооружения."
+ @"
В противотанковом варианте вертолет может быть вооружен 8 ПТУР ""Тоу"" или ""Хеллфайр"", в варианте для ведения воздушного боя - УР АIМ-9Ь ""Сайдуиндер"" или ""Стингер"". Предусматривается также подвеска двух контейнеров с пушками калибра 20 мм, НУР FFAR калибра 70 мм или НУР ""Зуни"" калибра 127 мм. Комплект вооружения вертолета дополняется автоматами рассеивания дипольных отражателей АLЕ 39 и трассеров SU 44, а также дымовых шашек."
+ @"

История:

Разработан на базе вертолета АН-1Т ""СиКобра"" и является наиболее совершенной машиной из серии двухдвигательных вертолетов АН-1, в которую вошли также вертолеты АН-1J и вышеназванный АН-1Т. Первый полет совершил 16 ноября 1983 г. Первый серийный вертолет АН-1W поставлен в марте 1986 г. для корпуса морской пехоты США. Для продления срока службы возможна модернизация вертолета в следующие модификации:"
+ @"
АН-1W IWS - модификация вертолета с новой кабиной экипажа, усовершенствованной ЭВМ, цифровой картой и цветными многоцелевыми дисплеями для уменьшения загрузки летчика"
+ @"
АН-1ВW - модификация АН-1W с четырехлопастным несущим винтом, причем две лопасти могут складываться, и новой втулкой от вертолета Белл 412. Первый полет совершил 24 января 1989 г. Взлетная масса увеличена до 7620 кг, непревышаемая скорость - до 370 км/ч, максимальная скорость - до 315 км/ч, максимальная крейсерская скорость - до 297 км/ч."
+ @"
АН-1W ""Веном"" - развитие вертолета АН-1ВW в соответствии с требованиями к боевому вертолету для вооруженных сил Великобритании. Снабжен вооружением для эксплуатации в условиях плохой видимости, ночью и для автономной навигации.";
			}
		}

		/// <summary>
		/// Gets the full name eng.
		/// </summary>
		/// <value>The full name eng.</value>
		protected override string FullNameEng {
			get 
			{
				// The English and Russian full names name the same model. Keep them paired when
				// renaming.
				return "AH 1W Super Cobra";
			}
		}

		/// <summary>
		/// Gets the full name rus.
		/// </summary>
		/// <value>The full name rus.</value>
		protected override string FullNameRus {
			get 
			{
				return "AH 1W Супер Кобра";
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
				return "AH 1W";
			}
		}

		/// <summary>
		/// Gets the short name rus.
		/// </summary>
		/// <value>The short name rus.</value>
		protected override string ShortNameRus {
			get 
			{
				return "AH 1W";
			}
		}

		#endregion
	}
}
