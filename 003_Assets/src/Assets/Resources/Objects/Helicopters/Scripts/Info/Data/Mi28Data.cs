/*
 * Supplies the Mi-28's stats, engine clip, shop product and English and Russian text to
 * HelicopterModelTypeDataBase through overrides. Numeric stats come from readonly SecureInt32
 * fields, each read through Value by exactly one getter. This class also overrides the main and
 * back rotor axes with fixed Unity direction vectors, which sets it apart from the other data
 * classes here. All results are fixed after construction, and the protected text properties leave
 * language selection to the base class.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Holds no writable state; each member returns a readonly field's value, a constant, an enum
    /// member or a clip from the singleton.
    /// </summary>
    public class Mi28Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// The damage values are 85, 10 and 35, between the Mi-24's 70, 7 and 30 and the Ka-85's
        /// 120, 12 and 45.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 autoAimingRocketDamage = new UnityUtils.Secure.SecureInt32(85);
        private readonly UnityUtils.Secure.SecureInt32 bulletDamage = new UnityUtils.Secure.SecureInt32(10);
        private readonly UnityUtils.Secure.SecureInt32 experienceBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        /// <summary>
        /// The caps are 8 auto-aiming rockets, 260 bullets and 50 rockets. A full rocket load deals
        /// 50 × 35 = 1750.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxAutoAimingRocketCount = new UnityUtils.Secure.SecureInt32(8);
        private readonly UnityUtils.Secure.SecureInt32 maxBulletCount = new UnityUtils.Secure.SecureInt32(260);
        /// <summary>
        /// 240 hit points and a speed of 270. Both are higher than the Mi-24's 210 and 240 but
        /// below the Ka-85's 320 and 330.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 maxHitPoints = new UnityUtils.Secure.SecureInt32(240);
        private readonly UnityUtils.Secure.SecureInt32 maxRocketCount = new UnityUtils.Secure.SecureInt32(50);
        private readonly UnityUtils.Secure.SecureInt32 maxSpeed = new UnityUtils.Secure.SecureInt32(270);
        /// <summary>
        /// Both percentage bonuses are 0 for this model.
        /// </summary>
        private readonly UnityUtils.Secure.SecureInt32 moneyBonusInPercentage = new UnityUtils.Secure.SecureInt32(0);
        private readonly UnityUtils.Secure.SecureInt32 rocketDamage = new UnityUtils.Secure.SecureInt32(35);

        public override int AutoAimingRocketDamage
        {
            get { return this.autoAimingRocketDamage.Value; }
        }

        /// <summary>
        /// Returns Unity's unit X vector (1, 0, 0) for the back rotor. Classes that do not override
        /// this property keep the value defined in HelicopterModelTypeDataBase.
        /// </summary>
        public override Vector3 BackRotorAxis
        {
            get { return Vector3.right; }
        }

        public override int BulletDamage
        {
            get { return this.bulletDamage.Value; }
        }

        public override AudioClip EngineSound
        {
            // Reuses the EngineMi24 clip from the singleton, read on every access and shared with
            // Mi24Data.
            get { return CommonGameObject.Instance.EngineMi24; }
        }

        public override int ExperienceBonusInPercentage
        {
            get { return this.experienceBonusInPercentage.Value; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            // Pairs with Product.HelicopterMi28 below. Both must refer to this model, and the
            // class does not verify that they do.
            get { return HelicopterModelType.Mi28; }
        }

        public override Vector3 MainRotorAxis
        {
            // Returns Unity's unit Z vector (0, 0, 1) for the main rotor. Together with the
            // back-rotor override, this fixes the axes this model uses instead of any base-class
            // defaults.
            get { return Vector3.forward; }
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
            get { return Product.HelicopterMi28; }
        }

        public override int RocketDamage
        {
            get { return this.rocketDamage.Value; }
        }

        protected override string DescriptionEng
        {
            get
            {
                // Single \r\n breaks separate short caption lines from the paragraphs, and blank
                // lines separate paragraphs. Changing them alters the displayed layout only.
                return
                    "\r\nDesign work began on the Mi-28 began under Marat Tishchenko in 1980. In 1981, a design and a mock-up were accepted. The prototype (no. 012) was first flown on 10 November 1982.[3] The second prototype (no. 022) was completed in 1983. In 1984, the Mi-28 completed the first stage of state trials, but in October 1984 the Soviet Air Force chose the more advanced Kamov Ka-50 as the new anti-tank helicopter. The Mi-28 development was continued, but given lower priority. In December 1987 Mi-28 production in Rosvertol in Rostov on Don was approved.\r\nA Mil Mi-28N on display\r\n\r\nIn January 1988 the first Mi-28A prototype (no. 032) flew. It was fitted with more powerful engines and an \"X\" type tail rotor instead of the three-blade version. The Mi-28A debuted at the Paris Air Show in June 1989. In 1991 the second Mi-28A (no. 042) was completed. The Mi-28A program was cancelled in 1993 because it was deemed uncompetitive with the Ka-50, and in particular, it was not all-weather capable.\r\nMil Mi-28 nose sensors\r\n\r\nThen the Mi-28N, was unveiled in 1995, the N designation meaning \"night\". The prototype (no. 014) first flew on 14 November 1996. The most significant feature is a radar in a round cover above the main rotor, similar to that of the American AH-64D Longbow Apache. Mi-28N also has improved Tor vision and an aiming device under the nose, including a TV camera and FLIR. Due to funding problems, development was interrupted. A second prototype with an improved rotor design was unveiled in March 2004 at Rosvertol.\r\n\r\nChanges in the military situation after the Cold War made specialized anti-tank helicopters, like Ka-50, less useful. On the other hand, its all-weather, two-seat variant Ka-52 had worse performance due to increased weight. The advantages of the Mi-28N, like all-weather action ability, lower cost, and similarity to the Mi-24, have become important. In 2003, the head of Russian Air Forces stated that the Mi-28N will become the standard Russian attack helicopter.\r\nMil Mi-28 gun mounting\r\n\r\nThe first serial Mi-28N was delivered to the Army in 2006. By 2015 a total of 67 Mi-28Ns is planned to be purchased, when the Mi-24 is to be completely replaced.";
            }
        }

        protected override string DescriptionRus
        {
            get
            {
                // This is a separate Russian passage rather than a translation of the English one.
                return
                    "\r\nПостройку третьего летного экземпляра Ми-28, в конструкции которого были учтены все замечания заказчика и измененения, вносимые в опытно-экспериментальные образцы по мере их доводки, опытное производство МВЗ им. М.Л. Миля начало в 1985 г. Модернизированный вертолет получил в 1987 г. название Ми-28А. Он отличался от первых опытно-экспериментальных образцов модернизированными высотными двигателями ТВ3-117ВМА мощностью 2225 л.с. каждый, улучшенным приборным оборудованием, измененной конструкцией эжекторных выхлопных устройств и модифицированным главным редуктором. На концах крыльев появились контейнеры с кассетами инфракрасных и радиолокационных пассивных помех (на первых двух Ми-28 не устанавливались).\r\n\r\nИспытания модернизированного Ми-28А начались в январе 1988 г. Они прошли благополучно, и в следующем году вертолет впервые был продемонстрирован на авиасалоне Ле-Бурже в Париже и на выставке в Ред-Хилл под Лондоном, где пользовался огромным успехом у посетителей. В том же году первый опытно-экспериментальный вертолет Ми-28 впервые был официально представлен и у себя на родине во время авиационного праздника в Тушино. В январе 1991 г. к программе испытаний присоединился второй Ми-28А, собранный опытным производством МВЗ. В сентябре 1993 г. в ходе общевойсковых учений под Гороховцом вертолеты блестяще продемонстрировали свои летные качества и боевое превосходство над конкурентами. Целесообразность выбора двухместной компоновки стала очевидной для всех.\r\n\r\nВертолет Ми-28А получил высокую оценку как отечественных, так и зарубежных специалистов. Он полностью соответствовал своему назначению и превосходил по многим показателям все вертолеты аналогичного класса. Пилотажные и маневренные характеристики гарантировали высокую степень выживаемости в воздушном бою. За исключением своего \"младшего брата\" ≈ легкого учебно-спортивного Ми-34, боевой Ми-28 является единственным вертолетом в России, способным выполнять фигуры высшего пилотажа. 6 мая 1993 г. летчик-испытатель Г.Р.Карапетян впервые выполнил на Ми-28 \"петлю Нестерова\", а спустя несколько дней ≈ \"бочку\". Ростовское вертолетостроительное производственное объединение начало подготовку серийного производства \"летающего танка\", и в 1994 г. приступило к постройке первого серийного образца за счет собственных средств.";
            }
        }

        protected override string FullNameEng
        {
            // The English full name adds the Havoc nickname, while the Russian full name below is
            // identical to its short name.
            get { return "Мi-28 Havoc"; }
        }

        protected override string FullNameRus
        {
            get { return "Ми-28"; }
        }

        protected override string ShortNameEng
        {
            get { return "Мi-28"; }
        }

        protected override string ShortNameRus
        {
            // Matches the Russian full name, so both Russian labels show the same text.
            get { return "Ми-28"; }
        }
    }
}
