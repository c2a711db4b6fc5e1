/*
 * Supplies one helicopter model's combat stats, bonuses, sound, identity and bilingual text as
 * overrides of HelicopterModelTypeDataBase. The integer stats are created once as readonly
 * SecureInt32 fields and unwrapped through Value on each property read. The model and product
 * identities are the constants HelicopterModelType.Csh2 and Product.HelicopterCsh2. EngineSound
 * reads the shared CommonGameObject.Instance each time it is called. The displayed names come only
 * from the name strings, not from the class or enum name, which differ from them.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    using Assets.Scripts.Utils.Price;

    using UnityEngine;

    using UnityUtils.Secure;

    public class Csh2Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Compared with Ch14Data, this model has more auto-aiming damage (65 vs 55), bullet damage
        /// (6 vs 5) and rocket damage (25 vs 22). It carries one fewer auto-aiming rocket slot than
        /// it would need to match higher models, but still has 4 against Ch14Data's 3.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(65);
        private readonly SecureInt32 bulletDamage = new SecureInt32(6);
        /// <summary>
        /// The experience and money bonuses are zero percent, the same as for Ch14Data.
        /// </summary>
        private readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(4);
        /// <summary>
        /// The bullet capacity of 200 and the speed of 230 match Ch14Data. The model instead gains
        /// hit points (170 vs 160) and gives up rockets (35 vs 40).
        /// </summary>
        private readonly SecureInt32 maxBulletCount = new SecureInt32(200);
        private readonly SecureInt32 maxHitPoints = new SecureInt32(170);
        private readonly SecureInt32 maxRocketCount = new SecureInt32(35);
        private readonly SecureInt32 maxSpeed = new SecureInt32(230);
        private readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(0);
        private readonly SecureInt32 rocketDamage = new SecureInt32(25);

        /// <summary>
        /// Each read goes through SecureInt32.Value and not a cached int. The getter cost is
        /// therefore whatever Value costs, and callers reading it in a loop pay that every time.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get
            {
                return this.autoAimingRocketDamage.Value;
            }
        }

        public override int BulletDamage
        {
            get
            {
                return this.bulletDamage.Value;
            }
        }

        /// <summary>
        /// This returns the same EngineMd500 clip as Ch14Data, so both models sound identical. If
        /// CommonGameObject.Instance is null, the getter throws.
        /// </summary>
        public override AudioClip EngineSound
        {
            get
            {
                return CommonGameObject.Instance.EngineMd500;
            }
        }

        public override int ExperienceBonusInPercentage
        {
            get
            {
                return this.experienceBonusInPercentage.Value;
            }
        }

        /// <summary>
        /// The enum value is hard-coded here. Pairing this class with a different model requires
        /// changing both this constant and Product.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get
            {
                return HelicopterModelType.Csh2;
            }
        }

        public override int MaxAutoAimingRocketCount
        {
            get
            {
                return this.maxAutoAimingRocketCount.Value;
            }
        }

        public override int MaxBulletCount
        {
            get
            {
                return this.maxBulletCount.Value;
            }
        }

        public override int MaxHitPoints
        {
            get
            {
                return this.maxHitPoints.Value;
            }
        }

        public override int MaxRocketCount
        {
            get
            {
                return this.maxRocketCount.Value;
            }
        }

        public override int MaxSpeed
        {
            get
            {
                return this.maxSpeed.Value;
            }
        }

        public override int MoneyBonusInPercentage
        {
            get
            {
                return this.moneyBonusInPercentage.Value;
            }
        }

        /// <summary>
        /// The product constant follows the class name, Csh2, while the display names below use a
        /// different designation.
        /// </summary>
        public override Product Product
        {
            get
            {
                return Product.HelicopterCsh2;
            }
        }

        public override int RocketDamage
        {
            get
            {
                return this.rocketDamage.Value;
            }
        }

        /// <summary>
        /// The verbatim literal keeps its line breaks and blank lines, so the four paragraphs come
        /// back as written, with a leading newline. A doubled quote produces a single quote
        /// character.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
Helicopter CSH-2 ""Royvalk"" is made of now-classic single-rotor helicopter gunships for the scheme with a four-bladed propeller, five-blade tail rotor, swept wings of small aspect ratio and tandem cockpit. Emphasis is placed on the massive filters on air intakes of engines, their protection against ingress of mineral sands, which abound in the soil in southern Africa. 

Surveillance-attack system (OPS) TDATS provides all-weather capability of a helicopter. It consists of thermal, low-level TV camera and laser rangefinder-designator. Data can be transferred to private digital links in real time to other helicopters, ""Royvalk"" or a military command centers. 

The helicopter is armed with an automatic 20-mm cannon GA-1 ""Retler"" installed on the ventral turret. It is interesting to note that the gun is GA-1 - it is nothing like a modified German gun in South Africa MG.151, - the standard weapon of German fighter planes from World War II. Representatives of the firm's ""Atlas"" claim that due to the low level of vibration of the helicopter shooting the bow of the gun has a very high accuracy with a single shot can hit a single soldier. However, it should be noted removal of a large gun barrel when firing the flash can blind the sensors OPS. 

Six underwing pylons can be used for the suspension of various weapons: containers with 1848 mm HVP, ATGM national development ""Mokopa"" with a laser or radar-guided, guided missiles ""air - air"" V3B ""kukri"" produced by South African or American, ""Sidewinder."" The control system has two arms of computing devices, each of which serves one of the weapons wing panels.";
            }
        }

        /// <summary>
        /// The Russian text mirrors the English paragraph structure, including the leading newline
        /// and the doubled-quote escapes.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
Вертолет CSH-2 ""Ройвалк"" выполнен по ставшей классической для боевых вертолетов одновинтовой схеме с четырехлопастным несущим винтом, пятилопастным рулевым винтом, стреловидным крылом малого удлинения и тандемной кабиной экипажа. Обращают на себя внимание массивные фильтры на воздухозаборниках двигателей, предохраняющие их от попадания минерального песка, которым изобилуют почвы на юге Африки.

Обзорно-прицельная система (ОПС) TDATS обеспечивает всепогодность применения вертолета. В ее состав входят тепловизор, низкоуровневая телевизионная камера и лазерный дальномер-целеуказатель. Данные могут передаваться по закрытой цифровой линий связи в реальном масштабе времени другим вертолетам ""Ройвалк"" либо на армейские командные пункты.

Вертолет вооружен автоматической 20-мм пушкой GA-1 ""Рэтлер"", установленной на подфюзеляжной турели. Интересно отметить, что пушка GA-1 - это не что иное, как модифицированная в ЮАР немецкая пушка MG.151, - стандартное оружие германских истребителей времен второй мировой войны. Представители фирмы ""Атлас"" заявляют, что благодаря низкому уровню вибраций носовой части вертолета стрельба из пушки имеет очень высокую точность: с одного выстрела можно поразить одиночного солдата. Однако необходимо отметить большой вынос ствола пушки -вспышки при стрельбе могут ослепить датчики ОПС.

Шесть подкрыльевых пилонов могут использоваться для подвески разнообразного вооружения: контейнеров с 1848-мм HVP, ПТУР национальной разработки ""Мокопа"" с лазерным или радиолокационным наведением, УР класса ""воздух - воздух"" V3B ""Кукри"" производства ЮАР или американских ""Сайдуиндеров"". В системе управления оружием имеются два вычислительных устройства, каждое из которых обслуживает оружие одной из консолей крыла.";
            }
        }

        /// <summary>
        /// The English and Russian full names carry the same Latin designation. Only the maker's
        /// name is transliterated.
        /// </summary>
        protected override string FullNameEng
        {
            get
            {
                return "Denel AH-2 Rooivalk";
            }
        }

        protected override string FullNameRus
        {
            get
            {
                return "Денел AH-2 Ройвалк";
            }
        }

        /// <summary>
        /// The short names are the full names without the final word. Each is a separate literal,
        /// so editing one does not update the other.
        /// </summary>
        protected override string ShortNameEng
        {
            get
            {
                return "Denel AH-2";
            }
        }

        protected override string ShortNameRus
        {
            get
            {
                return "Денел AH-2";
            }
        }
    }
}
