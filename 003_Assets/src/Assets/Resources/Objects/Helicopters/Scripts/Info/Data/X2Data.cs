/*
 * Supplies the X2 model's fixed stats, identity values and two-language text by overriding the
 * members of HelicopterModelTypeDataBase. Stats are readonly SecureInt32 fields, each read through
 * its Value in a getter, with nothing computed. Every numeric stat here is higher than its
 * counterpart in Uh60Data, W3AData and Z10Data, and so are both bonus percentages. It is the only
 * data class here that overrides MainRotorAxis. It also overrides BackRotorAxis, so neither rotor
 * axis falls back to the base class. The members appear in a different order from the other data
 * classes; order has no effect on behaviour.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Every field is readonly and every property is getter-only, so an instance does not change
    /// after it is built.
    /// </summary>
    public class X2Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Auto-aiming rocket damage of 110 beats the 85 of Uh60Data and Z10Data and the 65 of
        /// W3AData. Bullet damage of 12 beats their 10, 10 and 5.
        /// </summary>
        readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(110);
        readonly SecureInt32 bulletDamage = new SecureInt32(12);
        /// <summary>
        /// Experience and money bonuses of 30 are the largest here; Uh60Data gives 25 and the other
        /// two classes give 0.
        /// </summary>
        readonly SecureInt32 experienceBonusInPercentage = new SecureInt32(30);
        readonly SecureInt32 maxAutoAimingRocketCount = new SecureInt32(10);
        /// <summary>
        /// The caps of 300 bullets, 60 rockets and 10 auto-aiming rockets are each the highest of
        /// the four classes, and so are the 290 hit points and the speed of 330.
        /// </summary>
        readonly SecureInt32 maxBulletCount = new SecureInt32(300);
        readonly SecureInt32 maxHitPoints = new SecureInt32(290);
        readonly SecureInt32 maxRocketCount = new SecureInt32(60);
        readonly SecureInt32 maxSpeed = new SecureInt32(330);
        readonly SecureInt32 moneyBonusInPercentage = new SecureInt32(30);
        readonly SecureInt32 rocketDamage = new SecureInt32(45);

        public override int AutoAimingRocketDamage
        {
            get { return this.autoAimingRocketDamage.Value; }
        }

        public override int BulletDamage
        {
            get { return this.bulletDamage.Value; }
        }

        /// <summary>
        /// Vector3.up is (0, 1, 0) for the back rotor, paired with the forward-pointing main rotor
        /// axis overridden further down.
        /// </summary>
        public override Vector3 BackRotorAxis
        {
            get { return Vector3.up;  }
        }

        public override AudioClip EngineSound
        {
            // The EngineKa58 clip comes from the shared CommonGameObject singleton rather than
            // being owned here, and a null Instance makes this getter throw.
            get { return CommonGameObject.Instance.EngineKa58; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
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

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.X2; }
        }

        public override Vector3 MainRotorAxis
        {
            // Vector3.forward is (0, 0, 1), so the main rotor axis points along local Z instead of
            // whatever the base class supplies. The other data classes leave this axis to the
            // base.
            get { return Vector3.forward; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        public override Product Product
        {
            get { return Product.HelicopterX2; }
        }

        #region String Constants

        protected override string DescriptionEng
        {
            get
            {
                // A single paragraph after the leading \r\n; the string starts on the same line as
                // return, which only affects layout.
                return "\r\nFrom most current models of helicopters X2 differs in realization of by-wire control system, the two rotors (four blades each), rotating in the opposite direction to each other. Screw design is much easier to manage the aircraft, allowing the tail rotor of X2 to overclock to very high velocities. All three screws at the Sikorsky X2 are driven by a turboshaft engine - LHTEC T800-LHT-801, 1300–1800 shp (1000–1340 kW). X2 flies at a speed of 250 knots (290 mph; 460 km/h) in level flight, an unofficial speed record for a helicopter.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                // Paragraphs are split by a single \r\n rather than \r\n\r\n as in the other
                // descriptions, so they show without a blank line between them.
                return
                    "\r\nВ 2009 году фирма Sikorsky Aircraft доставив в летно-испытательный центр в Уэст-Палм-Биче (шт. Флорида) экспериментальный скоростной вертолет Х2, приступила к выполнению основной программы летных испытаний. До этого вертолет выполнял полеты на заводе фирмы. Первый полет вертолет Х2, оснащенный соосным несущим винтом с жестким креплением лопастей и толкающим пятилопастным воздушным винтом, совершил еще в августе 2008 г. К моменту доставки в Уэст-Палм-Бич вертолет налетал 15 ч, выполняя полеты на режимах висения и горизонтальные полеты с небольшой скоростью. На заключительном этапе заводских испытаний включался толкающий воздушный винт. Однако максимальная скорость не превышала 100 км/ч. \r\nНадо отметить, что попытки создания скоростных вертолетов предпринимались и ранее, однако прирост летных характеристик при этом сводился на нет усложнением и удорожанием конструкции.\r\nДействительно, при всех своих колоссальных достоинствах современные вертолеты значительно уступают по скорости полета самолетам сравнимой мощности, размеров и грузоподъемности. В то время как самолеты давно преодолели звуковой барьер, скорость серийных вертолетов не превышает в лучшем случае 315-320 км/ч. Мировой рекорд скорости для вертолетов, по правилам ФАИ, был установлен 11 августа 1986 г. в полете над Гластонбери, гр. Сомерсет, Великобритания. На используемом для демонстрационных полетов вертолете марки Westland Linx они показали среднюю скорость 400,87 км/ч.\r\nКомпания Sikorsky предложила иное решение проблемы падения подъемной силы - концепцию опережающей лопасти, по-английски она обозначается сокращением АВС.\r\nВертолет с технологией ABC может спокойно продолжить разгон - даже после того как подъемная сила на отступающей стороне исчезнет, на наступающей она будет продолжать расти. Концепция уже доказала свою жизнеспособность на экспериментальном вертолете Sikorsky S-69. С помощью двух реактивных двигателей, создающих горизонтальную тягу, аппарат разогнался до 518 км/ч, опираясь на подъемную силу наступающих лопастей соосного винта.\r\nКогда законцовки лопастей вертолета приближаются к скорости звука, сопротивление вращению резко возрастает. Это может стать следующим скоростным пределом для вертолета. Скорость вращения несущих роторов Sikorsky X2 автоматически снижается, начиная со скорости 390 км/ч. На максимальной скорости, а это 474 км/ч, замедление составит 20%. Тот факт, что скорость горизонтального полета не определяется несущими винтами и подъемная сила используется максимально эффективно, позволяет роторам вращаться очень медленно, а вертолету - лететь очень быстро.\r\nСистема управления Sikorsky X2 - электродистанционная (Fly-by-Wire). Ни один из органов управления не имеет механической связи с исполнительными механизмами - пилот лишь отдает команды компьютеру, управляющему сервоприводами. Электронное управление позволило реализовать систему активного подавления вибраций, интеллектуальное управление шагом и скоростью вращения роторов, единую систему контроля технического состояния машины, простой переход на авторотацию в случае отказа двигателя. Все винты приводятся в движение одним турбовальным мотором LHTEC T800 мощностью свыше 1000 кВт. Общий шаг регулируется электроприводами, встроенными во втулки бесшарнирных несущих винтов. Кстати, сами винты сделаны из композитных материалов и отличаются улучшенным соотношением подъемной силы к сопротивлению за счет инновационной формы и профиля. Втулка соосного винта X2 будет заключена в аэродинамический обтекатель, который значительно снижает аэродинамическое сопротивление машины на скоростях свыше 400 км/ч.";
            }
        }

        protected override string FullNameEng
        {
            // The full names differ between the two languages, while both short names are the same
            // string.
            get { return "Sikorsky X2"; }
        }

        protected override string FullNameRus
        {
            get { return "Сикорский X2"; }
        }

        protected override string ShortNameEng
        {
            get { return "X2"; }
        }

        protected override string ShortNameRus
        {
            get { return "X2"; }
        }

        #endregion
    }
}
