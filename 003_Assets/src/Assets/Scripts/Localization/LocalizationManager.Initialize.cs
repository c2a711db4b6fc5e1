/*
 * Builds the game's table of translated UI text in one pass. Initialize empties the shared static
 * Dictionary and adds one LocalizedString per LocalizationKey. Each LocalizedString gets nine
 * texts in a fixed language order: English, Korean, Russian, French, German, Spanish, Chinese,
 * Japanese, Turkish, going by the language-name entries. A few texts are computed during the fill:
 * the max-rank message reads Profile.ProfileData.EffectiveVersionType, the control help reads
 * Version.IsMobileOs, and the credits append Options.FullVersion, so they reflect those values
 * when Initialize runs. Many texts are {0}/{1} format patterns whose marker order differs by
 * language, and the method ends by calling further Initialize methods in a set order.
 */
namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Being private, this method can only be started from inside LocalizationManager. It takes
        /// no arguments and returns nothing, so its whole effect is what it leaves in Dictionary.
        /// It runs top to bottom with no error handling. If any step throws, such as an Add that
        /// rejects a key or a failing read of Profile.ProfileData, Version or Options, the method
        /// stops part way. The table then keeps only the entries added before that point, because
        /// it was emptied first, and the chain of Initialize calls at the end never runs.
        /// </summary>
        private static void Initialize()
        {
            // Emptying the table first lets a second run start from nothing. Re-running after a
            // state change, such as a different EffectiveVersionType or Options.FullVersion, then
            // rebuilds the computed entries instead of meeting their old keys. Every insertion
            // below uses Add rather than an indexer, so each LocalizationKey may appear only once
            // per run. If Dictionary is the standard generic Dictionary, a repeated key throws
            // ArgumentException and stops the rest of the method.
            Dictionary.Clear();

            // About/Дополнительно
            Dictionary.Add(LocalizationKey.About,
                new LocalizedString("About", "게임정보", "Об игре", "A propos", "Uber", "Acerca del juego", "关于游戏", "ゲームについて", "Oyun hakkında"));

            // Each of the nine texts here is a verbatim string with a line break right after the
            // opening @", so the displayed description starts with an empty line. Every following
            // source line keeps its leading spaces or tabs as part of the text, so re-indenting
            // this block in an editor changes what players see. The line breaks are whatever the
            // source file uses, CRLF or LF, because a verbatim literal copies them unchanged. The
            // German and Turkish texts mix tabs and spaces in that indentation.
            Dictionary.Add(LocalizationKey.AboutGameDescription,
                new LocalizedString(
@"
    2018. 
    After a series of revolutions had shaken the Third World countries, virtually all the dictators lost their power. The only state in which totalitarian still flourishes is North Korea.

    In their attempt to change the course of things the notorious leaders have organized a secret organization named C.H.A.O.S, which is based in Pyongyang. The Coalition Council consists of the most influential ex-governors of the Middle East, Latin America, Africa and Eastern Europe. They possess an enormous budget (formed by the money stolen during a long period when they were ruling the countries), as well as a great influence on the arms and drugs trafficking. 

    Their main goal is to regain the power and obtain world domination by suppressing the bipolar system, e.g. the U.S. and Russia, thus plunging the world into chaos. To assist them in achieving this goal the coalition hired teams of myrmidons trained to sabotage large military objects in the USA and other influential countries and carry out terrorist attacks. Production and possession of nuclear weapons and domination over the largest financial flows still remain the primary objectives of the dictators' alliance. 

    The U.S. government, EU and Russia gathered the best professional soldiers to stage top secret globe-spinning operations and stand up to C.H.A.O.S terror. Each mercenary is lavishly awarded for every accomplished mission. All operations are carried out under cover to prevent the conflict from escalating to open confrontation. 

   One of these soldiers of fortune saving the world from C.H.A.O.S is you.

   Start your first mission now and let the fortune be on your side.

   Thank you for playing C.H.A.O.S! You're welcome to visit the official game forum for technical support, reviews and discussions: rotorwing.example",
@"
    2018. 
    몇 차례의 혁명이 제 3 세계를 흔들어 놓은 후, 사실상 모든 독재자들은 그들의 힘을 잃게 되었습니다. 여전히 전체주의가 번창하는 국가는 북한 뿐입니다.

    이러한 추세를 바꾸기 위한 시도로서 악명높은 지도자들이 조직한 비밀 단체 카오스는 평양에 본부를 두고 있습니다. 이 연합 의회는 중아시아, 라틴 아메리카, 아프리카 그리고 동유럽에서 가장 영향력있는 전 통치자들로 구성되어 있습니다. 그들은 무기와 마약 밀매에 대한 큰 영향력 뿐만 아니라 거대한 예산(그들이 오랜 시간동안 나라를 통치하면서 숨겨둔 돈)을 소유하고 있습니다.

    그들의 주된 목적은 권력을 다시 되찾고 미국이나 러시아 같은 양극 체제를 억압하면서 세계 지배를 하여 세계를 혼돈에 빠뜨리는 것입니다. 이 목표를 달성하기 위해 이 연합은 미국과 다른 영향력 있는 나라에서 큰 군사적 목적을 방해하고 테러 공격을 수행하도록 훈련된 충실한 부하들로 이루어진 팀을 고용하였습니다. 핵무기 제작과 보유, 그리고 재정흐름에 대한 지배력은 여전히 이 독재자 연합의 주요 목표로 남아 있습니다.

    미국 정부, EU, 그리고 러시아는 기밀의 글로벌 스피닝 작업을 벌이고, 카오스 테러에 맞설 최고의 전문 군인들을 소집했습니다. 각 용병들은 모든 미션을 완료할 때마다 후하게 보상을 받게 됩니다. 모든 작업들은 공개된 대립으로 증폭될 갈등을 막기 위해 비밀리에 이루어집니다.

   이 용병 중에 카오스로부터 세상을 구해낼 사람은 바로 당신입니다.

   지금 당신의 첫 미션을 시작하고 행운이 당신 편이길 바랍니다.

   카오스를 플레이 해주셔서 감사합니다! 기술적인 지원이나, 리뷰, 토론을 위해 공식적인 게임 포럼에 방문해 주세요 : rotorwing.example",
@"
   2018 год. 
   После серии революций, прокатившихся по странам третьего мира, практически все мировые диктаторы были отстранены от власти. Единственным государством, в котором по-прежнему процветала тоталитарная система, оставалась Северная Корея. 
    Поверженные диктаторы, не собираясь сдаваться, организовали секретную коалицию под названием ХАОС, которая базировалась в Пхеньяне. Совет коалиции состоял из влиятельных в прошлом диктаторов Ближнего Востока, Латинской Америки, Африки и Восточной Европы. Коалиция обладала колоссальным бюджетом (из денег, украденных за долгое время пребывания у власти в своих странах), а также большим влиянием в теневых поставках вооружения и наркотиков. 
    Целью коалиции являлось установление мирового господства и подавление стран биполярной системы, таких как США и Россия, тем самым погрузить мир в хаос и вызвать передел сфер влияния. Для осуществления данной цели на выделенные из бюджета коалиции деньги незаконными путями закупалось огромное количество военной техники. Для проведения диверсий на крупных техногенных объектах США и других стран, а также осуществления террористических актов, создавались отряды наемников. Тем не менее, главной задачей коалиции являлось овладение ядерным оружием и установление контроля над другими ядерными державами, достижение мирового господства над крупнейшими финансовыми потоками. 
    Для борьбы с группировкой ХАОС правительства США, России и ЕС привлекают лучших профессиональных военных-контрактников для выполнения секретных спецопераций. За каждую успешно выполненную операцию наемник получает денежное вознаграждение. Все операции проводятся секретно, чтобы борьба не переросла в открытое кровопролитное противостояние. Одним из таких наемников и является главный герой – пилот вертолета.
    Огради мир от ХАОСа, спаси и сохрани!
	
    Благодарим Вас за игру в C.H.A.O.S! Мы рады видеть Вас на официальном форуме для технической поддержки, отзывов и обсуждений: rotorwing.example",
@"
    2018. 
    Apres une série de revolutions qui a balayé les pays du tiers monde, pratiquement tous les dictateurs du monde ont perdu le pouvoir. Le seul Etat avec un systeme totalitaire reste la Coree du Nord.
Les dictateurs enragés, en souhaitant pas abandonner, ont monté une organisation secrete nommée CHAOS, basée a Pyongyang. Leur Conseil de la Coalition est composé des plus influents dictateurs du Moyen-Orient, de l'Amerique latine, d'Afrique et d'Europe de l'est. La Coalition a un budget colossal (financée par l'argent vole pendant qu'ils etaient au pouvoir dans leur pays). Elle est aussi beaucoup impliquée dans le trafic d'armes et de drogues. 
L'objectif est dominer le monde et de supprimer le système bipolaire partagé entre les Etats-Unis et la Russie ce qui plongera le monde dans le chaos et causera une redistribution des zones d'influence. Pour atteindre cet objectif, la Coalition a dedié un enorme budget pour embaucher des equipes de terroristes-kamikazes afin de  saborder les installations militaires aux USA et dans d'autres pays sensibles aux actes de terrorisme.
Néanmoins, la tache principale de la coalition est la maitrise des armes nucleaires et l'etablissement de la domination mondiale totale sur la majorite des flux financiers. 
Pour lutter contre le CHAOS, le gouvernement americain, l'Union Europeenne et la Russie ont envoyé les meilleurs soldats professionnels pour effectuer les operations secretes speciales. Les pilotes recoivent un prix pour chaque operation reussie. Toutes les operations doivent être strictement confidentielles pour empêcher l'éscalade ouverte du conflit. 
L'un de ces pilotes est vous.
Empêchez l'intrusion de CHAOS. Que Dieu vous benisse.

Merci de jouer a C.H.A.O.S ! Pour discuter, donner votre avis et obtenir un support technique vous pouvez visiter le forum officiel du jeu: rotorwing.example ",
@"
    2018. 
    	Nach einer Serie von Revolutionen die durch die Länder der dritten Welt gefegt sind, wurden quasi alle Diktatoren der Welt gestürzt. Der einzige Staat in dem ein totalitares System weiterhin regieren kann, ist Nordkorea.
	Der belagerte Diktator beabsichtigt nicht aufzugeben, hat eine geheime Organisation mit dem Namen CHAOS gegründet. Diese hat Ihren Sitz in Pjongjang. Der Rat von CHAOS besteht aus einflussreichen ehemaligen Diktatoren aus dem Nahen Osten, Lateinamerika, Afrika und Osteuropa. Die Organisation hat ein gigantisches Budget (veruntreute Gelder aus Ihrer Herrschaftszeit sowie aus Waffen- und Drogenhandel).
	Das Ziel ist die Weltherrschaft an sich zu reißen und das bipolare Machtsystem, welches aus den USA und Russlands besteht, zu unterdrücken. Dies wurde die Welt in ein Chaos versetzen und zu einer Neuaufteilung von Einflusssphären fuhren. Um dieses Ziel zu erreichen hat die Organisation Soldner angeheuert, damit diese militarische Ziele in den USA und Terrorakte in anderen Landern zu verüben.
	Das Hauptziel von CHAOS bleibt aber der Besitz von Nuklearwaffen, sowie die Kontrolle der größten weltweiten Geldflusse.
	Um CHAOS zu bekämpfen, haben die U.S. Regierung, die EU und Russland Ihre besten Soldaten für Spezialoperationen abgestellt. Die Piloten bekommen für jede erfolgreiche Mission Auszeichnungen. Alle Missionen in der Anfangsphase des Konfliktes mit CHAOS sind Top Secret um weitere Eskalation zu vermeiden.
	Einer dieser Piloten bist Du.
	Stoppen Sie CHAOS. Gott sei mit Ihnen!

Vielen Dank, dass Sie sich für das Spielen von C.H.A.O.S entschieden haben. Besuchen Sie unser offizielles Forum für technischen Support, Reviews und Diskussionen: www.rotorwing.example",
@"
    2018. 
Despues de una serie de revoluciones que se extendieron por los paises del Tercer Mundo, les quitaron el poder a casi todos los dictadores del mundo. El unico pais en el que el sistema totalitario sigue floreciendo es Corea del Norte.
    Los dictadores asediados, sin intencion de darse por vencidos, establecieron una organizacion secreta llamada CHAOS y basada en Pyongyang. El Consejo de Coalicion  esta formado por los mas influyentes dictadores del pasado de Oriente Medio, America Latina, Africa y Europa del Este. La coalicion cuenta con un presupuesto colosal (del dinero robado durante un largo periodo en el poder en sus paises), y tiene gran influencia en el mercado sumergido de armas y drogas.
    El objetivo era obtener el dominio mundial y suprimir el sistema bipolar, tal como los EE.UU. y Rusia y asi sumir al mundo en el caos y realizar un nuevo reparto de las esferas de influencia. Para alcanzar este objetivo la coalicion contrato a equipos de esbirros para sabotear los grandes objetivos militares en EE.UU. y otros paises que realizan actos terroristas.
    Sin embargo, la tarea principal de la coalicion es el dominio de las armas nucleares y el establecimiento de la dominacion total del mundo en los mayores flujos financieros.
    Para luchar contra CHAOS la fraccion del gobierno de EE.UU., UE y Rusia organizaron a los mejores soldados profesionales para llevar a cabo operaciones especiales secretas. Pilotos fueron galardonados por cada operacion exitosa. Todas las operaciones deben ser estrictamente confidenciales para evitar una escalada del conflicto. Uno de estes pilotos eres tu.
    Evita la intrusion de CHAOS. Y que Dios te bendiga.

     Gracias por jugar a C.H.A.O.S! Te invitamos a visitar el foro oficial del soporte tecnico para criticas y debates: rotorwing.example",
@"
    2018 年
    第三世界发起了一系列革命狂潮,几乎每一位独裁者都去了专政的权力。唯独朝鲜仍然处在繁荣的集权制度下.
    失败的独裁者们并不愿意就此善罢甘休,他们以平壤为根据地建成了称为C.H.A.O.S的秘密组织。组织由中东，拉丁美洲,非洲与东欧独裁者具有影响力的势力组成。组织具有雄厚的资金支持（独裁者执政时掠夺贪污所得）,并拥有当地武器和毒品黑市绝对控制权.
    组织的目的是建立世界霸权,打垮美俄的势力，让各个国家陷入一片混乱之中，从而重新瓜分世界。为了达成这一目的,组织用预算的钱非法购买了巨额军事资产，雇佣军队在其他国家大肆进行破坏行为。最主要的目的是掌握核武器的控制权，监督全球资金流动去向.
   为了打击C.H.A.O.S组织，美、俄、欧政府召集雇佣兵到绝密基地执行作战任务，镇压C.H.A.O.S恐怖主义.每完成一个士兵都会获得丰厚的军饷.每一个任务都将秘密执行,防止事态演变成正面冲突.直升机飞行员就是兵种之一.
    你的使命就是拯救这个混乱的世界!
	现在就开始你的第一个任务吧！
　感谢您参加C.H.A.O.S游戏！欢迎访问官方游戏论坛进行讨论和技术咨询：rotorwing.example 。",
@"
     2018年
第三世界における一連の革命により,世界各国の独裁者達は権力の座からほぼ一掃された.唯一独裁体制が依然として力を振るっていた国家は北朝鮮であった.
地位を追われた独裁者達は復権の望みを捨てず,「カオス」と名づけた秘密同盟を北朝鮮の首都ピョンヤンに組織した.同盟の幹部には,中近東,ラテンアメリカ,アフリカ,東欧でかつて権勢を誇っていた独裁者たちが名を連ねていた.同盟には,彼らが権力の座にあった長い年月の間に盗み蓄えた莫大な資金があり,武器や麻薬の闇取引にも大きな影響力をもっていた.
同盟の目的は,世界征服を達成し,アメリカ合衆国とロシアなど二極化システムの中心国を倒し,それによって世界を混乱に陥れて勢力分布を一新しようというものだった.この目的を実現する為,同盟が拠出した資金を用いて非合法なルートで膨大な量の武器が調達された.アメリカ合衆国やその他各国の主要な技術関連施設に対する破壊活動とテロ行為実施に向けて,傭兵部隊が組織された.しかしながら同盟にとっての主要な目標は,核兵器を保有して他の核保有国を支配すること,そして世界の主な資金の流れを押さえることであった.
    カオスとの戦いに,アメリカ合衆国,ロシア,ＥＵ諸国政府は最強の職業軍人を集め，秘密の特殊作戦を展開しようとしていた.作戦が成功裏に遂行される度,傭兵は報奨金を与えられる.流血を伴う対立が表面化することを避けるため，すべての作戦は秘密裡に行なわれる.そうした傭兵の一人がこのゲームの主人公,ヘリコプターのパイロットなのである.
	世界をカオスから守り，救うのだ！
	カオスを選んでいただき，ありがとうございます．テクニカルサポートやご意見,議論など,公式フォーラムrotorwing.exampleでお待ちしています．",
@"
		Yıl 2018. 					   
	Üçüncü Dünya ülkelerinde olan devrimler sonrasında dünyadaki diktatörler birer birer devrilmişlerdir. Tek totaliter sistemli kalan devlet Kuzey Kore'ydi.

	Diktatörlüğünden vazgeçme istemeyen devrik diktatörler, Pyongyang'da 'CHAOS' adında gizli bir koalisyon kurmuşlardır. Koalisyon kurulu, Yakın Doğu’nun, Latin Amerika’nın, Afrika ve Doğu Avrupa’nın en nüfuzlü diktatörlerinden oluşturuyordu. Koalisyonun haddinden fazla bütçesi vardı. Bu bütçenin büyük bir kısmını silah ve uyuşturucu satışından elde ettiler, geri kalan kısmını ise eskiden ülkelerinde iktidarda bulundukları zaman çaldıkları paralar oluşturuyordu.
	
	Koalisyonun amacı; dünyanın hakimiyetini ele geçirip Rusya ve ABD gibi iki kutuplu ülkelerin sistemlerini bastırmak, dünyayı kaosa sürükleyip, nüfus alanlarını değiştirmekti. Bu planı gerçekleştirmek için koalisyon üyeleri yasadışı yollardan çok sayıda askeri teçhizat almıştır. ABD ve diğer ülkelerin büyük radar istasyonlarına baskınlar yapmak için paralı asker grupları kuruluyordu. Bununla beraber koalisyonun en önemli amacı nükleer silahları ele geçirip, nükleer güce sahip diğer ülkeleri ve onların mali akımlarını kontrol etmekti.
	
	CHAOS teşkilatıyla başa çıkabilmek için, ABD’nin, Rusya’nın ve AB’nin gizli servisleri operasyonlara hazırlanıyorlar ve en iyi profesyonel askerleri bu operasyonlarda kullanmak için hazır tutuyorlardı. Tabii ki bu yüksek düzeydeki profesyonel askerlerin maliyeti de yüksek oluyor. Çok fazla kan dökülmemesi için bu operasyonlar çok gizli bir şekilde gerçekleştiriliyor. Kahramanlardan bir tanesi helikopter pilotudur.
	
	Dünyayı CHAOS’tan koru!C.H.A.O.S oyununu tercih ettiğiniz için teşekkür ediyoruz! Teknik servis ve yorumlarınız için resmi forumumuzda sizleri görmekten memnun oluruz.rotorwing.example"));

            // And get/и получи
            Dictionary.Add(LocalizationKey.AndGet, new LocalizedString("and get", "얻을", "и получи", "obtenir", "und bekomm", "conseguir", "赢得", "ゲット", "almak"));

            // Accelerometer Horisontal/Горизонтальная чувствительность
            Dictionary.Add(LocalizationKey.AccelerometerHorizontalSensitivity,
                new LocalizedString("Horizontal sensitivity", "수평 민감도", "Гор. чувств.", "Sensibilité horizontale", "Horizontale Sensivität", "Sensibilidad horizontal", "地平灵敏度", "水平灵敏度", "Yatay Hassaslığı"));

            // Accelerometer Vertical/Вертикальная чувствительность
            Dictionary.Add(LocalizationKey.AccelerometerVerticalSensitivity,
                new LocalizedString("Vertical sensitivity", "수직 민감도", "Верт. чувств.", "Sensibilité Verticale", "Vertikale Sensivität", "Sensibilidad vertical", "垂直灵敏度", "垂直灵敏度", "Düşey Hassaslığı"));

            // Mouse sensitivit/Mouse Sensitivity
            Dictionary.Add(LocalizationKey.MouseSensitivity,
                new LocalizedString("Mouse sensitivity", "마우스 민감도", "Чувствительность мышки", "Sensibilité de la souris", "Maus-Empfindlichkeit", "Sensibilidad del ratón", "鼠标灵敏度", "マウス感度", "Farenin Hassaslığı"));

            // Skin/Скин
            Dictionary.Add(LocalizationKey.Skin,
                new LocalizedString("Skin", "스킨", "Скин", "Peau", "Skin", "Piel", "皮肤", "スキン", "Görünümü"));

            // Back/Назад
            Dictionary.Add(LocalizationKey.Back, new LocalizedString("Back", "뒤로", "Назад", "Retour", "Zurück", "Atras", "往后", " 戻る ", "Geri"));

            // Bullet damage/Урон от пули
            Dictionary.Add(LocalizationKey.BulletDamage,
                new LocalizedString("Bullet damage", "총알 데미지", "Урон пули", "Dommage par balle", "Geschossschaden", "Dano de bala", "弹药损失", "銃弾被害", "Mermi Zaiyatı"));

            // Buy/Купить
            Dictionary.Add(LocalizationKey.Buy, new LocalizedString("Buy", "구매", "Купить", "Achèter", "Kaufen", "Comprar", "购买", "購入", "Satın Al"));

            // Missions/Миссии
            Dictionary.Add(LocalizationKey.Missions,
                new LocalizedString("Missions", "미션", "Миссии", "Missions", "Missionen", "Misiones", "任务", "ミッション", "Görev"));

            // Chat
            Dictionary.Add(LocalizationKey.Chat, new LocalizedString("Chat", "채팅", "Чат", "Chat", "Chat", "Chat", "交谈", "チャット", "Sohbet"));

            // Player complaint processing error message
            Dictionary.Add(LocalizationKey.ChatComplaintError, new LocalizedString(
                "Your complaint is not processed, please try again",
                "귀하의 불만 사항이 처리되지 않습니다, \u200B\u200B다시 시도하십시오",
                "Жалоба не обработана ,попробуйте еще раз",
                "Votre plainte n'est pas traitée, veuillez réessayer",
                "Ihre Beschwerde ist nicht bearbeitet, bitte versuchen Sie es nochmals",
                "La denuncia no ha sido procesada, inténtalo de nuevo, por favor",
                "您的投诉未被处理，请再试一次。",
                "あなたの苦情は処理されません、もう一度お試しください。",
                "Şikayetiniz alınmamıştır, bir daha deneyiniz."
                ));

            // You are banned because of messages in chat
            Dictionary.Add(LocalizationKey.ChatBannedMessage, new LocalizedString(
                "A complaint received regarding the content of one or more of your messages/posts. Your chat is blocked. To unlock please contact the support.",
                "불평은 메시지 / 게시물 하나 이상 내용에 관한 받았다. 귀하의 채팅이 차단됩니다. 잠금을 해제하려면 지원 센터에 문의하십시오.",
                "Относительно содержания одного или нескольких ваших сообщений получена жалоба. Ваш чат заблокирован. Для разблокировки обратитесь в техподдержку.",
                "Une plainte reçue concernant le contenu d'un ou plusieurs de vos messages / messages. Votre chat est bloqué. Pour déverrouiller, veuillez contacter le support.",
                "In Bezug auf den Inhalt eines oder mehrere Ihrer Beiträge erhielt eine Beschwerde. Ihre Chat ist blockiert. Zu entsperren, kontaktieren Sie bitte den Support.",
                "El contenido de uno o más mensajes tuyos ha sido denunciado. Tu chat está desactivado. Para reactivarlo ponte en contacto con el soporte técnico.",
                "我们收到了关于你的投诉内容。你的交谈功能会被禁止。请联系技术支持解禁。",
                "訴状は、あなたのメッセージ/記事のうちの1つまたは複数のコンテンツに関して受け取った。あなたのチャットはブロックされます。ロックを解除するには、サポートにお問い合わせください。",
                "Bir ya da birkaç mesajınız için şikayet alınmıştır. Sohbetiniz kilitlenmiştir. Sohbetinizi açtırmak için teknik servise başvurunuz."));

            // Our team noticed the use of cheats, you were banned
            Dictionary.Add(LocalizationKey.ProfileBannedMessage, new LocalizedString(
                "Your profile has been blocked by C.H.A.O.S administration. Click SUPPORT to contact tech support.",
                "프로필은 게임 관리에 의해 차단되었습니다. 기술 지원을 문의하기 위해 /\"SUPPORT/\"을 클릭하여.",
                "Ваш профиль был заблокирован администрацией игры. Нажмите кнопку SUPPORT, чтобы связаться с тех поддержкой. ",
                "Votre profil a été bloqué par l'administration de jeux. Cliquez sur /\"SUPPORT/\" de contacter le support technique ",
                "Ihr Profil wurde von C.H.A.O.S Administration gesperrt. Klicken Sie auf SUPPORT, um den technischen Support zu kontaktieren. ",
                "Tu perfil ha sido bloqueado por la administración del juego. Haz clic en el botón SUPPORT para ponerte en contacto con el soporte técnico. ",
                "我们检测到您使用破解软件，所以您的设定档已作封号处理，如有异议请点击“SUPPORT”联系我们。",
                "自分のプロフィール、ゲーム投与によってブロックされています。技術サポートに連絡して「SUPPORT」をクリック",
                "Profiliniz oyun yönetimi tarafından bloke edilmiştir. Teknik destek iletişim /\"SUPPORT/\" tıklayın"));

            // Device Banned
            Dictionary.Add(LocalizationKey.DeviceBannedMessage, new LocalizedString(
                "You have violated or acted inconsistently with Terms of Use,  that result in ban of your CHAOS account.",
                "You have violated or acted inconsistently with Terms of Use,  that result in ban of your CHAOS account.",
                "Вы нарушили правила использования данного продукта! В соответствии с пользовательским соглашением вы несете административную ответственность. Ваши данные отправлены в соответствующие органы.",
                "You have violated or acted inconsistently with Terms of Use,  that result in ban of your CHAOS account.",
                "You have violated or acted inconsistently with Terms of Use,  that result in ban of your CHAOS account.",
                "You have violated or acted inconsistently with Terms of Use,  that result in ban of your CHAOS account.",
                "您破坏了我们的游戏规则，根据用户协议，你承担相应的责任。你的数据已被发送到相应的主管部门。",
                "You have violated or acted inconsistently with Terms of Use,  that result in ban of your CHAOS account.",
                "You have violated or acted inconsistently with Terms of Use,  that result in ban of your CHAOS account."));

            // Player complaint processed successfully
            Dictionary.Add(LocalizationKey.ChatComplaintSuccess, new LocalizedString(
                "Your complaint has been processed successfully",
                "불만 사항이 성공적으로 처리되었습니다",
                "Ваша жалоба обработана успешно",
                "Votre plainte a été traitée avec succès",
                "Ihre Beschwerde wurde erfolgreich bearbeitet",
                "Tu denuncia ha sido procesada con éxito",
                "您的投诉，已被受理",
                "あなたの苦情は正常に処理された。",
                "Şikayetiniz alınmıştır"));

            // Confirmation before submitting a player complaint
            Dictionary.Add(LocalizationKey.ChatComplaintConfirmation, new LocalizedString(
                "Do you want to submit a complaint on this  message?",
                "이 메시지에 대한 불만을 제출 하시겠습니까?",
                "Вы хотите отправить жалобу на это сообщение?",
                "Vous voulez vous soumettre une plainte à ce message?",
                "Möchten Sie eine Beschwerde auf diese Nachricht verfassen?",
                "Quieres denunciar este mensaje?",
                "你对这个信息提出投诉吗？",
                "このメッセージに苦情を提出してもよろしいですか？",
                "Bu mesajı şikayet etmek ister misiniz?"));

            // Days
            Dictionary.Add(LocalizationKey.Days,
                new LocalizedString("d", "일", "д", "j", "t", "d", "天", "日", "g"));

            // The long form pairs with Days above. Days holds a one-letter unit abbreviation (d in
            // English, j in French, t in German, g in Turkish), while this key holds the full
            // word. Korean and Japanese use the same character for both keys, so in those
            // languages the short and long forms look identical. The Chinese long form carries a
            // trailing full stop that the short form lacks.
            Dictionary.Add(LocalizationKey.DaysLong,
                new LocalizedString("Days", "일", "Дней", "Jours", "Tage", "Dias", "天.", "日", "Günler"));

            // The key name and the stored text do not match: looked up as Control, this entry
            // yields the word for Active in each language. The Strength key further down follows
            // the same pattern and yields Passive. Callers must go by the key, and a search of
            // this method for the text Control will not find this entry. Renaming the meaning
            // means renaming the LocalizationKey member, not only this text.
            Dictionary.Add(LocalizationKey.Control,
                new LocalizedString("Active", "활동적인", "Активные", "Actif", "Aktiv", "Activo", "積極", "アクティブ", "Aktif"));

            // Create/Создать
            Dictionary.Add(LocalizationKey.Create,
                new LocalizedString("Create", "생성", "Создать", "Créer", "Schaffen", "Crear", "建立", "つくる", "Kur"));

            // Defaults: по умолчанию
            Dictionary.Add(LocalizationKey.Defaults,
                new LocalizedString("Defaults", "디폴트", "По умолчанию", "Par défaut", "Standard", "Por defecto", "默认", "初期設定", "fab.ayar."));

            // Delete/Удалить
            Dictionary.Add(LocalizationKey.Delete,
                new LocalizedString("Delete", "삭제", "Удалить", "Supprimer", "Löschen", "Eliminar", "删除", "削除", "Sil"));

            // Desert/Пустыня
            Dictionary.Add(LocalizationKey.Desert,
                new LocalizedString("DESERT", "사막", "Пустыня", "DÉSERT", "WÜSTE", "DESIERTO", "沙漠", "砂漠", "Çöl"));

            // Disconnect/Отключиться
            Dictionary.Add(LocalizationKey.Disconnect, new LocalizedString("Disconnect", "연결 끊기", "Отключиться", "Déconnecter", "Ausschalten", " Desconectar", "断开", "接続を切る", "Çık"));

            // English
            Dictionary.Add(LocalizationKey.English,
                new LocalizedString("English", "영어", "Английский", "Anglais", "Englisch", " Ingles", "英文", "英語", "İngilizce"));

            // Enter pilot's name: Введите имя пилота
            Dictionary.Add(LocalizationKey.EnterYourName, new LocalizedString("Enter pilot's name", "영문 조종사 이름을 입력하세요?", "Введите имя пилота", "Entrez le nom du pilote", "Pilotenname eingeben", "Pon el nombre del piloto", "输入飞行员的名字", "パイロット名入力", "Pilotun adını yazınız"));

            // This touch-phrased prompt ("tap to type") is a different key from
            // KeyboardHintMessage near the end of the method, whose texts read "Enter your
            // message". The two are not aliases, so changing one wording leaves the other as it
            // was. There is no placeholder, so the text is shown exactly as stored.
            Dictionary.Add(LocalizationKey.EnterYourMessage,
                new LocalizedString("Tap to type a message", "메시지를 입력하려면 탭하세요", "Нажмите для ввода сообщения", "Taper pour entrer le message", "Antippen um Nachricht einzugeben", "Pulsa para escribir un mensaje", "点击输入信息", "タップしてメッセージ入力", "Mesaj yazmak için buraya basınız"));

            // Бонус/Earn gold
            Dictionary.Add(LocalizationKey.EarnGold,
                new LocalizedString("Earn Gold", "금을 적립", "Бонус", "Gagnez de l'or", "Geld verdienen", "Ganar oro", "赚金", "ゴールドを稼ぐ", "Gold kazanın"));

            // Ранний доступ/Early Access
            Dictionary.Add(LocalizationKey.EarlyAccess, new LocalizedString("Early access", "Early access", "Early access", "Early access", "Early access", "Early access", "Early access", "Early access", "Early access"));

            // Eu
            Dictionary.Add(LocalizationKey.Eu,
                new LocalizedString("EU", "유럽연합", "ЕС", "Eu", "EU", "Eu", "欧洲", "EU諸国", "AB"));

            // Exit to menu/Выход в меню: Exit To Menu
            Dictionary.Add(LocalizationKey.ExitToMenu, new LocalizedString("Exit To Menu", "메뉴로 나가기", "Выход в меню", "Sortie vers le menu", "Zum Hauptemenu", " Salir al menu", "返回到主选单", "メニューへ戻る", "Menü’ye dönün"));

            // Fire Power/Огневая мощь: Огневая мощь
            Dictionary.Add(LocalizationKey.FirePower,
                new LocalizedString("Fire Power", "화력", "Огневая мощь", "Puissance de feu", "Feuerkraft", "Cap. de disparo", "火力", "火力", "Ateş gücü"));

            // Fittings/Оснастка
            Dictionary.Add(LocalizationKey.Fittings,
                new LocalizedString("Accessories", "액세서리", "Оснастка", "Accessoires", "Ausrüstung", "Accesorios", "装备", "装備", "Ekipman"));

            // Frags/Фраги
            Dictionary.Add(LocalizationKey.Frags,
                new LocalizedString("Frags", "수류탄", "Фраги", "Frags", "Kills", "Frags", "击落", "殺傷", "Fraglar"));

            // Ангар
            Dictionary.Add(LocalizationKey.Hangar,
                new LocalizedString("Hangar", "격납고", "Ангар", "Hangar", "Hangar", "Hangar", "飞机库", "ハンガー", "Hangar"));

            // Helicopter/Вертолет
            Dictionary.Add(LocalizationKey.Helicopter, new LocalizedString("Helicopter", "헬리콥터", "Вертолет", "Hélicoptère", "Hubschrauber", "Helicoptero", "直升机", "ヘリコプター", "Helikopter"));

            // Helicopters/Вертолеты
            Dictionary.Add(LocalizationKey.Helicopters, new LocalizedString("Helicopters", "헬리콥터", "Вертолеты", "Hélicoptères", "Hubschrauber", "Helicopteros", "直升机", "ヘリコプター", "Helikopterler"));

            // Скрыть переполненные серверы/Hide Servers With Max Connections: Hide Full Servers
            Dictionary.Add(LocalizationKey.HideServersWithMaxConnections, new LocalizedString("Hide full servers", "전체 서버를 숨기기", "Скрыть заполненные сервера", "Cacher les serveurs complets", "Verstecken gefüllte Server", "Ocultar servidores completos", "隐藏已满员的房间", "フルサーバを隠す", "Dolu serverleri sakla"));

            // Hot promotion/Горячая акция
            Dictionary.Add(LocalizationKey.HotPromotion,
                new LocalizedString("Hot promotion", "뜨거운 승진", "Горячая акция", "Promotion", "Heiße Aktie", "Promoción", "激烈交战", "熱い昇進", "Sıcak promosyon"));

            // I got a new reward/落地新奖品
            Dictionary.Add(LocalizationKey.IGotNewReward, new LocalizedString("I got a new reward", "I got a new reward", "Я получил новую награду", "J'ai une nouvelle récompense", "Ich erhielt eine neue Auszeichnung", "He recibido un nuevo premio", "我获得了一个新的奖励", "I got a new reward", "I got a new reward"));

            // Info/Инфо
            Dictionary.Add(LocalizationKey.Info, new LocalizedString("Info", "정보", "Инфо", "Info", "Info", "Info", "信息", "情報", "Bilgi"));

            // InFire/В огне
            Dictionary.Add(LocalizationKey.InFire, new LocalizedString("InFire", "불 속에서", "В огне", "en cas d'incendie", "im Feuer", "En fuego", "在火焰", "火の中に", "Tehlikede"));

            // In helicopter/В вертолете
            Dictionary.Add(LocalizationKey.InHelicopter,
                new LocalizedString("In helicopter", "헬리콥터", "В вертолете", "en hélicoptère", "im Hubschrauber", "En helicóptero", "直升机中", "ヘリコプターで", "Helikopterin içinde"));

            // Language
            Dictionary.Add(LocalizationKey.Language,
                new LocalizedString("Language", "언어", "Язык", "Langue", "Sprache", "Idioma", "语言", "言語", "Dil"));

            // One full sentence per language, with no placeholders. The service name stays in
            // Latin letters in most texts, but the Korean text spells it in Hangul, so a search
            // for the Latin name will not find every translation. Unlike the English text, the
            // Korean one ends with a full stop.
            Dictionary.Add(LocalizationKey.LinkFacebookAccount,
                new LocalizedString("Link your Facebook account to the game", "게임에 페이스 북 계정을 연결합니다.", "Присоедините свой Facebook профиль к игре", "Lier votre compte Facebook pour le jeu", "Binden Sie Ihr Facebook-Account zum Spiel", "Vincula tu cuenta de Facebook con el juego", "绑定你的Facebook", "ゲームに自分のFacebookのアカウントをリンク", "Oyun için Facebook hesabınıza bağlayabilirsiniz"));

            // Loading/Loading
            Dictionary.Add(LocalizationKey.Loading,
                new LocalizedString("Loading", "로딩중", "Загрузка", "Chargement", "Lade", "Cargando", "加载中", "読み込み中", "Yükleme"));

            // Нажмите продолжить/Click to Start
            Dictionary.Add(LocalizationKey.ClickToStart,
                new LocalizedString("Click to continue", "계속 하려면 클릭하세요", "Нажмите для продолжения", "Clic pour continuer", "Clicken zur Fortsetzung", "Haz clic para continuar", "游戏继续", "クリックして続ける", "Devam etmek için buraya basın"));

            // Loading game/Loading game
            Dictionary.Add(LocalizationKey.LoadingGame,
                new LocalizedString("Loading Game", "게임 불러오는 중", "Загрузка игры", "Chargement du jeu", "Lade Spiel", "Cargando juego", "游戏加载中", "ゲームの読み込み中", "Oyun yükleniyor"));

            // Loading map/Loading map
            Dictionary.Add(LocalizationKey.LoadingMap,
                new LocalizedString("Loading Map", "지도 불러오는 중", "Загрузка карты", "Chargement de la carte", "Lade Karte", "Cargando mapa", "地图加载中", "地図の読み込み中", "Harita yükleniyor"));

            // Loading Menu/Загрузка меню
            Dictionary.Add(LocalizationKey.LoadingMenu,
                new LocalizedString("Loading Menu", "메뉴 불러오는 중", "Загрузка меню", "Chargement du menu", "Menu herunterladen", "Cargando menu", "菜单加载中", "メニュー読み込み中", "Menü yükleniyor"));
            
            // This key stands for a local game, as opposed to the online variants. The Local key
            // further down yields the word for Offline. Multiplayer and OnlineMultiplayer yield
            // the same word in eight of nine languages; only French adds "en ligne". These keys
            // overlap in meaning but are stored separately, so each must be edited on its own.
            Dictionary.Add(LocalizationKey.LocalMultiplayer,
                new LocalizedString("Local game", "로컬 게임", "Локальная игра", "Jeu local", "Lokales Spiel", "Juego local", "本地游戏", "ローカルゲーム", "Yerel oyun"));

            // Карта/Карта
            Dictionary.Add(LocalizationKey.Map,
                new LocalizedString("Map", "지도", "Карта", "Carte", "Karte", "Mapa", "地图", "地図", "Harita"));

            // Max players/Максимальное количество подключившихся: Max Players Without Server
            Dictionary.Add(LocalizationKey.MaxPlayersWithoutServer,
                new LocalizedString("MAX Connected Players", "연결된 최대 플레이어 수", "MAX подключившихся", "MAX joueurs connectés", "MAX beigetretenen Spieler", "Jugadores conectados max. ", "最大玩家连接数", "最大接続可能プレーヤー数", "Maksimum çevrimiçi olan kişiler"));

            // MEXICAN GULF/Мексиканский залив
            Dictionary.Add(LocalizationKey.MexicanGulf, new LocalizedString("MEXICAN GULF", "멕시코 만", "Мексиканский залив", "GOLFE DE MEXIQUE", "der Golf von Mexiko", "GOLFO DE MEXICO", "墨西哥湾", "メキシコ湾", "Meksika körfezi"));

            // Multiplayer/Мультиплеер
            Dictionary.Add(LocalizationKey.Multiplayer,
                new LocalizedString("Multiplayer", "멀티플레이어", "Мультиплеер", "Multi joueur", "Mehrspieler", "Multijugador", "多人", "マルチプレーヤー", "Birden fazla oyuncu"));

            // Name/Имя
            Dictionary.Add(LocalizationKey.Name,
                new LocalizedString("Name", "이름", "Имя", "Nom", "Name", "Nombre", "名字", "名前", "İsim"));

            // New/New
            Dictionary.Add(LocalizationKey.New,
                new LocalizedString("New", "새로운", "Новый", "Nouveau", "Neu", "Nuevo", "新", "新規", "Yeni"));

            // New achievement/Новое достижение
            Dictionary.Add(LocalizationKey.NewAchievement, new LocalizedString("New achievement", "새로운 업적", "Новое достижение", "Nouvelle accomplissement", "Neue Erreichung", "Nuevo logro", "新成就", "新しい成果", "Yeni başarı"));

            // Новый вертолет/New helicopter
            Dictionary.Add(LocalizationKey.NewItemsAvailable,
                new LocalizedString("New items available", "해당하는 항목", "Доступны новые вертолеты", "Nouveaux hélicoptères disponibles", "Neuen Hubschrauber verfügbar", "Nuevos helicópteros disponibles", "获得新直升机", "利用可能な新しいヘリコプター", "Mevcut yeni helikopterler"));

            // This is the label for the name field, distinct from EnterYourName (the prompt) and
            // from PilotNameEmpty, PilotNameExists and PilotNameCannotContain (the validation
            // messages) above. Only PilotNameCannotContain takes a value: {0} stands for the
            // forbidden characters in every language. For example, formatting it with "#@" gives
            // Pilot's name must not contain the following characters: "#@". This label and the
            // other messages are fixed text.
            Dictionary.Add(LocalizationKey.PilotName,
                new LocalizedString("Pilot Name", "조종사 이름", "Имя Пилота", "Nom du pilote", "Pilotenname", "NombreDePiloto", "飞行员名字", "パイロット名", "Pilotun ismi"));

            // Three keys carry the same idea in different wording: NewRank here, and
            // NewRankAchieved and YouGotNewRank further down. The German text here uses Titel
            // while NewRankAchieved uses Rang, so screens using different keys can name the same
            // thing differently. None of the three takes a placeholder, so the rank name itself is
            // never part of these strings.
            Dictionary.Add(LocalizationKey.NewRank,
                new LocalizedString("New rank", "새로운 순위", "Новое звание", "Nouveau rang", "Neuer Titel", "Nuevo grado", "新称号", "新しいランク", "Yeni sıralama"));

            // New Сервер/New server
            Dictionary.Add(LocalizationKey.NewServer,
                new LocalizedString("New Server", "새로운 서버", "Новый сервер", "Nouveau serveur", "Neuer Server", "Nuevo servidor", "新服务器", "新しいサーバー", "Yeni server"));

            // Дальше/Next
            Dictionary.Add(LocalizationKey.Next,
                new LocalizedString("Next", "다음", "Далее", "Suite", "Weiter", "Siguiente", "下一步", "次へ", "İleri"));

            // Now/Сейчас
            Dictionary.Add(LocalizationKey.Now, new LocalizedString("Now", "Now", "Now", "Now", "Now", "Now", "Now", "Now", "Now"));

            // Multiplayer/Мультиплеер
            Dictionary.Add(LocalizationKey.OnlineMultiplayer,
                new LocalizedString("Multiplayer", "멀티플레이어", "Мультиплеер", "Multi joueur en ligne", "Mehrspieler", "Multijugador", "多人", "マルチプレーヤー", "Birden fazla oyuncu"));

            // Опции/Options
            Dictionary.Add(LocalizationKey.Options,
                new LocalizedString("OPTIONS", "옵션", "Настройки", "OPTIONS", "OPTIONEN", "OPCIONES", "选项", "オプション", "Ayarlar"));

            // Пароль/Password
            Dictionary.Add(LocalizationKey.Password,
                new LocalizedString("Password", "패스워드", "Пароль", "Mot de passe", "Passwort", "Contrasena", "密码", "パスワード", "Parola"));

            // Pilot/Пилот
            Dictionary.Add(LocalizationKey.Pilot, new LocalizedString("Pilot", "조종사", "Пилот", "Pilote", "Pilot", "Piloto", "飞行员", "パイロット", "Pilot"));

            // Pilots/Пилоты
            Dictionary.Add(LocalizationKey.Pilots, new LocalizedString("Pilots", "조종사", "Пилоты", "Pilotes", "Piloten", "Pilotos", "飞行员组", "パイロット", "Pilotlar"));

            // PilotNameCannotContain message and its format/PilotNameCannotContain сообщение и его формат
            Dictionary.Add(LocalizationKey.PilotNameCannotContain, new LocalizedString(
                "Pilot's name must not contain the following characters: \"{0}\".",
                "조종사 이름에는 다음 문자가 포함될 수 없습니다: \"{0}\".",
                "Имя пилота не может содержать следующие символы: \"{0}\".",
                "Le nom du pilote ne peut pas contenir les caractères suivants : \"{0}\".",
                "Pilotenname darf folgende Zeichen nicht enthalten: \"{0}\".",
                "El Nombre del piloto no puede contener los caracteres: \"{0}\".",
                "名字不可包括以下特殊符号: \"{0}\".",
                "パイロット名に以下の記号は使えません: \"{0}\".",
                "Pilotun ismi şu simgeleri içermemeli: \"{0}\"."));

            // Empty Pilot's Name message/Empty Pilot's Name сообщениие
            Dictionary.Add(LocalizationKey.PilotNameEmpty, new LocalizedString(
                "Name cannot be empty.",
                "이름은 빈 상태가 될 수 없습니다.",
                "Имя пилота не может быть пустым.",
                "Le nom ne peut pas être vide.",
                "das Feld 'Name' darf nicht leer sein.",
                "El nombre no puede estar vacio.",
                "名字不可为空.",
                "パイロット名を入力してください.",
                "Pilotun ismi boş kalamaz."));

            // Pilot with the same Name already exists message/Pilot with the same Name already exists сообщение
            Dictionary.Add(LocalizationKey.PilotNameExists, new LocalizedString(
                "Pilot with the same name already exists.",
                "같은 이름의 조종사가 이미 존재합니다.",
                "Пилот с таким именем уже существует.",
                "Un pilote avec le même nom existe deja.",
                "Ein Pilot mit diesem Namen bereits existiert",
                "Piloto con el mismo nombre ya existe.",
                "该名字已经存在. ",
                "このパイロット名は既に使われています",
                "Bu isimde pilot vardır. Lütfen başka isim deneyiniz."));

            // Играть/Play
            Dictionary.Add(LocalizationKey.Play,
                new LocalizedString("Play", "실행", "Играть", "Jouer", "Spielen", "Jugar", "开始玩", "開始", "Oyna"));

            // Игроки/Players
            Dictionary.Add(LocalizationKey.Players,
                new LocalizedString("Players", "플레이어", "Игроки", "Joueurs", "Spieler", "Jugadores", "玩家们", "プレーヤー", "Oyuncular"));

            // Игроков/Игроков
            Dictionary.Add(LocalizationKey.PlayerGames,
                new LocalizedString("Players", "플레이어", "Игроков", "Joueurs", "Spieler", "Jugadores", "玩家们", "プレーヤーの", "Oyuncu"));

            // Португалия/Португалия
            Dictionary.Add(LocalizationKey.Portugal,
                new LocalizedString("Portugal", "포르투갈", "ПОРТУГАЛИЯ", "Portugal", "Portugal", "Portugal", "葡萄牙", "ポルトガル", "Portugal"));

            // Мощный/Powerful
            Dictionary.Add(LocalizationKey.Powerful,
                new LocalizedString("Powerful", "강력한", "Мощный", "Puissant", "Stark", " Poderoso", "强力的", "強力", "Güçlü"));

            // Profile/Профиль
            Dictionary.Add(LocalizationKey.Profile,
                new LocalizedString("Profile", "프로필", "Профиль", "Profil", "Profile", "Perfil", "设定档", "プロフィール", "Profil"));

            // Quit/Выход
            Dictionary.Add(LocalizationKey.Quit,
                new LocalizedString("Quit", "나가기", "Выход", "Quitter", "Beenden", "Salir", "退出", "終了", "Çıkış"));

            // Refresh/Обновить
            Dictionary.Add(LocalizationKey.Refresh,
                new LocalizedString("Refresh", "새로고침", "Обновить", "Actualiser", "Wiederholen", " Actualizar", "刷新", "更新", "Yenile"));

            // Continue/Resume
            Dictionary.Add(LocalizationKey.Resume,
                new LocalizedString("Resume", "돌아가기", "Продолжить", "Reprise", "Fortsetzen", "Reanudar", "恢复", "再開", "Devam"));

            // Требуется звание {0}/Требуется звание {0}: Required {0} rank
            Dictionary.Add(LocalizationKey.RequiredRank, new LocalizedString("Required {0} rank", "Required {0} rank", "Требуется звание {0}", "Nécessite titre {0}", "Required {0} rank", "Required {0} rank", "需要命名 {0}", "Required {0} rank", "Required {0} rank"));

            // Ракетный урон/Rocket Damage
            Dictionary.Add(LocalizationKey.RocketDamage,
                new LocalizedString("Missile damage", "미사일 데미지", "Урон ракеты", "Dommage missile", "Raketenschaden", "Dano de misil", "火箭损失", "ミサイル損害", "Füzenin zaiyatı"));

            // Russian
            Dictionary.Add(LocalizationKey.Russian,
                new LocalizedString("Russian", "러시아어", "Русский", "Russe", "Russisch", "Ruso", "俄", "ロシア語", "Rusça"));

            // Сохранить/Save
            Dictionary.Add(LocalizationKey.Save,
                new LocalizedString("Save", "저장", "Сохранить", "Sauvegarder", "Sichern", "Guardar", "保存", "保存", "Kaydet"));

            // Saved/Saved
            Dictionary.Add(LocalizationKey.Saved,
                new LocalizedString("Saved", "안전한", "В безопасности", "Safe", "gerettet", "Salvados", "解救", "安全な", "Güvenlik içinde"));

            // Searching Games/Searching Games
            Dictionary.Add(LocalizationKey.SearchingGames,
                new LocalizedString("Searching Games", "게임 찾기", "Поиск игр", "Recherche des jeux", "Suche nach Spielen", "Buscando juegos", "游戏搜索", "ゲーム検索", "Oyunları ara"));

            // Продать/Sell
            Dictionary.Add(LocalizationKey.Sell,
                new LocalizedString("Sell", "팔기", "Продать", "Vendre", "Verkaufen", "Vender", "卖掉", "売却", "Sell"));

            // Single-word caption with no placeholder, stored apart from the chat prompt
            // EnterYourMessage above. The Turkish and Chinese texts are also one short term each,
            // so the caption stays about as short as the English one in every language.
            Dictionary.Add(LocalizationKey.Send,
                new LocalizedString("Send", "보내기", "Отправить", "Envoyer", "Senden", "Enviar", "发送", "送信", "Gönder"));

            // Информация о сервере/Информация о сервере
            Dictionary.Add(LocalizationKey.ServerInfo,
                new LocalizedString("Server Info", "서버 정보", "О сервере", "Infos serveur", "Server Info", "Info de servidor", "服务器信息", "サーバーについて", "Server hakkında"));

            // Имя сервера/Server Name
            Dictionary.Add(LocalizationKey.ServerName,
                new LocalizedString("Server Name", "서버 이름", "Имя сервера", "Nom du serveur", "Servername", "Nombre de servidor", "服务器名称", "サーバー名", "Serverin adı"));

            // Настройки/Настройки
            Dictionary.Add(LocalizationKey.Settings,
                new LocalizedString("Settings", "설정", "Настройки", "Paramètres", "Einstellungen", "Configuracion", "设置", "設定", "Ayarlar"));

            // Shop/Магазин
            Dictionary.Add(LocalizationKey.Shop,
                new LocalizedString("SuperMarket", "상점", "Магазин", "SuperMarket", "Laden", "SuperMarket", "商店", "ショップ", "Market"));

            // hot deals/Горячие предложения
            Dictionary.Add(LocalizationKey.HotDeals,
                new LocalizedString("Hot deals", "뜨거운 거래", "Горячие предложения", "Découvrez", "Heisse Angebote", "Ofertas", "热门特价优惠", "お買い得商品", "Özel teklifler"));

            // heli shop/Heli магазин
            Dictionary.Add(LocalizationKey.HeliShopMarket,
                new LocalizedString("Heli shop", "헬기 상점", "Heli магазин", "Héli-magasin", "Heli-Laden", "Heli tienda", "Heli 商店", "ヘリショップ", "Heli marketi"));

            // Купить больше/Get More
            Dictionary.Add(LocalizationKey.GetMore,
                new LocalizedString("Get More", "더 많은 골드", "Купить ещё", "Acheter plus", "Kaufen mehr", "Comprar mas", "更多购买", "さらに買う　", "Daha fazla satın al"));

            // ShouldBeAnInteger message/ShouldBeAnInteger сообщение
            Dictionary.Add(LocalizationKey.ShouldBeAnInteger,
                new LocalizedString("Should be an integer.", "정수여야만 합니다.", "Должно быть целым.", "Doit être entier.", "Soll eine ganze zahl sein.", "Debe ser un numero entero.", "需要整数.", "整数にしてください", "Tam olmalı"));

            // ShouldBeBetween message and its format/ShouldBeBetween сообщение и формат
            Dictionary.Add(LocalizationKey.ShouldBeBetween, new LocalizedString(
                "Should be between {0} and {1}.",
                "{0} 과 {1}사이여야 합니다.",
                "Должно быть между {0} и {1}.",
                "Doit être entre {0} et {1}.",
                "Sollte zwischen {0} und {1} sein.",
                "Debe estar entre {0} y {1}.",
                "在{0} 和 {1}之间.",
                "{0}から{1}の間にしてください.",
                "{0} ve {1} arasında olmalı"));

            // Мини-карта/Show Radar
            Dictionary.Add(LocalizationKey.ShowRadar,
                new LocalizedString("Show Radar", "레이더 보이기", "Радар", "Afficher le radar", "Radar zeigen", "Mostrar Radar", "雷达", "レーダー", "Radar"));

            // Одиночная игра/Одиночная игра
            Dictionary.Add(LocalizationKey.SinglePlayer,
                new LocalizedString("Single Player", "싱글 플레이어", "Одиночная", "1 Joueur", "Einzelspieler", "Solo jugador", "单人游戏", "単独プレーヤー", "Bir oyuncu"));

            // Звук/Звук
            Dictionary.Add(LocalizationKey.Sound,
                new LocalizedString("Sound", "사운드", "Звук", "Ton", "Sound", "Sonido", "声音", "音声", "Ses"));

            // Громкость звука/Громкость
            Dictionary.Add(LocalizationKey.SoundVolume,
                new LocalizedString("Volume", "볼륨", "Громкость", "Volume", "Lautstärke", "Volumen", "音量", "音量", "Ses yüksekliği"));

            // Скорость/Скорость
            Dictionary.Add(LocalizationKey.Speed,
                new LocalizedString("Speed", "속도", "Скорость", "Vitesse", "Geschwindigkeit", "Velocidad", "速度", "速度", "Hız"));

            // Speedy/Быстрый
            Dictionary.Add(LocalizationKey.Speedy,
                new LocalizedString("Speedy", "빠른", "Быстрый", "Rapide", "Rasch", " Rapido", "快速", "速い", "Hızlı"));

            // Пассивный/Пассивный
            Dictionary.Add(LocalizationKey.Strength,
                new LocalizedString("Passive", "수동태", "Пассивные", "Passif", "Passive", "Pasivo", "被動", "パッシブ", "Pasif"));

            // Тренировка/Тренировочные миссии
            Dictionary.Add(LocalizationKey.Training,
                new LocalizedString("Training", "훈련", "Тренировка", "Entrainement", "Training", "Entrenamiento", "训练", "トレーニング", "Antreman"));

            // Аркада/Arcade Control
            Dictionary.Add(LocalizationKey.UseArcadeControl,
                new LocalizedString("Arcade Control", "아케이드 콘트롤", "Аркада", "Contrôle Arcade", "Arcadesteuerung", "Control de Arcada", "街机模式", "アーケード", "Arcade"));

            // Автонаведение/Автонаведение
            Dictionary.Add(LocalizationKey.UseAutoAiming,
                new LocalizedString("Auto Aiming", "자동 조준", "Автонаведение", "Visée auto", "Autolenkung", "Autopunteria", "自动瞄准", "自動誘導", "Otomatik yöneltme"));

            // Пароль/Пароль
            Dictionary.Add(LocalizationKey.UsePassword,
                new LocalizedString("Password", "패스워드", "Пароль", "Utiliser un mot de passe", "Passwort", "Usar la contrasena", "密码", "パスワード", "Parola"));

            // User killed message and its format: '{0}' crashed
            Dictionary.Add(LocalizationKey.UserCrashed, new LocalizedString(
                "'{0}' crashed",
                "'{0}' 추락하였습니다",
                "'{0}' разбился",
                "'{0}' a detruit",
                "'{0}' ist abgestürzt.",
                "'{0}' se estrello",
                "'{0}' 坠毁",
                "'{0}' 機撃破されました",
                "'{0}' düştü"));

            // User joined message and its format: '{0}' joined
            Dictionary.Add(LocalizationKey.UserJoined, new LocalizedString(
                "'{0}' joined",
                "'{0}' 가 참여하였습니다",
                "'{0}' зашел",
                "'{0}' a connecté",
                "'{0}' ist beigetreten",
                "'{0}' se ha unido",
                "'{0}' 加入",
                "'{0}' が加わりました",
                "'{0}' çevrimiçi oldu"));

            // User left message and its format: '{0}' left
            Dictionary.Add(LocalizationKey.UserLeft, new LocalizedString(
                "'{0}' left",
                "'{0}' 남았습니다",
                "'{0}' вышел",
                "'{0}' est sorti",
                "'{0}' hat das Spiel verlassen",
                "'{0}' ha salido",
                "'{0}' 退出",
                "'{0}' が離れました ",
                "'{0}' çevrimdışı oldu"));

            // User killed message and its format: '{0}' killed '{1}'
            Dictionary.Add(LocalizationKey.UserKilled, new LocalizedString(
                "'{0}' killed '{1}'",
                "'{0}' 가 '{1}'를 죽였습니다",
                "'{0}' убил '{1}'",
                "'{0}' a tué '{1}'",
                "'{0}' hat '{1}' getötet",
                "'{0}' ha matado a '{1}'",
                "'{0}' 杀害了 '{1}'",
                "'{0}' は'{1}'を倒しました",
                "'{0}' '{1}' öldürdü "));

            // Не в сети/Оффлайн
            Dictionary.Add(LocalizationKey.Local,
                new LocalizedString("Offline", "오프라인", "Офлайн", "Offline", "Offline", "Offline", "离线", "オフライン", "Çevrimdışı"));

            // Online/Онлайн
            Dictionary.Add(LocalizationKey.Online,
                new LocalizedString("Online", "온라인", "Онлайн", "En ligne", "Online", "En linea", "在线", "オンライン", "Çevrimiçi"));

            // Создайте или удалите профиль/Создать/Удалить пилот
            Dictionary.Add(LocalizationKey.CreateOrDeleteProfile,
                new LocalizedString("Create or delete profile", "프로필 생성 혹은 삭제", "создать / удалить пилота", "créer ou supprimer le profil", "Profil erstellen oder löschen", "crear o eliminar el perfil", "创建/删除飞行员", "パイロットを登録/削除する", "Pilotu kurmak / silmek"));

            // Создать нового пилота/Создать нового Пилота
            Dictionary.Add(LocalizationKey.CreateNewPilot,
                new LocalizedString("Create New Pilot", "새 조종사 생성하기", "Новый пилот", "Créer un nouveau pilote", "Neuen Piloten erstellen", "Crear nuevo piloto", "新飞行员", "新しいパイロット", "Yeni pilot"));

            // Опыт/Следующее звание
            Dictionary.Add(LocalizationKey.ExperienceNextRank,
                new LocalizedString("Experience / Next Rank", " 경험치 / 다음 랭킹", "Опыт / Следующее звание", "Expérience / Rang suivant", "Erfahrung / Nächster Rang", "Experiencia / Siguiente rango", "经验 / 下个军衔", "経験値 / 次の階級", "Tecrübe  / sonraki rütbe"));

            // Вы достигли наивысшего звания/Вы достигли наивысшего звания
            Dictionary.Add(LocalizationKey.YouHaveTheSeniorRank,
                new LocalizedString(Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "You achieved max rank in Lite version" :  "You achieved max rank", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "라이트 버전에서 당신은 최대 랭킹을 달성하였습니다" : "최대 링킹을 달성하였습니다", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "Вы достигли наивысшего звания в Lite версии" : "Вы достигли наивысшего звания", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "Vous avez atteint le niveau maximal dans la version Lite" : "Vous avez atteint le niveau maximal", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "Sie haben den maximalen Rang in der Lite Version erreicht" : "Sie haben den maximalen Rang erreicht", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "Has conseguido el maximo rango en la version lite" : "Has conseguido el maximo rango", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "你达到了Lite版本最高的军衔" : "你达到了最高军衔", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "Liteバージョン最高の階級に到達しました" : "最高の階級に到達しました", Profile.ProfileData.EffectiveVersionType == Device.VersionType.Lite ? "You achieved max rank in Lite version" : "En yüksek rütbeniz var."));

            // Вы не можете совершить покупку/You cannot make a purchase
            Dictionary.Add(LocalizationKey.YouCannotMakePurchase, new LocalizedString("You cannot make a purchase", "당신은 구매를 할 수 없습니다", "Вы не можете совершить покупку", "Vous ne pouvez pas faire un achat", "Sie können keinen Kauf machen", "Usted no puede hacer una compra", "你无法进行购买", "あなたは、購入することはできません", "Satın alamazsınız"));

            // У вас пиратская версия продукта/У вас пиратская версия продукта
            Dictionary.Add(LocalizationKey.YouAreUsingPiratedVersion,
                new LocalizedString("You are using a pirated version of the program!", "당신은 프로그램의 불법 복제 버전을 사용하고 있습니다!", "Вы используете пиратскую версию игры!", "Vous utilisez une version piratée du programme!", "Sie verwenden eine Raubkopie des Programms!", "¡Estás usando una versión pirata del programa!", "你的游戏版本是盗版的!", "あなたは、プログラムの海賊版を使用している！", "Oyunun korsan versiyonunu kullanıyorsunuz!"));

            // Награда/Ваша награда
            Dictionary.Add(LocalizationKey.YourReward,
                new LocalizedString("Your reward", "보상", "Твоя награда", "Votre récompense", "Dein Lohn", "Su recompensa", "你的奖励", "あなたの報酬", "Sizin ödül"));

            // Вы уверены?/Вы уверены?
            Dictionary.Add(LocalizationKey.AreYouSure,
                new LocalizedString("Are you sure?", "정말 진행하시겠습니까?", "Вы уверены?", "Êtes-vous sûr?", "Sind Sie sicher?", "Estas seguro?", "你确定吗? ", "よろしいですか？", "Emin misiniz?"));

            // {0}이(가) {1}에 구매를 진행 하시겠습니까?/Будете покупать {0} за {1}
            Dictionary.Add(LocalizationKey.AreYouSureBuyHelicopter,
                new LocalizedString("Buy {0} for {1}", "{1} {0} 구매", "Купить {0} за {1}", "Acheter {0} pour {1}", "Kaufen {0} fur {1}", "Comprar {0} para {1}", "购买 {0}  {1}", "{0} を{1}で購入する", "{0} {1} için alabilirsiniz"));

            // для/for
            Dictionary.Add(LocalizationKey.ForInSell,
                new LocalizedString("for", "for", "за", "pour", "fur", "para", "花", "で", "için"));

            // Выберите вертолет/Выберите вертолет
            Dictionary.Add(LocalizationKey.SelectHelicopter,
                new LocalizedString("Select helicopter", "헬리콥터 선택", "выберите вертолет", "sélectionner un hélicoptère", "Haubschrauber auswahlen", "elegir un helicoptero", "请选择直升机", "ヘリコプターを選ぶ", "Helikopteri seçiniz"));

            // Да/Да
            Dictionary.Add(LocalizationKey.Yes,
                new LocalizedString("Yes", "예", "Да", "Oui", "Ja", "Si", "是", "はい", "Evet"));

            // Нет/Нет
            Dictionary.Add(LocalizationKey.No,
                new LocalizedString("No", "아니오", "Нет", "Non", "Nein", "No", "否", "いいえ", "Hayır"));

            // Отмена/Отмена
            Dictionary.Add(LocalizationKey.Cancel,
                new LocalizedString("Cancel", "취소", "Отмена", "Annuler", "Abbruch", "Cancelar", "取消", "取り消し", "İptal"));

            // Легкий/Простой: Level Easy
            Dictionary.Add(LocalizationKey.Easy,
                new LocalizedString("Easy", "쉬움", "Легкий", "Facile", "Leicht", "Simple", "简单", "低難易度", "Kolay"));

            // Обычный/Нормальный: Level Normal
            Dictionary.Add(LocalizationKey.Normal,
                new LocalizedString("Normal", "보통", "Средний", "Normal", "Normal", "Normal", "正常", "中難易度", "Orta"));

            // Сложный/Тяжелый: Level Hard
            Dictionary.Add(LocalizationKey.Hard,
                new LocalizedString("Hard", "어려움", "Тяжелый", "Difficile", "Schwer", "Dificil", "复杂", "高難易度", "Zor"));

            // Арка/Аркада
            Dictionary.Add(LocalizationKey.Arcade,
                new LocalizedString("Arcade", "아케이드", "Аркада", "Arcade", "Arcade", "Arcade", "街机游戏", "アーケード", "Arcade"));

            // Симулятор/Симулятор
            Dictionary.Add(LocalizationKey.Simulator,
                new LocalizedString("Simulator", "시뮬레이터", "Симулятор", "Simulateur", "Simulator", "Simulator", "模拟器", "シミュレータ", "Simülasyon"));

            // Музыка/Музыка
            Dictionary.Add(LocalizationKey.Music,
                new LocalizedString("Music", "음악", "Музыка", "Musique", "Musik", "Musica", "音乐", "音楽", "Müzik"));

            // Выберите миссию/Выберите миссию
            Dictionary.Add(LocalizationKey.SelectMission,
                new LocalizedString("Select Mission", "미션 선택", "Выберите Миссию", "Sélectionner une mission", "Mission auswählen", "Elegir mision", "选择任务", "ミッション選択", "Görevi seçiniz"));

            // Миссия/Миссия
            Dictionary.Add(LocalizationKey.Mission,
                new LocalizedString("Mission", "미션", "Миссия", "Mission", "Mission", "Mision", "任务", "ミッション", "Görev"));

            // Опыт/Опыт
            Dictionary.Add(LocalizationKey.Experience,
                new LocalizedString("Experience", "경험치", "Опыт", "Expérience", "Erfahrung", " Experiencia", "经验", "経験値", "Tecrübe"));

            // Смертности/Смерти
            Dictionary.Add(LocalizationKey.Deaths,
                new LocalizedString("Deaths", "사망", "Смерти", "Morts", "Tode", " Muertes", "死亡", "死亡", "Ölümler"));

            // Перезапуск/Рестарт
            Dictionary.Add(LocalizationKey.Restart,
                new LocalizedString("Restart", "다시 시작", "Рестарт", "Redémarrer", "Neustart", " Reiniciar", "重新开始", "再起動", "Tekrardan"));

            // Статистика/Статистика
            Dictionary.Add(LocalizationKey.Statistics,
                new LocalizedString("Statistics", "통계", "Статистика", "Statistiques", "Statistiken", " Estadistica", "统计", "成績", "İstatistik"));

            // MainMenu/Главное Меню
            Dictionary.Add(LocalizationKey.MainMenu,
                new LocalizedString("Main Menu", "메인 메뉴", "Главное Меню", "Menu Principal", "Hauptmenu", "Menu principal", "主选单", "メインメニュー", "Ana Menü"));

            // Выберите карту/Выберите карту
            Dictionary.Add(LocalizationKey.SelectMap,
                new LocalizedString("Select Map", "지도 선택", "Выберите Карту", "Sélectionner une Carte", "Karte auswählen", "Elegir mapa", "请选择地图", "地図を選択", "Haritayı seçin"));

            // Завершена/Завершен
            Dictionary.Add(LocalizationKey.Completed,
                new LocalizedString("Completed", "완료", "Завершена", "Accompli", "Beendet", "Terminado", "完成", "完了しました", "Tamamlandı"));

            // Провалена/Провалил
            Dictionary.Add(LocalizationKey.Failed,
                new LocalizedString("Failed", "실패", "Провалена", "Echoué", "Gescheitert", "Fracaso", "失败", "失敗しました", "Başarısız"));

            // Поздравляем/Поздравляем
            Dictionary.Add(LocalizationKey.Congradulations,
                new LocalizedString("Congratulations!", "축하합니다!", "Поздравляем!", "Felicitations!", "Gratulieren!", "Felicidades!", "恭喜! ", "おめでとうございます", "Tebrikler!"));

            // Вы получили/Вы получили
            Dictionary.Add(LocalizationKey.YouGot,
                new LocalizedString("You got", "를 획득했습니다", "Вы получили", "Vous avez obtenu", "Sie haben", "Tienes", "你获得了", "獲得しました", "Aldınız"));

            // Вы получили новое достижение/Вы получили новое достижение
            Dictionary.Add(LocalizationKey.YouGotNewAchievement,
                new LocalizedString("You got a new achievement", "새 성과를 얻었다", "Ты получил новое достижение", "Vous avez reçu un nouvel accomplissement", "Sie haben eine neue Errungenschaft erhalten", "Usted recibió un nuevo logro", "你获得新的成就", "あなたは、新しい成果を受け", "Sen yeni bir başarı aldı"));

            // Вы получили новое звание/Вы получили новое звание
            Dictionary.Add(LocalizationKey.YouGotNewRank,
                new LocalizedString("You got a new rank", "새 순위를 가지고", "Ты получил новое звание", "Vous avez reçu un nouveau rang", "Du hast einen neuen Titel", "Usted recibió un nuevo rango", "你获得新的称号", "あなたは、新しいランクを受けた", "Sen yeni bir rütbe aldı"));

            // Ваше звание/Ваше звание
            Dictionary.Add(LocalizationKey.YourRank,
                new LocalizedString("Your rank", "Your rank", "Ваше звание", "Your rank", "Your rank", "Your rank", "Your rank", "Your rank", "Your rank"));

            // money/магазина
            Dictionary.Add(LocalizationKey.Money,
                new LocalizedString("Shop", "상점", "Магазин", "Magasin", "Geschäft", "Tienda", "商店", "ショップ", "Market"));

            // SORRY.You failed.Please try again/ИЗВИНИТЕ.Вы потерпели неудачу.Пожалуйста, попробуйте еще раз
            Dictionary.Add(LocalizationKey.SorryYouAreFailed,
                new LocalizedString("SORRY.You failed.Please try again.",
                    "죄송합니다.실패하였습니다.다시 시도해 주세요.",
                    "Вы проиграли.Вы можете попробовать снова.",
                    "Desolé.Vous avez echoué. Vous pouvez réessayer.",
                    "Entschuldigung Sie sind gescheitert. Sie konnen es noch einmal versuchen.",
                    "Lo siento. Has fallado. Puedes intentarlo de nuevo.",
                    "对不起 ，你输了. 再试一次. ",
                    "敗北しました.もう一度挑戦してください",
                    "Yenildiniz. Tekrardan deneyebilirsiniz."));

            // Сейчас вы/Сейчас вы
            Dictionary.Add(LocalizationKey.NowYouAreA,
                new LocalizedString("You are", "당신은", "Сейчас Вы -", "Vous êtes", "Sie sind", "Eres", "你是", "現在あなたは", "You are"));

            // Доступны новые вертолеты/Доступны следующие вертолеты
            Dictionary.Add(LocalizationKey.YouOpenedNextHelicopters,
                new LocalizedString("New helicopters available", "새로운 헬리콥터가 가능합니다", "Вы открыли следующие вертолеты", "Nouveaux hélicoptères disponibles", "Neuer Hubschrauber verfügbar", "Nuevos helicopteros son disponibles", "新直升机可用", "新しいヘリコプターがあります", "Şu helikopterleri açmışsınız"));

            // Выбрать следующую миссию/Выбрать следующую
            Dictionary.Add(LocalizationKey.SelectNext,
                new LocalizedString("Select Mission", "미션 선택", "Выбрать Следующую", "Sélectionner une mission", "Mission auswählen", "Elegir mision", "选择下一个任务", "次のミッションを選ぶ", "Sonrakini seçmek"));

            // Играть следующую миссию/Играть следующую
            Dictionary.Add(LocalizationKey.PlayNext,
                new LocalizedString("Next Mission", "다음 미션", "Играть Следующую", "Mission Suivante", "Nächste Mission", "Siguiente mision", "继续下一个任务", "次のミッション", "Sonrakini oyna"));

            // Выбрать локальный сервер/Выберите локальный сервер
            Dictionary.Add(LocalizationKey.SelectLocalRoom,
                new LocalizedString("Select Local Room", "로컬 방 선택하기", "Выберите локальный сервер", "Sélectionner un salon en local", "Lokale Sitzung auswählen", "Seleccionar sala local", "请选择当地服务器", "ローカルサーバーを選ぶ", "Yerel serveri seçiniz"));

            // Выбрать сервер в сети/Выберите онлайн сервер
            Dictionary.Add(LocalizationKey.SelectOnlineRoom,
                new LocalizedString("Select Online Room", "온라인 방 선택하기", "Выберите онлайн сервер", "Selectionner un salon en ligne", "Onlineraum auswählen", " Seleccionar sala en linea", "请选择在线服务器", "オンラインサーバーを選ぶ", "Online serveri seçiniz"));

            // Войти/Войти
            Dictionary.Add(LocalizationKey.Join,
                new LocalizedString("Join", "참여", "Войти", "Rejoindre", "Beitreten", "Unirse", "加入", "入る", "Gir"));

            // Ставки/Ставка
            Dictionary.Add(LocalizationKey.Stake,
                new LocalizedString("Stake", "판돈", "Ставка", "Jeu", "Einsatz", " Hacer puesta", "赌注", "賭け金", "Stake"));

            // Set Options/Установите опции
            Dictionary.Add(LocalizationKey.SetOptions,
                new LocalizedString("Set Options", "옵션 설정", "Установите опции", "Definir les  options", "Optionen einstellen", "Establecer opciones", "请设置选项", "オプションを装着", "Ayarları kur"));

            // Введите пароль/Введите пароль (если нужно)
            Dictionary.Add(LocalizationKey.EnterPasswordIfYouNeed,
                new LocalizedString("Enter Password (optional)", "패스워드를 입력하세요 (선택사항)", "Введите Пароль (если нужно)", "Entrer un mot de passe (si necessaire)", "Bitte geben Sie Ihr Passwort ein (falls nötig)", "Introduzca la contrasena (si es necesario) ", "输入密码（可选）", "パスワード入力（任意）", "Parolayı giriniz (gerekirse)"));

            // Тип игры/Тип Игры
            Dictionary.Add(LocalizationKey.GameType,
                new LocalizedString("Game Type", "게임 유형", "Тип Игры", "Type de jeu", "Spieltyp", "Tipo de juego", "游戏类型", "ゲームのタイプ", "Oyunun tipi"));

            // Время/Время
            Dictionary.Add(LocalizationKey.Time,
                new LocalizedString("Time", "시간", "Время", "Temps", "Zeit", "Tiempo", "时间", "時間", "Zaman"));

            // Режим смерти/Дезматч: Игра в стиле арены, в которой у каждого игрока три жизни
            Dictionary.Add(LocalizationKey.DeathMatch,
                new LocalizedString("Deathmatch", "데스매치", "Дезматч", "Jusqu'a la mort", "Deathmatch", "Deathmatch", "生存之战", "デスマッチ", "Ölüm oyunu"));

            // Командная игра/Командная игра
            Dictionary.Add(LocalizationKey.TeamGame,
                new LocalizedString("Team Game", "팀 게임", "Командная", "Jeu en equipe", "Teamspiel", "Juego de equipo", "团队作战", "チームプレイ", "Takım"));

            // Buy Helicopter/Купите вертолет
            Dictionary.Add(LocalizationKey.BuyHelicopter,
                new LocalizedString("Buy Helicopter", "헬리콥터 구매", "Купите вертолет", "Achèter un hélicoptère", "Hubschrauber kaufen", "Comprar helicoptero", "购买直升机", "ヘリコプターを購入", "Helikopteri satın al"));

            // Урон от управляемой ракетой/Урон управляемой
            Dictionary.Add(LocalizationKey.AutoLockDamage,
                new LocalizedString("Guided missile damage", "유도 미사일 데미지", "Урон управляемой", "Dommage par missile guidé", "Beschädigung dürch gelenkte Rakete", "Dano de misil guiado", "导弹损失", "誘導ミサイル損害", "Güdümlü füzenin zaiyatı"));

            // Bullets/Пули
            Dictionary.Add(LocalizationKey.Bullet,
                new LocalizedString("Bullets", "총알", "Пули", "Balles", "Geschosse", "Balas", "子弹", "弾丸", "Mermiler"));

            // Машинная пушка/Пулемет
            Dictionary.Add(LocalizationKey.Machinegun,
                new LocalizedString("Gun", "기관총", "Пулемет", "Canon", "Maschinen", "Ametralladora", "机枪", "マシンガン", "Makineli"));

            // Rocket/Ракеты
            Dictionary.Add(LocalizationKey.Rocket,
                new LocalizedString("Rockets", "로켓탄", "Ракеты", "Missiles", "Raketen", "Misiles", "火箭弹", "ミサイル", "Füzeler"));

            // Управляемые ракеты/Управляемые ракеты
            Dictionary.Add(LocalizationKey.AutoLock,
                new LocalizedString("Missiles", "미사일", "Управляемые", "Missiles guidés", "gelenkte Raketen", "Misiles guiados", "导弹", "誘導ミサイル", "Güdümlü"));

            // Боеприпасы/Боеприпасы
            Dictionary.Add(LocalizationKey.BulletsRocketsAutoLocks,
                new LocalizedString("Ammunition", "탄약", "Боезапас", "Ammunition", "Munition", "Municiones", "弹药", "武装", "Cephane"));

            // Всего/Всего
            Dictionary.Add(LocalizationKey.Total,
                new LocalizedString("Total", "총", "Всего", "Total", "Total", "Total", "总数", "合計", "Toplam olarak"));

            // Reward/Гонорар
            Dictionary.Add(LocalizationKey.Reward,
                new LocalizedString("Reward", "보상", "Гонорар", "Bonus", "Honorar", " Recompensa", "奖励", "報酬", "Kazanç"));

            // Создатели/Создатели
            Dictionary.Add(LocalizationKey.Credits,
                new LocalizedString("Credits", "크레딧", "Создатели", "Crédits", "Credits", " Creditos", "创作者", "制作者", "Kurucular"));

            // Помощь/Помощь
            Dictionary.Add(LocalizationKey.Help, new LocalizedString("Help", "도움말", "Помощь", "Aide", "Hilfe", "Ayuda", "帮助", "ヘルプ", "Yardım"));
            // Stored next to Help but as its own key. In Turkish its text, Bilgi, is the same word
            // the Info key uses, so in that language Instructions and Info render identically. The
            // credits entry that follows is built by concatenation with Options.FullVersion, which
            // is read once per Initialize run rather than on each lookup.
            Dictionary.Add(LocalizationKey.Instructions,
                new LocalizedString("Instructions", "설명", "Справка", "Instructions", "Auskunft", " Instrucciones", "说明", "解説", "Bilgi"));

            // Credits/Создатели
            Dictionary.Add(LocalizationKey.CreditsText,
                new LocalizedString("    C.H.A.O.S version " + Options.FullVersion + @"
Info and support:
    www.rotorwing.example
    support@rotorwing.example

Developed by DrasaLor International Ltd. in 2011.

Team:
    Project Manager – Oleg Marin
    Art Director – Denis Rudov
Developers:
    Senior Developer – Igor Belov
    Senior Developer – Maxim Zorin
    Developer – Kirill Lebed
   	Developer – Yuri Gromov
    Developer – Nikita Sokol
    Developer – Fedor Volkov
3D Artists:
    Anton Lesin
    Boris Kedrov
QA & editors team:
    Stepan Frolov-Ivin
    Leonid Shmelev

© All rights reserved. DrasaLor International Ltd. 2011", @"    C.H.A.O.S version " + Options.FullVersion + @"
Info and support:
    www.rotorwing.example
    support@rotorwing.example

Developed by DrasaLor International Ltd. in 2011.

Team:
    Project Manager – Oleg Marin
    Art Director – Denis Rudov
Developers:
    Senior Developer – Igor Belov
    Senior Developer – Maxim Zorin
    Developer – Kirill Lebed
    Developer – Yuri Gromov
    Developer – Nikita Sokol
    Developer – Fedor Volkov
3D Artists:
    Anton Lesin
    Boris Kedrov
QA & editors team:
    Stepan Frolov-Ivin
    Leonid Shmelev

© All rights reserved. DrasaLor International Ltd. 2011", @"    ХАОС версия " + Options.FullVersion + @"
Информация и поддержка:
    www.rotorwing.example
    support@rotorwing.example

Продукт разработан компанией Скай Джет Интернэшнл Лимитед в 2011г.

Команда разработчиков:
    Менеджер проекта – Олег Марин
    Арт-директор – Денис Рудов
Разработчики:
    Ведущий инженер - Игорь Белов
    Ведущий инженер - Максим Зорин
    Инженер программист - Кирилл Лебедь
    Инженер программист - Юрий Громов
    Инженер программист - Никита Сокол
    Инженер программист - Федор Волков
Дизайн:
    Антон Лесин
    Борис Кедров
Команда тестировщиков:
    Степан Фролов-Ивин
    Леонид Шмелев

©  Все права на данный продукт принадлежат компании Скай Джет Интернэшнл Лимитед.", @"    CHAOS version " + Options.FullVersion + @"
Infos et support:
    www.rotorwing.example
    support@rotorwing.example

Développé par DrasaLor International Ltd. en 2011.

Équipe:
    Directeur de projet – Oleg Marin
    Directeur artistique– Denis Rudov
Développeurs:
    Développeur Senior– Igor Belov
    Développeur Senior– Maxim Zorin
    Développeur – Kirill Lebed
    Développeur – Yuri Gromov
    Développeur – Nikita Sokol
    Développeur – Fedor Volkov
Testeurs:
    Stepan Frolov-Ivin
    Leonid Shmelev

© Tous droits reservés. DrasaLor International Ltd. 2011", @"    CHAOS Version " + Options.FullVersion + @"
Info und Support:
    www.rotorwing.example
    support@rotorwing.example

Entwickelt durch DrasaLor International Ltd. in 2011.

Team:
    Projekt Manager – Oleg Marin
    Artdirektor – Denis Rudov
Entwickler:
    Senior Entwickler – Igor Belov
    Senior Entwickler – Maxim Zorin
    Entwickler – Kirill Lebed
    Entwickler – Yuri Gromov
    Entwickler – Nikita Sokol
    Entwickler – Fedor Volkov
Tester:
    Stepan Frolov-Ivin
    Leonid Shmelev

© Alle Rechte reserviert. DrasaLor International Ltd. 2011", @"    version de CHAOS " + Options.FullVersion + @"
Informacion y apoyo:
    www.rotorwing.example
    support@rotorwing.example

Desarrollado por DrasaLor International Ltd. en 2011.

Equipo:
    Gerente de proyecto – Oleg Marin
    Director de arte – Denis Rudov
Desarrolladores:
    Desarrollador Senior – Igor Belov
    Desarrollador Senior – Maxim Zorin
    Desarrollador – Kirill Lebed
    Desarrollador – Yuri Gromov
    Desarrollador – Nikita Sokol
    Desarrollador – Fedor Volkov
Probadores:
    Stepan Frolov-Ivin
     Leonid Shmelev

© Todos los derechos reservados. DrasaLor International Ltd. 2011", @"    C.H.A.O.S. 版本 " + Options.FullVersion + @"
信息和支持:
    www.rotorwing.example
    support@rotorwing.example

本产品是由Sky Jet International公司2011年开发
开发团队:
     项目经理 - Oleg Marin
     艺术总监 - Denis Rudov
     开发者:
     高级开发 - Igor Belov
     高级开发 - Maxim Zorin
     开发者 - Kirill Lebed
     开发者 – Yuri Gromov
     开发者 - Nikita Sokol
     开发者 - Fedor Volkov
3D设计团队:
    Anton Lesin
    Boris Kedrov
测试团队:
    Stepan Frolov-Ivin
    Leonid Shmelev
©  保留所有权利Sky Jet International公司", @"カオス・バージョン
　サポートとサービス
www.rotorwing.example
support@rotorwing.example

本製品はスカイジェット・インターナショナル・リミテッドにより2011年に開発されました.
開発チーム
プロジェクトマネジャー　オレグ・マリン
デザイン監修　デニス・ルドフ
開発スタッフ
チーフ・エンジニア　イーゴリ・ベロフ
チーフ・エンジニア　マクシム・ゾーリン
プログラマー　ニキータ・ソコル
プログラマー　フョードル・ヴォルコフ
デザイン
アントン・レシン
ボリス・ケドロフ
テストチーム
ステパン・フロロフ-イヴィン
レオニード・シュメリョフ
© 本製品の著作権は全てスカイジェット・インターナショナル・リミテッドの所有となります.", @"    CHAOS versiyonu" + Options.FullVersion + @"
Bilgi ve destek:						   
www.rotorwing.example
support@rotorwing.example						   
							   
Bu oyun, DrasaLor International Limited şirketi tarafından 2011 yılında yapıldı.	

Kurucuların takımı:				   
	Projenin yönetmeni – Oleg Marin
    Sanat yönetmeni - Denis Rudov
    Baş mühendis – Igor Belov
    Baş mühendis – Maxim Zorin
    Programlayıcı mühendis – Kirill Lebed
    Programlayıcı mühendis – Yuri Gromov
    Programlayıcı mühendis – Nikita Sokol
    Programlayıcı mühendis – Fedor Volkov
Dizayn:
    Anton Lesin
    Boris Kedrov
Test takımı:
    Stepan Frolov-Ivin
    Leonid Shmelev

© Tüm hakkları DrasaLor International Limited şirketine aittir."));

            // Тренировочные/Тренировочные миссии опции
            Dictionary.Add(LocalizationKey.HelpTitle1,
                new LocalizedString("Training", "훈련", "Тренировочные миссии", "Entrainement", "Training", "Entrenamiento", "训练任务", "トレーニング・ミッション", "Antreman görevleri"));
            // The training help is one long regular string per language, with no placeholders and
            // no line breaks. The number of starting missions appears inside each text as plain
            // wording. Nothing here reads that number from code, so a gameplay change means
            // editing all nine texts by hand.
            Dictionary.Add(LocalizationKey.HelpText1,
                new LocalizedString("In the Training Camp you can gain experience and earn money to buy new helicopters or upgrade your current models. At the beginning of the game you have access to two initial missions where you can practice flying and shooting. Once missions are complete, you'll get access to new tasks.", "훈련 캠프에서 당신은 새 헬리콥터를 구매하고 현재 모델을 업그레이드 할 수있는 경험치와 돈을 얻을 수 있습니다. 당신은 게임 초반에 두 개의 첫 미션에서 비행과 슈팅을 연습할 수 있습니다. 이 미션을 완료하면 새로운 임무를 진행하게 됩니다.", "В тренировочных миссиях можно приобрести опыт и заработать денег. Изначально вам будут доступны 3 миссии по управлению, стрельбе и стрельбе по противнику. Далее будут открываться новые.", "Dans un camp d'entrainement vous pouvez acquérir de l'expérience et gagner de l'argent pour acheter de nouveaux hélicoptères ou améliorer les anciens. Au debut vous avez accès a deux missions ou vous pouvez vous entrainer a voler et a tirer. L'accomplissement des missions vous donne accès aux nouvelles.", "In den Trainingmissionen können Sie Erfahrung sammeln. Gleichzeitig verdienen Sie dasGeld für einen neuen Hubschrauber oder für Upgrades Ihres jetzigen Hubschraubers. Am Anfang stehen Ihnen zwei Missionen zur Verfügung, in denen Sie Ihre Fähigkeiten was das Fliegen und den Waffeneinsatz üben können. Nachdem Sie beide Mission erfolgreich abgeschlossen haben, bekommen Sie Zugriff zur weitere Missionen.", "En el campo de entrenamiento puedes ganar experiencia y dinero para comprar nuevos helicopteros o mejorar los antiguos. Al principio tendras acceso a dos misiones iniciales donde se puede practicar el vuelo y las habilidades de tiro. Despues de completar esta mision, tendras acceso a nuevas misiones.", "进行训练任务时，你可以获得经验和金币.首先开始2个任务, 驾驶与射击. 任务完成即可进入下一个. ", "トレーニング･キャンプでは経験値と報酬を得ることができます.最初に行なうのは,操縦,射撃,そして対敵射撃の３つのミッションです. さらに新しいミッションが展開します.", "Antreman görevlerinde tecrübe ve para kazanabilirsiniz. İlk 3 görevden sonra (kontrol görevi, atış görevi ve düşmana atış görevi) yeni görevler açılacaktır."));

            // Помощь/Мультиплеер
            Dictionary.Add(LocalizationKey.HelpTitle2,
                new LocalizedString("Multiplayer", "멀티플레이어", "Мультиплеер", "Multi joueur", "Mehrspieler", "Multijugador", "多人", "マルチプレーヤー", "Birden fazla oyuncu"));
            // The English and Russian texts are verbatim strings spanning two source lines, so
            // each keeps the line break and the leading spaces of its second line. The Chinese and
            // Japanese texts span three lines that start at column zero, so they break with no
            // indentation. The Korean text is a one-line regular string. The English fuel
            // sentences are repeated word for word in HelpText2Fuel below; the two entries are
            // independent copies, so editing one leaves the other unchanged.
            Dictionary.Add(LocalizationKey.HelpText2,
                new LocalizedString(
                    @"Multiplayer mode allows you to play locally against bots or online with other players. The higher your helicopter rank is, the more experience points and silver you get at the end of each round.
                    Fuel Tanks are refilled every two hours. To instantly refill tanks please tap on the fuel icon and select Refuel. You will be charged for the missing value only.", 
                    "멀티플레이어 모드에서 당신은 컴퓨터를 상대로 플레이를 하거나 온라인에서 다른 플레이어들과 게임하게 됩니다. 헬리콥터 등급이 높을수록 각 라운드 마지막에 더 많은 경험치 포인트와 실버를 받게됩니다.", 
                    @"Чтобы поиграть с другими игроками или виртуальным противником используйте опцию «Мультиплеер», где вы можете поиграть локально или онлайн. При создании игры Вы сможете задавать количество игроков, выбирать тип игры, желаемое время и ставку. Ваше звание и звание соперника влияет на количество опыта и денег, которое будет рассчитано по окончании раунда.
                      Топливо Показывает время полета, на которое хватит топлива. Запас топлива полностью восстанавливается через сутки. Топливо также можно пополнить, используя игровое золото.", 
                    @"Pour jouer à plusieurs avec les humains ou ordinateur utilisez l'option “Multi joueur” ou vous pouvez jouer en local (sur le même réseau Wi-Fi) ou en ligne (sur Internet). Au moment de la création du jeu vous pouvez definir les paramètres tels que  nombre de joueurs, type de jeu, temps et l'enjeu.",
                    @"Um mit anderen Spielern oder gegen KI Gegner zu spielen, wählen Sie die “Mehrspieler” Option aus. Hier konnen Sie entweder lokal (über WLAN) oder online (über das Internet) spielen. Beim Erstellen eines Spieles können Sie verschiedene Parameter einstellen, wie die Anzahl der Spieler, Spieltyp, Zeit und Einsatz.",
                    @"Para jugar con otros usuarios o contra los robots usa la opcion 'Multijugador' donde se puede jugar a nivel local (red Wi-Fi) o en linea (via Internet). Al crear un juego puedes definir parametros como numero de jugadores, tipo de juego, tiempo y puesta.", 
                    @"在“多人” 模式中， 你可以跟其他玩家在线或离线进行对决.你的直升机战斗力越强，你所获军衔就越高,获得经验和金币越多
燃料
只要有燃料就可以飞行. 如果燃料耗尽,需及时购买. ", 
                    @"「マルチプレーヤー」を選択すれば,ほかのプレーヤーや仮想敵と対戦でき,オフライン,オンラインいずれでもプレーが楽しめます.プレーヤー数を設定し,プレーのタイプや希望時間,賭け金を選択することができます.あなたと対戦相手のランクに応じて各ステージの終わりに経験値と報酬が支払われます.
燃料
飛行可能時間は燃料残量によって示されます.燃料は{1}日経つと初めの量に戻ります.燃料は金貨で補給することもできます.", 
                    "Başka oyuncularla ya da sanal düşmanla oynamak için, ‘Birden fazla oyuncu’ seçeneğini seçin. Yerel olarak ya da İnternet’te oynayabilirsiniz. Yeni bir oyun kurduğunuz zaman; oyuncu sayısını, oyun tipini, oyunun süresini ve bahsini seçebilirsiniz.‘Yakıt’, uçuş zamanını gösteriyor, yani ne kadar yakıt yetecek. Yakıt rezervi bir gün sonra tamamen yenileniyor. Yakıtı, altın için de doldurabilirsiniz."));

            // Помощь/ТОПЛИВО
            Dictionary.Add(LocalizationKey.HelpText2Fuel, new LocalizedString(@"Tanks are refilled every two hours. To instantly refill tanks please tap on the fuel icon and select Refuel. You will be charged for the missing value only.",
                @"연료 탱크는 두 시간마다 다시 채워지게 됩니다. 바로 탱크에 연료를 리필하려면 연료 아이콘을 탭하고 다시 채우기를 선택하세요. 차감된 값만 청구됩니다.",
                @"Показывает время полета, на которое хватит топлива. Запас топлива полностью восстанавливается через сутки. Топливо также можно пополнить, используя игровое золото.",
                @"Les réservoirs sont remplis toutes les deux heures. Pour remplir les réservoirs s'il vous plaît appuyez sur l'icône de carburant et de sélectionner le plein. Vous serez facturé pour la seule valeur manquante.",
                @"Die Tanks sind alle zwei Stunden nachgefüllt. Um die Mine Tanks tippen Sie bitte auf den Kraftstoff-Symbol und wählen Sie tanken. Sie werden nach dem fehlenden Wert nur in Rechnung gestellt.",
                @"Los tanques se rellenan cada dos horas. Para llenar los tanques por favor pulse sobre el icono de combustible y seleccione repostar. Se le cobrará por el valor que falta solamente.",
                @"只要有燃料就可以飞行. 如果燃料耗尽,需及时购买", 
                @"燃料タンクは二時間ごとに補給されます.即時にタンクを補給するには,燃料アイコンを押して「補給」を選択します.支払うのは補給分だけです.",
                @"Uçuş zamanını gösteriyor, yani ne kadar yakıt yetecek. Yakıt rezervi bir gün sonra tamamen yenileniyor. Yakıtı, altın için de doldurabilirsiniz."));

            // Помощь/Вертолета управления
            Dictionary.Add(LocalizationKey.HelpTitle3,
                new LocalizedString("Helicopter controls", "헬리콥터 조종법", "Управление движением вертолета", "Contrôles d'hélicoptère", "Hubschrauberkontrollen", "Controles de helicoptero", "驾驶直升机", "ヘリコプターの操縦", "Helikopterin hareketlerinin kontrolü."));
            // Each of the nine arguments chooses between a touch text and a keyboard text with its
            // own Version.IsMobileOs test. The choice is made once per Initialize run and frozen
            // into the stored string. For example, with IsMobileOs true the English slot holds the
            // tilt-and-joystick sentence; with it false it holds the semicolon-separated key list
            // from Arrow Up to Esc. Keeping all nine tests identical keeps every language on the
            // same platform, and a key binding change means editing nine keyboard texts.
            Dictionary.Add(LocalizationKey.HelpText31,
                new LocalizedString(Version.IsMobileOs ? "Control the helicopter by tilting your device. Use the on-screen joystick to fly up and down, move left and right." : @"Arrow Up – fly forwards; Arrow Down – fly backwards; Arrow Left – turn left; Arrow Right – turn right; W – fly up; S – fly down; A – move left; D – move right; E/R – fire missile; F – fire guided missile; Space – fire chain gun; C – change camera; Q – back view; Esc – enter menu.",
                    Version.IsMobileOs ? "장치를 기울이면 헬리콥터를 조종할 수 있습니다. 화면상의 조이스틱을 이용해 상하를 비행하고 좌우를 움직이세요." : @"위 화살표 - 앞으로 비행; 아래 화살표 - 뒤로 비행; 왼쪽 화살표 - 왼쪽으로 ; 오른쪽 화살표 - 오른쪽으로; W - 위로 비행; S - 아래로 비행; A - 왼쪽으로 이동; D - 오른쪽으로 이동; E/R - 미사일 발사; F - 유도 미사일 발사; 스페이스 - 체인 건 발사; C - 카메라 변경; Q - 후방 뷰; Esc - 메뉴.",
                    Version.IsMobileOs ? "Направлением движения вертолета Вы можете управлять с помощью акселерометра (вперед, назад, влево, вправо) или иконки (вверх, вниз, …, ...)" : @"Стрелка вверх - вперед; Стрелка вниз - назад; Стрелка влево - влево; Стрелка вправо - вправо; W - вверх; S - вниз; A – стрейф влево; D – стрейф вправо; E/R – стрельба ракетой; F – стрельба УР; Пробел – стрельба пулеметом; C – сменить камеру; Q – взгляд назад; Esc – войти в меню.",
                    Version.IsMobileOs ? "Vous pouvez contrôler l'hélicoptère en inclinant votre appareil. Pour monter ou descendre, se décaler à gauche ou à droite utilisez le joystick a l'écran. " : @"Fléche Haut – voler en avant; Fléche Bas – voler en arriere; Fléche Gauche – tourner a gauche; Fléche Droite – tourner a droite; W – monter; S – descendre; A – se décaler à gauche; D – se décaler à droite; E/R – lancer un missile; F – lancer un missile guidé; Espace – tirer avec une mitrailleuse; C – changer la camera; Q – vue arrière; Esc – afficher le menu.",
                    Version.IsMobileOs ? "Sie konnen den Hubschrauber durch das Bewegen Ihres Endgerätes steuern. Um hoher oder tiefer zu fliegen, links oder rechts, benutzen Sie den Joystick auf dem Bildschirm." : @"Pfeil hoch – vorwärts fliegen; Pfeil runter – ruckwärts fliegen; Pfeil links – nach links drehen; Pfeil rechts – nach rechts drehen; W – steigen; S – sinken; A – nach links; D – nach rechts; E/R – Rakete abfeuern; F – gelenkte Rakete abfeuern; Space – Kanone einsetzen; C – Kamera wechseln; Q – Sicht nach hinten; Esc – Hauptmenu.",
                    Version.IsMobileOs ? " Controla el helicoptero inclinando el dispositivo. Para volar hacia arriba y abajo, izquierda y derecha utiliza el joystick de la pantalla." : @" Flecha arriba - adelante; Fl. abajo - atras; Flecha a la izquierda - a la izquierda; Flecha a la derecha - a la derecha, W - arriba; S - abajo, A - ametrallar a la izquierda; D - ametrallar a la derecha; E / R - misiles; F - misiles guiados; Espacio - ametralladora; C - cambiar camara; Q - vista trasera; Esc - menu.",
                    Version.IsMobileOs ? "通过倾斜你的设备来控制直升机，使用屏幕上的操纵杆来进行移动。" : "向上箭头– 往前飞行; 向下箭头–往后飞行; 左箭头– 往左转; 右箭头– 往右转; W – 向上飞行; S –向下飞行; A – 往左转; D – 往右转; E/R –火箭射击; F – 导弹射击; Space （空格键） – 机枪射击; C – 切换画面; Q –后视图; Esc – 进入选单. ",
                    Version.IsMobileOs ? "ヘリコプターの飛行方向は,ジョイスティック（前・後・左・右）かアイコン（上・下・...・・・・）で操作できます." : @"矢印上 － 前, 矢印下 － 後 ;矢印左 － 左; 矢印右 － 右; 「W」 － 上;「S」 － 下; 「A」  ― 左へ旋回; 「D」  ― 右へ旋回 ;「E」/「R」  ― ミサイル発射; 「F」  ―  誘導ミサイル発射; 「スペース」  ― 機銃発射;　「C」  ― カメラを変える; 「Q 」  ― 後方を見る. 「Esc』  ― メニューへ戻る",
                    Version.IsMobileOs ? "Helikopterin yönü ivmeölçer ile ayarlayabilirsiniz (ileri, geri, sola, sağa) ya da (yukarı, aşağı, …, ...) işaretleri " : "yukarı ok işareti – ileri, aşağı ok işareti – geri, sol ok işareti – sola, sağ ok işareti – sağa, w – yukarı, s – aşağı, a – sola yönelenmek, d – sağa yönelenmek, E/R – füze atmak F – güdümlü füze atmak, boşluk – makineli tüfekle ateş etmek c – kamerayı değiştir q – arkaya bakmak esc – menüye dönmek"));

            // Pomosch/Акселерометра
            Dictionary.Add(LocalizationKey.HelpText32,
                new LocalizedString("Put your device in a comfortable position and tap to calibrate the accelerometer:",
                    "편안한 위치에 단말기를 놓고 탭하여 가속도계를 조정하세요:",
                    "Откалибровать акселерометр Вы можете, нажав на соответствующую иконку:",
                    "Pour calibrer l'accéléromètre, positionner l'appareil dans une position moyenne confortable et appuyer:",
                    "Um den Lagesensor zu kalibrieren, legen Sie das Gerat in eine bequeme Position und tippen den Bildschirm an",
                    "Para calibrar el acelerometro pon el dispositivo en una posicion comoda y tocalo:",
                    "将设备放在一个你舒服的位置，然后点击校准: ",
                    "加速度計の調整はこのアイコンを押してください.",
                    "İvmeölçeri, uyarlı işarete basıp ayarlayabilirsiniz"));

            // Помощь/оружие
            Dictionary.Add(LocalizationKey.HelpTitle4,
                new LocalizedString("Weapons", "무기", "Вооружение", "Armes", "Waffen", "Armas", "武器", "兵器", "Silah"));
            // Weapon help, one sentence per language with no placeholders. Seven of the nine texts
            // end with a colon, as the HelpText32 calibration sentence above does, so each reads
            // as a lead-in to something shown after it. The @ on the English string changes
            // nothing here, because the text has no escapes or line breaks.
            Dictionary.Add(LocalizationKey.HelpText4,
                new LocalizedString(
                    @"Tap corresponding icons to fire. Each icon has ammo indicator:", 
                    "해당하는 아이콘을 탭하여 발사하세요. 각 아이콘에는 탄약 표시가 있습니다:", 
                    "Для стрельбы используются соответствующие иконки, на которых отображается оставшееся количество боеприпасов:", 
                    "Pour tirer avec les armes appuyer l'icone correspondante. Chaque icone posséde un indicateur des munitions:",
                    "Um eine Waffe abzufeuern, tippen Sie das entsprechende Waffensymbol an. Jedes Waffenicon hat einen Waffenzähler:",
                    "Para disparar pulsa iconos correspondientes. Cada icono tiene indicador de municion:", 
                    "点击图标以射击.每一个图标都有弹药限制: ",
                    "射撃は相応するアイコンを押してください.残弾数が表示されています.",
                    "Ateş etmek için, uyarlı işaretleri (cephaneyi gösteren) kullanın"));

            // Помощь/Дополнительные функци
            Dictionary.Add(LocalizationKey.HelpTitle5,
                new LocalizedString("Other features", "다른 기능", "Другие функции", "Autres options", "Andere Features", "Otras caracteristicas", "其它功能", "その他の機能", "Başka fonksyonlar"));

            // The texts quote Pause in two legal ways. The English, Korean, French, German and
            // Chinese strings use typographic quotes, which need no escaping even inside @
            // strings. The Spanish text uses straight quotes escaped with backslashes in a regular
            // string. In an @ string a straight quote must be doubled instead, so copying the
            // Spanish form into a verbatim literal unchanged would end the string early.
            Dictionary.Add(LocalizationKey.HelpText51, new LocalizedString(
                @"Tap “Pause” to enter the in-game menu",
                @"게임 중 메뉴로 가려면 “일시정지” 를 탭하세요",
                "Нажав на паузу, можно вернуться в главное меню, изменить настройки",
                @"Appuyer “pause” pour entrer dans le menu du jeu",
                @"Tippen Sie “Pause” an um ins Spielmenu zu gelangen",
                "Pulsa \"pausa\" para entrar en el menu del juego", 
                @"点击“暂停”进入选单",
                @"「一時停止」を押すとメインメニューに戻り,各種設定を行うことができます.",
                "'Beklet'e basıp, ana menüye dönebilirsiniz"));

            // Like the other help lines in this group, the English text is a short instruction,
            // while the Russian and Turkish texts describe the effect (switching between first-
            // and third-person view) rather than the icon to tap. There are no placeholders, and
            // the typographic quotes in these regular strings need no escaping.
            Dictionary.Add(LocalizationKey.HelpText52, new LocalizedString(
                "Tap “Camera” icon to change view",
                "화면을 바꾸려면 “카메라” 아이콘을 탭하세요",
                "Переключение обзора с 1-го лица на 3-е и наоборот",
                "Pour changer la vue, appuyer l'icone “camera”",
                "Tippen Sie das Kameraicon an um die Sicht zu wechseln",
                "Para cambiar la vista pulsa el icono de camara", 
                "点击摄影机图标切换视图",
                "ビューの切り替えにはカメラのアイコンを押してください.",
                "1. kişi görünümünden 3. kişi görünümüne çevirmek"));

            // The alert texts in this group (collision here, then missile and altitude) vary
            // widely in length. English is a two-word label, while the Russian, Japanese and
            // Turkish texts are full sentences. Anything that shows these texts has to cope with
            // the longest one, and shortening the English label does not shorten the others.
            Dictionary.Add(LocalizationKey.HelpText53, new LocalizedString(
                "Collision alert",
                "충돌 경보",
                "При приближении к препятствию на экране высвечивается соответствующий значок",
                "Alerte de collision",
                "Kollisionsalarm",
                "Alerta de colision", 
                "碰撞提示",
                "障害物に接近すると画面に該当情報のシグナルが出ます.",
                "Engele yaklaştığınızda ekranda uyarlı işaretini göreceksiniz."));

            // The Russian text here is the longest of the nine: a full sentence about seeing a
            // matching picture when a guided missile is incoming. The German and Spanish texts end
            // with an exclamation mark and the English text does not. All nine are plain strings
            // without placeholders, so they are shown as stored.
            Dictionary.Add(LocalizationKey.HelpText54, new LocalizedString(
                "Missile alert",
                "미사일 경보",
                "Если в вас летит управляемая ракета, узнать об этом Вы сможете, увидев соответствующую картинку",
                "Alerte de missile",
                "Rakete im Anflug!",
                "Alerta de misil!", 
                "导弹使用提示",
                "敵が誘導ミサイルを射ってきた場合は,画像で確認できます",
                "Güdümlü füze size yaklaştığı zaman ekranda uyarı işareti görünecek"));

            // Last of the alert texts. All nine are fixed strings and none includes an altitude
            // value, so a number, if one is shown, is never part of this entry.
            Dictionary.Add(LocalizationKey.HelpText55, new LocalizedString(
                "Maximum altitude reached",
                "최고 고도 도달",
                "При достижении максимальной высоты Вы также увидите уведомление",
                "Altitude maximum atteinte",
                "Maximale Flughöhe erreicht",
                "Altitud maxima alcanzada", 
                "你达到了最高海拔",
                "限界高度に達した場合も,シグナルが表示されます",
                "Maksimum yüksekliğe ulaştığınızda, bir bildiri göreceksiniz"));

            // Помощь/Индикаторы на экране/HUD
            Dictionary.Add(LocalizationKey.HelpTitle6,
                new LocalizedString("HUD", "허드", "Показатели игры", "Signes à l'écran", "Head-Up Display", "Signos de la pantalla", "游戏指标", "HUD表示", "Oyun rakamları"));
            // HelpText61 to HelpText65 each name one HUD indicator. The English and French word
            // here is Endurance, the same as HitPointsAdded further down in those languages, while
            // German and Spanish use the hit-point wording (Trefferpunkte, Puntos de golpe). Each
            // entry holds its own copy of these words, so keeping them consistent across entries
            // has to be done by hand.
            Dictionary.Add(LocalizationKey.HelpText61,
                new LocalizedString(
                    @"Endurance", 
                    "힛 포인트", 
                    "запас вашей прочности", 
                    @"Endurance",
                    @"Trefferpunkte",
                    @"Puntos de golpe",
                    "续航力",
                    "ヒットポイント（HP）",
                    "sağlamlığınızın rezervi"));
            // The Russian and Japanese texts name two readings: time left to the end of the game
            // or mission, and time since the mission started. The English text names only time
            // left. There is no placeholder, so no number is part of the string.
            Dictionary.Add(LocalizationKey.HelpText62,
                new LocalizedString(
                    @"Time left", 
                    "남은 시간", 
                    "время, оставшееся до конца игры/миссии или время с начала миссии", 
                    @"Temps restant",
                    @"Zeit übrig",
                    @" Tiempo restante",
                    "剩余时间",
                    "残り時間/ミッション開始からの経過時間",
                    "görevin/oyunun sonuna kadar kalan zaman"));
            // The slash in each text separates two counts: how many were shot down, and the total
            // or how many are left. The string has no {0} or {1} markers, so neither count is
            // inserted here; the text only explains what the pair means.
            Dictionary.Add(LocalizationKey.HelpText63,
                new LocalizedString(
                    @"Balloons shot down / balloons left", 
                    "터진 풍선 / 남은 풍선", 
                    "количество сбитых/всего шаров", 
                    @"Nombre de balles tombées / nombre de balles restantes",
                    @"Abgeschossene Ballons / Ballons übrig", 
                    @"Globos derribados / Globos restantes",
                    "击落的/存在的气球数量",
                    "バルーン撃破数/全バルーン数",
                    "vurulmuş / toplam topların sayısı"));
            // The English, Korean and Chinese texts are just a label. The other texts add that the
            // list shows each player's rating, and the Russian and Japanese ones also say that
            // your own name is highlighted. There are no placeholders.
            Dictionary.Add(LocalizationKey.HelpText64,
                new LocalizedString(
                    @"List of players",
                    "플레이어 리스트",
                    @"Список игроков, показывающий рейтинг каждого. Ваше имя выделено.",
                    @"Liste des joueurs avec la cote globale",
                    @"Anzahl Spieler mit Rundenpunktzahl",
                    @"Lista de jugadores con calificacion global de la ronda.",
                    @"玩家名单",
                    "プレーヤーのランキングリスト.あなたの名前が選択されています.",
                    "Oyuncuların reytingini gösteren liste."));
            // Every text ties the team badge to team play, the mode named by the TeamGame key
            // above. These are fixed sentences with no placeholder for a team name or badge.
            Dictionary.Add(LocalizationKey.HelpText65,
                new LocalizedString(
                    @"Team badge is displayed in Team Game mode", 
                    "팀 뱃지는 팀 게임 모드에서 보여집니다", 
                    @"Если игра командная, то перед именем появится ещё значок команды.", 
                    @"Lors du jeu en equipe, un signe de l'equipe est également affiché",
                    @"Im Teamspielmodus wird auch das Teamemblem angezeigt",
                    @"En el modo de juego de equipo se muestra el escudo del equipo.", 
                    @"团队徽章显示在团队游戏模式. ",
                    "チームプレイの場合,名前の前にチームの印が表示されます.",
                    "Takım oyunu ise, takım işaretini göreceksiniz."));

            // Помощь/Ангар
            Dictionary.Add(LocalizationKey.HelpTitle7,
                new LocalizedString("Hangar", "격납고", "Ангар", "Hangar", "Hangar", "Hangar", "飞机库", "ハンガー", "Hangar"));
            // Most texts here are verbatim strings whose continuation lines start at column zero,
            // so each characteristic line begins exactly with its dash or its name and no source
            // indentation leaks in. The Spanish text starts with a space after @". The Turkish
            // text is instead a regular string with explicit \r\n breaks, so its line endings are
            // CRLF whatever the source file uses, while the verbatim texts follow the file's own
            // line endings.
            Dictionary.Add(LocalizationKey.HelpText7,
                new LocalizedString(
                    @"You can choose a helicopter by tapping the arrows. Characteristics are displayed on the left:
- Control – defines max speed and maneuverability;
- Endurance – the amount of hit points a helicopter can take before it crashes;
- Bullet Damage – the amount of hit points an opponent loses from chain gun attack;
- Missile Damage – the amount of hit points an opponent loses from missile attack;
- Guided Missile Damage – the amount of hit points an opponent loses from guided missile attack;
- Ammunition – max amount of ammo a helicopter can carry.
Each of the parameters can be upgraded.
More helicopters are available as your rank increases.", 
                    @"당신은 화살표를 탭하여 헬리콥터를 선택할 수 있습니다. 특징은 왼쪽에 나와 있습니다.:
- 조종 – 최대 속력과 기동성을 결정합니다;
- 힛 포인트 – 헬리콥터가 추락하기 전까지 지닐 수 있는 힛 포인트 양;
- 총알 데미지 – 체인 건 공격으로 상대방이 잃게 되는 힛 포인트의 양;
- 미사일 데미지 – 미사일 공격으로 상대방이 잃게 되는 힛 포인트의 양;
- 유도 미사일 데미지 – 유도 미사일 공격으로 상대방이 잃게 되는 힛 포인트의 양;
- 탄약 – 헬리콥터가 보유할 수 있는 최대 탄약의 양;
각각의 한도는 업그레이드 가능합니다.
당신의 등급이 올라갈 수록 더 많은 헬리콥터들이 가능해집니다.", 
                    @"Имеющиеся у Вас вертолеты можно посмотреть с помощью соответствующих стрелок. Слева отображаются их параметры:
- Управление – влияет на максимальную скорость и маневренность;
- Прочность – показывает, сколько может выдержать вертолёт повреждений до полного разрушения;
- Урон пули – сколько прочности потеряет противник при попадании в него пули;
- Урон ракеты – сколько прочности потеряет противник при попадании в него ракеты;
- Урон автонаводящейся – сколько прочности потеряет противник при попадании в него автонаводящейся ракеты;
- Пуль/ракет/Авт. – максимальное количество боеприпасов, которое может вместить вертолет.
Вы можете улучшить каждую из этих характеристик за деньги.
В любой момент можно купить новый вертолет в магазине",
                    @"Vous pouvez choisir un helicoptere en appuyant sur les fleches. Ses caracteristiques sont affichees a gauche :
- Contrôle – definit la vitesse maximale et manoeuvrabilité;
- Endurance – nombre de points de dommage que l'hélicoptère peut encaisser avant le crash;
- Dommages par balle – nombre de points de dommage que l'adversaire perd quand il est atteint par une balle;
- Dommages par missile – nombre de points de dommage que l'adversaire perd quand il est atteint par un missile;
- Dommages par missile guidé – nombre de points de dommage que l'adversaire perd quand il est atteint par un missile guidé;
- Munitions – nombre maximal d'armes que chaque categorie d'hélicoptères peut porter.
Vous pouvez achèter les ameliorations pour chaque caractéristique.
 Nouveaux hélicoptères deviennent disponibles au fur et à mesure de votre progression.",
                    @"Sie können einen Hubschrauber durch das Antippen der Pfeile aussuchen. Auf der linken Seite werden die Eigenschaften angezeigt:
- Kontrolle – maximale Geschwindigkeit und Steuerbarkeit;
- Trefferpunkte – wenn diese im Gefecht aufgebraucht sind, sturzt der Hubschrauber ab;
- Geschossschaden – die Anzahl der Trefferpunkte die der Gegner verliert, wenn er getroffen wird;
- Raketenschaden – die Anzahl der Trefferpunkte die der Gegner verliert, wenn er von einer Rakete getroffen wird;
- Raketenschaden, gelenkte Raketen – die Anzahl der Trefferpunkte die der Gegner verliert, wenn er von einer gelenkten Rakete getroffen wird;
- Munition – maximale Anzahl an Waffen die der Hubschrauber tragen kann.
Sie konnen Upgrades fur jede der Eigenschaften kaufen.
Im Shop können Sie neue Hubschrauber kaufen . Neue Hubschrauber werden verfügbar wenn Sie im Rang steigen.",
                        @" Puedes elegir un helicoptero pulsando las flechas. A la izquierda se muestran sus caracteristicas:
- Control – define la velocidad maxima y maniobrabilidad;
- Puntos de golpe – la cantidad de puntos de golpe que puede soportar helicoptero antes de estrellarse;
- Dano de bala – la cantidad de puntos de golpe que pierde el oponente cuando una bala le golpea;
- Dano de misil – la cantidad de puntos de golpe que pierde el oponente cuando un misil le golpea;
- Dano de misil guido – la cantidad de puntos de golpe que pierde el oponente cuando un misil guiado le golpea;
- Municion – cantidad maxima de municion de cada tipo que puede transportar el helicoptero.
Puedes comprar mejoras para cada caracteristica.
En la tienda puedes comprar nuevos helicopteros . Nuevos helicopteros estan disponibles despues de ascenso de rango.",
                        @"你可以点击箭头选择直升机.左边是直升机的特性.
操纵 - 标志最高速度和机动性
强度 - 标志直升机的命中率
弹头损失 - 标志击中敌人弹药损失
火箭弹损失 - 标志击中敌人火箭弹损失
导弹损失 - 标志击中敌人导弹损失
弹药 - 标志直升机会装入最大弹药的数量
每一个特性都会被升级
你的军衔越高,你可选择的直升机越多. ",
                        @"あなたの所有するヘリコプターをそれぞれの矢印で見ることができます.
左手には機体の特徴が表示されています.
「コントロール」 ー 最大速度と最大機動力を左右します.
「ヒットポイント（HP）」 ー 損傷したヘリコプターが完全に崩壊するまでどのくらい耐えられるかを示します.
「弾薬被害」 ー 敵が命中弾によりどの程度耐久性を失うかを示します.
「ミサイル被害」 ー 敵がミサイル弾命中によりどの程度耐久性を失うかを示します.
「自動追尾ミサイル被害」 ー 敵が自動追尾ミサイル命中によりどの程度耐久性を失うかを示します.
「機銃/ミサイル/誘導ミサイル」 ー ヘリコプターに搭載できる最大弾薬量
これらの数値は資金を使って改善することができます.
新しいヘリコプターをショップで購入することもできます.",
                       "Sahip olduğunuz helikopterleri, uyarı ok işaretlerini kullanarak görebilirsiniz. Sol tarafta parametreleri görebilirsiniz:\r\nKontrol – maksimum hızı ve hareket kabiliyetini etkiliyor;\r\nSağlamlık, helikopteriniz parçalanmadan ne kadar dayanabileceğini gösteriyor;\r\nMermi zaiyatı, düşman merminiz ona vurduğu zaman, ne kadar sağlamlık kaybedeceğini gösteriyor;\r\nFüze zaiyatı düşmanınız, füzeniz ona vurduğu zaman, ne kadar sağlamlık kaybedeceğini gösteriyor;\r\nGüdümlü füze zaiyatı, düşmanınız, güdümlü füzeniz ona vurduğu zaman, ne kadar sağlamlık kaybedeceğini gösteriyor;\r\nMermi/füze/güdümlü füze – helikopter alabileceği maksimum cephane.\r\nBu karakteristiklerden her birini parayla geliştirebilirsiniz.\r\nMarketten her zaman yeni helikopter alabilirsiniz."));

            // Помощь/Использование обучения
            Dictionary.Add(LocalizationKey.StartLearningMission, new LocalizedString(
                "Do you want to play a tutorial mission?",
                "튜토리얼 미션을 실행하시겠습니까?",
                "Вы хотите пройти обучающую миссию?",
                "Voulez-vous jouer à une mission d'entrainement?",
                "Möchten Sie eine Einführungsmission fliegen?",
                "Quieres jugar una mision tutorial?",
                "先尝试一下教程任务? ",
                "トレーニングミッションに参加しますか？",
                "Öğretim görevine başlamak ister misiniz?"));

            // Открыта новая миссия/Доступна новая миссия
            Dictionary.Add(LocalizationKey.NewMissionAvaliable, new LocalizedString(
                "New mission available",
                "새로운 미션이 가능합니다",
                "Доступна новая миссия",
                "Nouvelle mission disponible",
                "Neue Mission verfügbar",
                "Nueva mision disponible",
                "新任务解锁",
                "新しいミッションがあります",
                "Yeni görev açıldı"));

            // Новое звание/Новое звание
            Dictionary.Add(LocalizationKey.NewRankAchieved, new LocalizedString(
                "New rank achieved",
                "새로운 등급을 달성했습니다",
                "Достигнуто новое звание",
                "Nouveau niveau accompli",
                "Neuer Rang erreicht",
                "Nuevo rango alcanzado",
                "你获得了新军衔",
                "新しい階級を獲得しました",
                "Yeni rütbe aldınız"));

            // Подтверждение/Подтверждение. Название окна
            Dictionary.Add(LocalizationKey.Confirmation,
                new LocalizedString("Confirmation", "확인", "Подтверждение", "Confirmation", "Bestatigung", " Confirmacion", "确认", "確認", "Teyit"));

            // Уведомление/Уведомление
            Dictionary.Add(LocalizationKey.Notification,
                new LocalizedString("Notification", "알림", "Уведомление", "Notification", "Benachrichtigung", " Notificacion", "通知", "通知", "Bildiri"));

            // Вы хотите выйти в меню?/Вы хотите выйти в меню? Экран паузы
            Dictionary.Add(LocalizationKey.WantToExitToMenu, new LocalizedString(
                "Do you want to exit to menu?",
                "정말 메뉴로 나가시곘습니까?",
                "Выйти в меню?",
                "Voulez-vous sortir vers le menu?",
                "Möchten Sie das Menu verlassen?",
                "Quieres salir al menu?",
                "你是否想退出到主选单? ",
                "メニューに戻りますか？",
                "Ana menüye dönmek ister misiniz?"));

            // Do you want to exit?/Вы хотите выйти? общий экран выхода
            Dictionary.Add(LocalizationKey.WantToExit, new LocalizedString(
                "Do you want to exit?",
                "정말 나가시겠습니까?",
                "Хотите выйти?",
                "Voulez-vous en sortir?",
                "Möchten Sie verlassen?",
                "Quieres salir?",
                "你是否想退出游戏? ",
                "終了しますか？",
                "Çıkmak ister misiniz?"));

            // You have only
            Dictionary.Add(LocalizationKey.LowStake,
                new LocalizedString("Stake is {0}. You have only {1}.", "판돈은 {0}입니다. 당신은 {1}밖에 없습니다.", "Ставка составляет {0}. У Вас только {1}.", "La mise est de {0}. Vous avez seulement {1}.", "Der Einsatz ist {0}. Sie haben nur {1}.", "La puesta es {0}. Solo tienes {1}.", "赌注共计 {0}. 你只有 {1}.", "賭け金は{0}です, 残高は {1} です", "Bahsiniz {0} olmalı. Sadece {1} var"));

            // The Spanish text starts with a space, as several other Spanish texts in this method
            // do. That space is part of the stored string, so it is shown or concatenated as is
            // and is not trimmed by anything in this method.
            Dictionary.Add(LocalizationKey.Camera,
                new LocalizedString("Camera", "카메라", "Камера", "Camera", "Kamera", " Camara", "摄影机", "カメラ", "Kamera"));

            // Single-word label with no placeholder, like Camera above. The translations mix nouns
            // and verbs: French and German give a noun, Russian a verb. The text alone therefore
            // doesn't settle whether the key names a view or an action.
            Dictionary.Add(LocalizationKey.View,
                new LocalizedString("View", "뷰", "Смотреть", "Vue", "Sicht", "Vista", "画面", "見る", "Oynat"));

            // {0} sec left. Wait for the next round
            Dictionary.Add(LocalizationKey.WaitForNextRound,
                new LocalizedString("{0} sec left. Wait for the next round.", "{0} 초 남았습니다. 다음 라운드를 기다리세요.", "{0} сек осталось. Подождите до следующего раунда.", "{0} sec restantes. Attendre le prochain tour.", "{0} Sek. übrig geblieben. Warten Sie auf die nächste Runde.", "Se queda {0} segundos. Espera la siguiente ronda.", "只剩下{0} 秒. 请等下一个回合. ", "残り{0}秒です. 次のラウンドまで待ってください.", "{0} saniye kaldı. Yeni rauntu bekleyin"));

            // Потеряна связь/Потеряно соединение
            Dictionary.Add(LocalizationKey.ConnectionLost,
                new LocalizedString("Connection lost", "접속이 끊겼습니다", "Соединение утеряно.", "Connexion perdue", "Verbindungsabbruch", "Conexion perdida", "离线", "接続が切れました", "Bağlantı yok"));

            // Server inactive/Сервер неактивен
            Dictionary.Add(LocalizationKey.ServerIsInactive,
                new LocalizedString("Server is offline", "서버가 오프라인입니다", "Сервер неактивен.", "Le serveur est inactif", "Server ist inaktiv", " El servidor esta inactivo.", "服务器离线", "サーバーがオフラインです", "Server aktif değil"));

            // Вы получили {int pickup item name} (+{прибавленных хп /пуль /ракет})/Имя вознаграждения
            Dictionary.Add(LocalizationKey.HitPointsAdded,
                new LocalizedString("Endurance", "힛 포인트", "Прочность", "Endurance", "Trefferpunkte", "Puntos de golpe", "续航力", "ヒットポイント（HP）", "Sağlamlık"));

            // Hit point allowed Max(MaxLives)  quantity was achieved/Достигнут предел количества принимаемых повреждений
            Dictionary.Add(LocalizationKey.HitPointsFull,
                new LocalizedString("Max endurance reached", "힛 포인트가 한계에 도달했습니다", "Максимальная прочность", "Endurance max", "Trefferpunkte voll", " Puntos de golpe completos", "最高的续航力", "最大ヒットポイント（HP）", "Maksimum sağlamlık"));

            // Pickup name for bullets, paired with BulletsFull below. Six languages match the
            // Bullet key above word for word; Russian, Japanese and Turkish use different words,
            // so the two keys are not interchangeable. There is no placeholder, so any amount
            // shown with this name is not part of the string.
            Dictionary.Add(LocalizationKey.BulletsAdded,
                new LocalizedString("Bullets", "총알", "Патроны", "Balles", "Geschosse", "Balas", "子弹", "弾薬", "Fişekler"));

            // Maximum allowed bullets was achieved/Достигнут максимум патронов
            Dictionary.Add(LocalizationKey.BulletsFull,
                new LocalizedString("Bullets limit reached", "총알이 한도에 도달했습니다","Максимум патронов", "Balles max", "Geschosse voll", "Municion de balas llena", "机枪弹药已填装完毕", "最大弾薬数", "Maksimum fişek"));

            // The key says Missiles but the English text says Rockets. This entry matches the
            // Rocket key above in eight of nine languages; only the Chinese text is shorter.
            // AutoLock, not this key, is the one whose English text is "Missiles", so lookups must
            // go by key rather than by English wording.
            Dictionary.Add(LocalizationKey.MissilesAdded,
                new LocalizedString("Rockets", "로켓탄", "Ракеты", "Missiles", "Raketen", "Misiles", "火箭", "ミサイル", "Füzeler"));

            // Maximum allowed missiles was achieved/Достигнут максимум ракет
            Dictionary.Add(LocalizationKey.MissilesFull,
                new LocalizedString("Rockets limit reached", "로켓탄이 한도에 도달했습니다", "Максимум ракет", "Missiles max", "Raketen voll", "Municion de misiles llena", "火箭弹已装满", "最大ミサイル数", "Maksimum füze"));

            // In these verbatim strings a doubled quote stands for one quote character. For
            // example, the source "" W "" "" S "" displays as " W " " S ", keeping the spaces
            // inside the quotes. The English text starts with a space and ends with a line break,
            // so the shown block has a leading space and a trailing empty line. The Chinese text
            // is a regular string that writes the same quotes with backslash escapes and the
            // breaks as \r\n.
            Dictionary.Add(LocalizationKey.LearningKeyboardMoving,
                new LocalizedString(@" Welcome to your first flying practice Pilot.

This course will teach you to control the helicopter.

To fly forward and backward: use the "" W "" "" S ""
left, right: move the mouse to the left and to the right
", 
                    @" 조종사로서 첫 비행 연습을 하게 된 것을 환영합니다.

이 코스는 헬리콥터를 조종하는 방법을 가르쳐 줄 것입니다.

앞으로 뒤로 비행하려면: "" W "" "" S ""를 사용하세요
좌, 우는: 마우스를 좌 우로 움직이세요

",
                    @"Добро пожаловать на вашу первую летную практику, пилот.
Этот курс научит вас управлять вертолетом.
Чтобы лететь вперед, назад: используйте клавиши ""W"" ""S""
влево, вправо: двигайте мышку влево вправо",
                    @"Bienvenue à votre premier entraînement pilote de vol.

Ce cours va vous apprendre à contrôler l'hélicoptère.

Pour voler vers l'avant et vers l'arrière: utiliser la fonction "" W "" "" S ""
gauche, droite: déplacer la souris vers la gauche et à droite",
                    @"Willkommen bei Ihrem ersten fliegenden Praxis Pilot.

In diesem Kurs lernen Sie den Hubschrauber zu steuern.

Um fliegen vorwärts und rückwärts: die "" W "" "" S "" Tasten
links, rechts: Bewegen Sie die Maus nach links und nach rechts",
                    @" Bienvenido a su primer piloto prácticas de vuelo.

Este curso le enseñará a controlar el helicóptero.

Para volar hacia delante y hacia atrás: el uso de la "" W "" "" S ""
izquierda, derecha: mover el ratón hacia la izquierda ya la derecha", 
                    "你好，飞行员!欢迎你进入到你的第一个飞行任务.\r\n这一个任务会教你如何驾驶直升机.\r\n向前飞行用 \" W \"向后飞行用\" S \"\r\n向左, 向右将鼠标移动到左边和右边即可",
                    @" 初飛行訓練にようこそ！この訓練ではヘリの操縦方法を学びます.前進,後退は「W」と「S」を使います.
左旋回・右旋回はマウスを左・右に動かします",
                    @"İlk uçuş praktiğine hoş geldiniz.
Bu bölüm size helikopteri kullanmayı öğretecek.
İleri, geri gitmek için, W S tuşları kullanın
sola, sağa: fareyi sola ya da sağa sürün"));

            // Second keyboard tutorial step, with the same doubled-quote rule as the step above.
            // The Chinese text writes ""A"" with no inner spaces, so it shows "A" where the
            // English shows " A ". The German and Spanish strings begin with a space after @", and
            // every text breaks after its first source line.
            Dictionary.Add(LocalizationKey.LearningKeyboardAltitude,
                new LocalizedString(@"To change the height use the mouse wheel
buttons for strafing: "" A "" and "" D """, 
                    @"폭격을 위해 높이를 변경하려면 마우스 휠
버튼을 사용하세요: "" A "" 과 "" D """,
                    @"Для изменения высоты используйте колесико мышки,
для стрейфов кнопки ""A"" и ""D""", 
                    @"Pour changer la hauteur utilisez la molette de la souris
boutons pour mitrailler: "" A "" et "" D """,
                    @" So ändern Sie die Höhe mit dem Mausrad
Tasten für strafing: "" A "" und "" D """,
                    @" Para cambiar la altura de utilizar la rueda del ratón
botones para ametrallar: "" A "" y "" D """,
                    @"用鼠标滚轮以换海拔,
用""A"" 与 ""D""按钮以扫射",
                    @"高度を変えるにはマウスのホイールボタンを使い,
掃射には「A」と「D」を使います",
                    @"Yüksekliği değiştirmek için farenin tekerini kullanın
Sola ve sağa yönelenmek için A ve D tuşları"));

            // Touch counterpart of the two keyboard steps above: tilting replaces keys and mouse.
            // The English text holds one line break and the French three, while the Korean text is
            // a single line. The displayed block therefore has a different number of lines in each
            // language.
            Dictionary.Add(LocalizationKey.LearningAccelerometr,
                new LocalizedString(@"Hello and welcome to your first flight practice, pilot.  During this mission you'll learn how to control a helicopter.
Tilt your device to fly forward, backward, left and right.",
                    @"안녕하세요, 첫 비행 연습에 오신걸 환영합니다.  이 미션 동안 당신은 헬리콥터를 조종하는 방법을 배우게 됩니다. 앞으로, 뒤로, 왼쪽으로 그리고 오른쪽으로 비행하려면 단말기를 기울여 보세요.", 
                    @"Добро пожаловать на вашу первую летную практику, пилот.
Этот курс научит вас управлять вертолетом.
Чтобы лететь вперед, назад, влево, вправо наклоняйте устройство", 
                    @"Pilote,
bonjour et bienvenue pour votre premier vol d'entrainement.
Durant cette mission vous allez apprendre à utiliser les commandes de l'hélicoptère.
Pour voler en avant, en arrière, à gauche et à droite inclinez votre appareil.",
                    @"Hallo und willkommen zu Ihrem ersten Flug.
In dieser Stunde werden Sie die Hubschrauberkontrollen kennenlernen.
Um vorwarts, ruckwarts, links und rechts zu fliegen, bewegen Sie das Gerat.",
                    @"Hola y bienvenido a tu primera practica de vuelo, piloto.
Este curso te ensenara los cotroles de helicoptero.
Para volar en diferentes direcciones, inclina tu dispositivo.", 
                    @"你好，飞行员!欢迎你进入到你的第一个飞行任务.
这一个任务会教你如何驾驶直升机
可倾斜你的移动装置进行向前,向后,向左, 向右的飞行. ",
                    @"初飛行訓練にようこそ！この訓練ではヘリの操縦方法を学びます.前進,後退,左旋回,右旋回には装置を傾けます.",
                    @"İlk uçuş praktiğine hoş geldiniz.
Bu bölüm size helikopteri kullanmayı öğretecek.
İleri, geri, sola, sağa gitmek için, cihazınızı eğilin"));

            // Joystick step of the touch tutorial. Most texts carry @ but contain no line breaks
            // or escapes, so it has no effect. Unlike the gamepad variants below, these texts name
            // no physical buttons.
            Dictionary.Add(LocalizationKey.LearningJoystick,
                new LocalizedString("Use control button to fly up and down, move left and right", 
                    "콘트롤 버튼을 사용하여 위 아래로 비행하고 양 옆으로 움직이세요", 
                    @"Для изменения высоты и стрейфов вправо, влево используйте кнопку управления",
                    @"Pour monter ou descendre, se décaler à gauche ou à droite utiliser la manette de contrôle.", 
                    @"Benutzen Sie die Steuertaste nach links und rechts zu fliegen", 
                    @"Para volar en diferentes direcciones, utiliza el boton de control. ",
                    "用控制按钮以向前,向后,向左, 向右飞行",
                    @"高度を変えたり右／左へと掃射を行うには,操縦ボタンを使います.",
                    @"Yüksekliği değiştirmek için, sağa ve sola yönelenmek için kontrol düğmesini kullanın"));

            // LearningFireButton and LearningFireButtonJoystick below are separate keys for the
            // same tutorial step. This one is phrased for on-screen buttons; the other names a
            // controller's triggers and the X and A buttons. This method stores both, and the
            // choice between them is made by whatever looks them up.
            Dictionary.Add(LocalizationKey.LearningFireButton,
                new LocalizedString("Use buttons to fire.", "버튼을 사용하여 발사하세요.", "Для стрельбы используйте кнопки", "Pour tirer les armes utiliser les boutons.", "Um Waffen abzufeuern benutzen Sie die Tasten.", "Para disparar utiliza los botones.", "点击按钮射击", "射撃にはボタンを使います", "Ateş etmek için ... düğmeleri kullanın"));

            // The gamepad text names X and A in every language. The same pairing is split in the
            // next entries: X with the right trigger for the chain gun, and A with the left
            // trigger for rockets. A change to the controller mapping therefore means editing the
            // texts of all three joystick entries.
            Dictionary.Add(LocalizationKey.LearningFireButtonJoystick, new LocalizedString("Use a trigger for firing button or 'X' and 'A'.", "버튼 또는 'X'와 'A'를 발사하기위한 트리거를 사용합니다.", "Для стрельбы используйте триггеры или кнопки 'Х' и 'А'.", "Utilisez un déclencheur pour le bouton ou 'X' et 'A' le tir.", "Verwenden Sie einen Auslöser für Brand-Taste oder 'X' und 'A'.", "Utilice un desencadenante de botón o 'X' y 'A' a disparar.", "点击'X'和'A'按钮实弹发射。", "ボタンまたは'X'と'A'を発射するためのトリガーを使用してください。", "Düğmesi veya 'X' ve 'A' ateş için bir tetikleyici kullanın."));

            // Touch version of the chain-gun step. No button names appear here, so this text stays
            // valid if the on-screen layout changes. Its joystick twin follows.
            Dictionary.Add(LocalizationKey.LearningBulletEnemy, new LocalizedString("Fire at enemy helicopter from chain gun.", "체인 건으로 적의 헬리콥터에 발사하세요.", "Стреляйте во вражеский вертолет из пулемета", "Tirer sur l'hélicoptère adverse avec une mitrailleuse.", "Feuern Sie auf den feindlichen Hubschrauber mit der Kanone.", " Dispara contra el enemigo con una ametralladora.", "用机枪射击敌机", "機銃で敵ヘリを射撃せよ", "Düşmanın helikopterine makineli tüfek ile ateş edin"));

            // Gamepad version of the chain-gun step. Each text ties the machine gun to the right
            // trigger or X, which matches LearningFireButtonJoystick above. There is no
            // placeholder, so the button names are fixed inside the nine strings.
            Dictionary.Add(LocalizationKey.LearningBulletEnemyJoystick, new LocalizedString("Shoot an enemy helicopter with a machine gun, using the right trigger button or the 'X'.", "오른쪽 트리거 버튼 또는 'X'를 사용, 기관총 적 헬기를 촬영합니다.", "Стреляйте во вражеский вертолет из пулемета, используя правый триггер или кнопку 'X'.", "Tirez un hélicoptère de l'ennemi avec une mitrailleuse, en utilisant le bouton gâchette droite ou le 'X'.", "Schießen Sie einen gegnerischen Helikopter mit einem Maschinengewehr, mit dem rechten Trigger-Taste oder das 'X'.", "Dispara a un helicóptero enemigo con una ametralladora, usando el botón derecho del gatillo o la 'X'.", "按'X'键，用机枪射击敌机。", "右トリガーボタンまたは 'X'を使用して、機関銃で敵のヘリコプターを撃つ。", "Sağ tetik düğmesini veya 'X' kullanarak, bir makineli tüfek ile bir düşman helikopteri vur."));

            // Touch version of the rockets step. It is a short imperative in every language with
            // no placeholder; its joystick twin follows.
            Dictionary.Add(LocalizationKey.LearningMissileEnemy, new LocalizedString("Fire rockets.", "로켓탄 발사.", "Стреляйте ракетами", "Lancer les missiles.", "Raketen abfeuern", "Dispara misiles.", "用火箭弹射击", "ミサイルを発射せよ", "Füze ile ateş edin"));

            // Gamepad version of the rockets step. It names the left trigger or A, completing the
            // X/A pairing given in LearningFireButtonJoystick. The French text puts A in
            // guillemets where the others use straight single quotes.
            Dictionary.Add(LocalizationKey.LearningMissileEnemyJoystick, new LocalizedString("Shoot missiles, using the left trigger button or the 'A'.", "왼쪽 트리거 버튼 또는 'A'를 사용, 미사일을 쏴.", "Стреляйте ракетами, используя левый триггер  или кнопку 'A'.", "Tirer des missiles, en utilisant le bouton de déclenchement à gauche ou à «A».", "Schiessen Sie Raketen, mit der linken Triggertaste oder die 'A'.", "Dispara misiles, con el botón de disparo hacia la izquierda o la 'A'.", "使用左键或'A'，发射导弹，。", "左トリガーボタンまたは「A」を使用して、ミサイルを撃つ。", "Sol tetik düğmesini veya 'A' kullanarak, füze vur."));

            // The four-second lock-on wait is written into each text, not read from code. Eight
            // texts use the digit 4, but the German text spells it out as vier, so a search for
            // the digit misses that translation when the wait changes. The arguments span three
            // source lines only for layout; the commas between them are ordinary argument
            // separators.
            Dictionary.Add(LocalizationKey.LearningAutoAimEnemy, new LocalizedString("Wait 4 seconds before self-guided missile auto-aims at enemy target and tap fire.", "자기유도 미사일이 자동으로 적을 조준하기 전에 4초 기다리고나서 발사를 누르세요.", "Ждите 4 секунды пока система наведения ракет захватит цель и нажмите огонь"
                    , "Attendre 4 secondes pour que le missile guidé verrouille la cible adverse et appuyer feu.", "Warten Sie vier Sekunden ab bis die gelenkte Rakete ein Ziel aufgeschaltet hat und tippen dann das Icon an.", " Espera 4 segudos hasta que el misil autoguiado detecte automaticamente un objetivo enemigo y dispara."
                    , "4秒后导弹自动在敌人后方开火", "自動追尾システムが敵を自動捕捉するまで4秒待ち.それからミサイル発射せよ.", "Füze yöneltme sisteminin, hedef üzerinde odaklaşması için 4 saniye bekleyin ve ateş edin"));

            // Gamepad version of the lock-on step. Here all nine texts write the wait as the digit
            // 4, and seven name the right stick centre and B. The Chinese and Japanese texts are
            // the same strings as in LearningAutoAimEnemy above.
            Dictionary.Add(LocalizationKey.LearningAutoAimEnemyJoystick, new LocalizedString("Wait 4 seconds for the system to acquire a target missile guidance and click on the center of the right stick button or 'B'.", "목표 미사일 지침을 획득하고 오른쪽 스틱 버튼 또는 'B'의 중심에 클릭 시스템 - 4 초 동안 기다립니다.", "Ждите 4 секунды пока система наведения ракет захватит цель и нажмите на центр правого стика или на  кнопку 'B'.", "Attendez 4 secondes pour que le système d'acquérir une orientation cible de missiles et cliquez sur le centre du bouton de bâton droit ou 'B'.", "4 Sekunden warten, bis das System eine Zielraketenlenk erwerben und klicken Sie auf die Mitte des rechten Stick-Taste oder 'sB'.", "Espere 4 segundos para que el sistema para adquirir una guía de misiles de destino y haga clic en el centro del botón derecho del palo o 'B'.", "4秒后导弹自动在敌人后方开火", "自動追尾システムが敵を自動捕捉するまで4秒待ち.それからミサイル発射せよ.", "Bir hedef füze rehberlik almak ve sağ stick düğmesi veya 'B' merkezine tıklayın sistemi 4 saniye bekleyin."));

            // Yes/no question with no placeholder, so the server being joined is not named in the
            // text. All nine texts end with a question mark; the Japanese one uses the full-width
            // form.
            Dictionary.Add(LocalizationKey.StopServerAndJoinNew, new LocalizedString("Do you want to leave your current game and join another server?", "현재 게임을 나가고 다른 서버에 참여하시겠습니까?", "Вы хотите остановить свой локальный сервер и зайти на этот?", "Voulez-vous arrêter le serveur local et rejoindre ce serveur?", "Möchten Sie Ihren lokalen Server stoppen und dem Server beitreten?", "Quieres detener tu servidor local y unirte a este servidor?", "你是否想退出该服务器,进入另一个服务器?", "ローカルサーバーからこちらに移りますか？", "Yersel serverinizi bırakıp bu servere girmek ister misiniz?"));

            // Fixed message with no placeholder, separate from the Password, UsePassword and
            // EnterPasswordIfYouNeed labels above. Those keys overlap in wording in some languages
            // but are edited independently.
            Dictionary.Add(LocalizationKey.PasswordIsIncorrect, new LocalizedString("The password is incorrect.", "패스워드가 일치하지 않습니다.", "Неверный пароль.", "Le mot de passe est erroné.", "Falsches Passwort.", "La contrasena es incorrecta.", "密码不正确. ", "パスワードが違います", "Yanlış parola"));

            // {0} is the player limit and sits at the end of every text. For example, formatting
            // with 8 gives "Max number of player achieved: 8." in English and "Достигнуто
            // максимальное количество игроков: 8." in Russian. The Japanese text wraps the value
            // in full-width brackets with a counter word after it.
            Dictionary.Add(LocalizationKey.AchievedMaxNumberOfPlayers, new LocalizedString("Max number of player achieved: {0}.", "최대 수의 플레이어에 도달했습니다: {0}.", "Достигнуто максимальное количество игроков: {0}.", "Le nombre de joueurs maximum est atteint: {0}.", "Die maximale Anzahl an Spielern ist erreicht: {0}.", "Maximo numero de jugadores alcanzado: {0}.", "玩家已满员: {0}.", "プレーヤー数はこれ以上増やせません（ {0}名）", "Maksimum oyuncu var: {0}"));

            // Generic error text with no placeholder, so it carries no detail about what failed.
            // Every language opens with an apology, and the Korean and German texts end with a
            // full stop.
            Dictionary.Add(LocalizationKey.Error, new LocalizedString("We are sorry. Error occurred", "죄송합니다. 오류가 발생했습니다.", "Извините. Произошла ошибка", "Désolé. Une erreur est survenue", "Es tut uns leid. Ein Fehler ist aufgetreten.", "Lo siento. Ha ocurrido un error.", "很抱歉,发生错误", "お詫びします.エラーが発生しました", "Üzgünüz. Bir hata oldu."));

            // The key says GoToMissions, but each text asks whether to quit the current mission
            // and pick or start another. Lookups must go by the key; the text is a yes/no question
            // with no placeholder.
            Dictionary.Add(LocalizationKey.GoToMissions, new LocalizedString("Do you want to quit current mission and start another one?", "현재 미션을 그만두고 새로운 미션을 시작하시겠습니까?", "Вы хотите выйти из миссии и выбрать другую?", "Voulez-vous arrêter votre mission et choisir une autre?", "Möchten Sie die Mission stoppen und eine andere starten?", "Quieres dejar su mision y elegir una otra?", "你是否想退出该任务,选择别的? ", "このミッションを中止して他のミッションに移りますか?", "Bu görevden çıkıp, başkasını seçmek ister misiniz?"));

            // NoNetwork and YouNeedToBeConnectedToInternet below are separate keys. In Russian,
            // Japanese and Turkish their texts are the same string, so in those languages both
            // keys read alike.
            Dictionary.Add(LocalizationKey.NoNetwork, new LocalizedString("No internet connection available.", "인터넷 연결이 가능하지 않습니다.", "Интернет недоступен.", "Internet indisponible.", "Das Internet steht nicht zur Verfügung.", "Internet no esta disponible.", "没有可用的网络. ", "インターネットに接続できません", "İnternet bağlantısı yok"));

            // See NoNetwork above: the Russian, Japanese and Turkish texts here repeat that
            // entry's texts exactly. Editing one entry does not change the other.
            Dictionary.Add(LocalizationKey.YouNeedToBeConnectedToInternet, new LocalizedString("You need to be connected to the internet.", "인터넷에 연결이 되어 있어야 합니다.", "Интернет недоступен.", "Vous devez être connecté à l'Internet.", "Sie sollen mit dem Internet verbunden sein.", "Se necesita estar conectado a Internet.", "你需要联网. ", "インターネットに接続できません", "İnternet bağlantısı yok"));

            // Fixed caption with no placeholder. The Japanese text is phrased as an action ("play
            // again") and the Turkish as "play again from the start".
            Dictionary.Add(LocalizationKey.PlayAgain, new LocalizedString("Play Again", "다시 실행", "Играть Снова", "Rejouer", "Nochmal spielen", "Jugar otra vez", "再玩一次", "もう一度プレイする", "Tekrardan oyna"));

            // Caption that joins repairing and playing. It relates to the Repair and RepairConfirm
            // keys further down but shares no stored text with them; the cost shown by
            // RepairConfirm is not part of this string.
            Dictionary.Add(LocalizationKey.RepairAndPlay, new LocalizedString("Repair and play", "수리 후 실행", "Починить и играть", "Réparer et rejouer", "Reparieren und spielen", "Reparar y jugar", "修理后开始", "修理してプレイする", "Tamir edip oynamak"));

            // The key says English, but most texts speak of digits and Latin letters; the Chinese
            // one says English letters. The English, Korean and Japanese texts end with a full
            // stop and the Turkish does not. There is no placeholder.
            Dictionary.Add(LocalizationKey.UseEnglish, new LocalizedString("Use only numbers and letters of the Latin alphabe.", "라틴 알파벳의 숫자와 문자를 사용.", "Используйте только цифры и буквы латинского алфавита.", "Utilisez uniquement des chiffres et des lettres de l'alphabet latin.", "Verwenden Sie bitte nur Zahlen und Buchstaben des lateinischen Alphabets.", "Por favor utiliza sólo números y letras del alfabeto latino.", "只能使用数字和英文字母", "ラテンアルファベットのみの数字と文字を使用", "Latin alfabesinin sadece rakam ve harf kullanın"));

            // Fixed sentence, no placeholder. It is separate from BuyHelicopter and
            // SelectHelicopter; those hold captions, this one holds a requirement message.
            Dictionary.Add(LocalizationKey.YouShouldBuyHelicopter, new LocalizedString("You have to buy a helicopter.", "헬리콥터를 구매하여야 합니다.", "Вам необходимо купить вертолет.", "Vous devez achèter un hélicoptère.", "Sie sollen einen Hubschrauber kaufen.", "Tienes que comprar un helicoptero.", "你需要购买直升机", "ヘリコプターを購入してください", "Bir helikopter satın almanız lazım"));

            // The key names a store, but the texts only ask the player to rate the game and name
            // no store. The game name appears in Latin letters in every language, so a rename
            // means editing all nine.
            Dictionary.Add(LocalizationKey.RateTheGameOnAppStore, new LocalizedString("If you like CHAOS, please rate it. Thanks!", "카오스를 좋아하신다면, 평가해 주세요. 감사합니다!", "Если Вам нравится CHAOS, пожалуйста, оцените. Спасибо!", "Si vous aimez CHAOS, laissez une evaluation. Merci!", "Falls Sie CHAOS mögen, dann bewerten Sie es bitte. Vielen Dank!", " Si te gusta CHAOS, valoralo por favor. Gracias!", "如果你喜欢CHAOS，请给它打分吧. 谢谢! ", "CHAOSが気に入りましたら,評価してください.ありがとうございます！", "CHAOS’u beğeniyorsanız lütfen yorumlarınızı yazınız! Teşekkür ederiz."));

            // Ring/Кольцо
            Dictionary.Add(LocalizationKey.MissionRingsFirstRing,
                new LocalizedString("Fly through the ring to start.", "시작하려면 링 속을 통과해 비행하세요.", "Чтобы начать, пролетите через первое кольцо.", "Volez à travers l'anneau pour commencer.", "Fliegen Sie durch den Ring zum beginnen", "Vuela a traves del anillo para empezar. ", "飞过第一个环圈，任务开始", "開始するには,最初のリングを通り抜けてください.", "Başlamak için, birinci çember içinden geçin"));
            // Unit word with no placeholder, lower-case in the Latin-script languages. It does not
            // hold a number, so the text reads as a word to set after one. Seconds near the end of
            // the method holds the one-letter abbreviation instead.
            Dictionary.Add(LocalizationKey.MissionRingsSeconds,
                new LocalizedString("seconds", "초", "секунд", "secondes", "Sekunden", "segundos", "秒", "秒", "saniye"));

            // Игрок/игрок
            Dictionary.Add(LocalizationKey.MissionCombatPlayer,
                new LocalizedString("Player", "플레이어", "Игрок", "Joueur", "Spieler", "Jugador", "玩家", "プレーヤー", "Oyuncu"));

            // Компьютер/компьютер
            Dictionary.Add(LocalizationKey.MissionCombatComputer,
                new LocalizedString("Computer", "컴퓨터", "Компьютер", "Ordinateur", "Computer", "Ordenador", "电脑", "コンピュータ", "Bilgisayar"));

            // Фраг/фрагов
            Dictionary.Add(LocalizationKey.MissionCombatFrags,
                new LocalizedString("Frags", "수류탄", "Фраги", "Frags", "Frags", "Frags", "杀害", " 殺傷", "Fraglar"));

            // WINNERS/ПОБЕДИТЕЛИ
            Dictionary.Add(LocalizationKey.Winners,
                new LocalizedString("W I N N E R S", "우 승 자", "П О Б Е Д И Т Е Л И", "G A G N A N T S", "G E W I N N E R", "G A N A D O R E S", "获胜者", "勝者", "K A Z A N A N L A R"));

            // Save/Save
            Dictionary.Add(LocalizationKey.StoreAsSave,
                new LocalizedString("Save", "저장", "Сохранить", "Sauvegarder", "Speichern", "Almacenar", "保存", "保存する", "Kaydet"));

            // Загрузить/Загрузить
            Dictionary.Add(LocalizationKey.Restore,
                new LocalizedString("Load", "불러오기", "Загрузить", "Restaurer", "Laden", "Restaurar", "下载", "ロードする　", "Yükle"));

            // DONE/Выполнено
            Dictionary.Add(LocalizationKey.Done,
                new LocalizedString("Done.", "완료.", "Выполнено.", "Fait.", "Fertig.", "Hecho.", "完成.", "終了", "Tamamlandı"));

            // Saved successfully/Успешно сохранено
            Dictionary.Add(LocalizationKey.StoredSuccessfully,
                new LocalizedString("Saved successfully.", "성공적으로 저장되었습니다.", "Сохранено успешно.", "Sauvegardé.", "Erfolgreich gespeichert.", "Almacenado con exito.", "保存成功", "保存が成功しました", "Başarıyla kaydedildi."));

            // Save failed/Сохранить failed
            Dictionary.Add(LocalizationKey.StorringFailed, new LocalizedString("Save failed. Try again later.", "저장에 실패했습니다. 나중에 다시 시도해 주세요.", "Не удалось сохранить. Попробуйте позже.", "Sauvegarde echouée. Réessayer plus tard.", "Speicherung ist fehlgeschlagen. Versuchen Sie es spater erneut.", " Almacenamiento ha fallado. Intentalo mas tarde.", "保存失败.稍后再试. ", "データを保存できません.再度試してください.", "Kaydedilmedi. Sonra tekrardan deneyin."));

            // Do you want to load?/Вы хотите загрузить?
            Dictionary.Add(LocalizationKey.WouldYouLikeToRestore1,
                new LocalizedString("Would you like to restore profiles?", "프로필을 복구하시겠습니까?", "Вы хотите восстановить профайл?", "Voulez-vous restaurer les profils?", "Möchten Sie Ihr Profil wiederherstellen?", "Quieres restaurar los perfiles?", "你是否想恢复设定档? ", "プロフィールを回復しますか？", "Profilinizi eski haline getirmek ister misiniz?"));

            // {0} stands for the point since which progress would be lost, and its position varies
            // by language. It is in mid-sentence in English but first in Korean and Turkish.
            // Composite formatting fills {0} by index, so the same argument lands correctly in all
            // nine.
            Dictionary.Add(LocalizationKey.WouldYouLikeToRestore2, new LocalizedString("Progress since {0} will be lost.", "{0}부터의 진행사항을 잃게됩니다.", "Прогресс от {0} потеряется.", "L'avancement depuis {0} sera perdu.", "Fortschritt seit {0} wird verlorengehen.", " Los progresos realizados desde {0} se perderan.", "游戏进程从 {0} 将丢失", "{0} 以降の獲得分が失われます", "{0} beri tüm ilerlemeniz kaybolacak"));

            // Do you want to save?/Вы хотите сохранить
            Dictionary.Add(LocalizationKey.WouldYouLikeToStore, new LocalizedString("Would you like to save profiles for {0} pilot(s)?", "{0} 조종사의 프로필을 저장하시겠습니까?", "Вы хотите сохранить профайл? Пилотов: {0}", "Voulez-vous sauvegarder les profils pour {0} pilote(s)?", "Möchten Sie das Profil für {0} Pilot(en) speichern?", "Quieres guardar los perfiles de {0} piloto(s)?", "你是否想保存设定档?{0} 位飞行员", "パイロット{0} 人のプロフィールを保存しますか？", "Profilinizi kaydetmek ister misiniz? Pilot sayısı {0}"));

            // Сохранено/Последнее сохранение
            Dictionary.Add(LocalizationKey.LastStoredAt, new LocalizedString("Last saved at {0}", "{0}에 마지막으로 저장되었습니다", "Cохранено {0}", "Dernière sauvegarde le {0}", "Zuletzt gespeichert bei {0}", " Ultimo almacenamiento a las {0}", "{0} 保存成功", "最終保存時：{0} ", "Kaydedildi {0}"));

            // The key is spelled RestorringFailed and must be referenced that way. It pairs with
            // StorringFailed above: save versus restore failure, both ending with a request to try
            // again later, with no placeholder.
            Dictionary.Add(LocalizationKey.RestorringFailed, new LocalizedString("Restoring failed. Try again later.", "복구에 실패했습니다. 나중에 다시 시도해 주세요.", "Не удалось восстановить. Попробуйте позже.", "Restauration echouée. Réessayer plus tard.", "Laden ist fehlgeschlagen. Bitte versuchen Sie es später erneut.", "Restauracion ha fallado. Intentalo mas tarde.", "恢复失败.稍后再试. ", "回復できません.少し後に試してください", "Profilinizi eski haline getiremedik. Daha sonra tekrardan deneyin."));

            // TeamWon and TeamLost below form a pair. Several texts put the verb in capitals (WON,
            // ПОБЕДИЛА, GAGNÉ), and that casing is stored as is, not applied by code here.
            Dictionary.Add(LocalizationKey.TeamWon, new LocalizedString("Team WON", "팀 승리", "Команда ПОБЕДИЛА", "L'équipe a GAGNÉ", "SIEG von Team", "Equipo GANO", "团队获胜", "チームは勝利しました", "Takım KAZANDI"));

            // Counterpart of TeamWon, with capitals in the same places: LOST, ПРОИГРАЛА, PERDU,
            // PERDIO, YENİLDİ.
            Dictionary.Add(LocalizationKey.TeamLost, new LocalizedString("Team LOST", "팀 패배", "Команда ПРОИГРАЛА", "L'équipe a PERDU", "NIEDERLAGE von Team", "Equipo PERDIO", "团队失败", "チームは敗北しました", "Takım YENİLDİ"));

            // The key says game but the texts say round in most languages. French says jeu, the
            // game. There is no placeholder.
            Dictionary.Add(LocalizationKey.GameFinished, new LocalizedString("Round finished", "라운드 완료", "Раунд окончен", "Jeu terminé", "Runde beendet", "Ronda terminada", "该回合结束了", "ラウンド終了です", "Raunt bitti"));

            // {0} is the reference helicopter, presumably its name as set by the caller. For
            // example, with "Alpha" the English reads "Select a helicopter inferior to Alpha." The
            // Korean and Japanese texts put {0} first and the rest after it.
            Dictionary.Add(LocalizationKey.MaxHelicopterForRoom, new LocalizedString("Select a helicopter inferior to {0}.", "{0}보다 낮은 헬리콥터를 선택하세요.", "Выберите вертолет не лучше, чем {0}.", "Sélectionner un hélicoptère inférieur a {0}.", "Wählen Sie einen Hubschrauber aus, der schlechter ist als {0}.", "Elige un helicoptero inferior a {0}.", "请选择 {0} 架直升机. ", "{0} 以下のヘリコプターを選んでください", "en azından {0} gibi helikopteri seçin"));

            // The limit of five pilots is written as a digit in all nine texts, not read from
            // code. If the real limit changes, every string here needs editing, and the key name
            // with Five in it stays as it stands.
            Dictionary.Add(LocalizationKey.CannotCreateMoreThanFivePilots, new LocalizedString("Cannot create more than 5 pilots.", "5명 이상의 조종사를 생성할 수 없습니다.", "Нельзя создать больше 5 пилотов.", "Ne peut pas créer plus de 5 pilotes.", "Kann nicht mehr als 5 Piloten erstellen.", "No se puede crear mas de 5 pilotos.", "不能超过5名飞行员. ", "パイロットは5名までしか登録できません", "5 pilottan fazla kuramazsınız"));

            // Repair/Восстановление v1.16
            Dictionary.Add(LocalizationKey.Repair, new LocalizedString("Repair", "수리0", "Починить", "Réparer", "Reparieren", "Reparar", "修理", "修理する", "Tamir et"));

            // Crashes/Анализ v1.16
            Dictionary.Add(LocalizationKey.Crashes, new LocalizedString("Crashes", "추락", "Крушения", "Crashs", "Abstürze", "Choques", "坠毁", "衝突", "Kazalar"));

            // Flown/Анализ v1.16
            Dictionary.Add(LocalizationKey.Flown, new LocalizedString("Flown", "비행", "Налет", "Vole", "Geflogen", "Volado", "飞行", "飛行時間", "Baskın"));

            // Victim/Погоня v1.16
            Dictionary.Add(LocalizationKey.VictimGame, new LocalizedString("Rush", "돌진", "Погоня", "Accélérer", "Rush", " Persecucion", "追逐", "追跡", "Kovalama"));

            // Use speed blur -> Размытие спидов v.1.16
            Dictionary.Add(LocalizationKey.UseSpeedBlur, new LocalizedString("Speed blur", "스피드 블러", "Размытие", "Flou", "Blur", " Desenfoque", "模糊", "ブラー（ぼやけ）", "Bulanıklık"));

            // Wear/Состояние
            Dictionary.Add(LocalizationKey.Wear, new LocalizedString("Condition", "조건", "Состояние", "État", "Zustand", " Condicion", "状况", "状態", "Durum"));

            // Damage/Урон
            Dictionary.Add(LocalizationKey.Damage, new LocalizedString("Damage", "데미지", "Урон", "Dommage", "Schaden", " Daño", "损失", "損害", "Zaiyat"));

            // Repair Confirm v1.16
            Dictionary.Add(LocalizationKey.RepairConfirm, new LocalizedString("Would you like to repair the helicopter for {0}?", "{0}으로 헬리콥터를 수리하시겠습니까?", "Вы хотите починить вертолет за {0}?", "Voulez-vous réparer l'hélicoptère pour {0}?", "Möchten Sie den Helikopter für {0} reparieren?", "Quieres reparar el helicoptero por {0}?", "你是否想花费 {0}修理直升机?", "ヘリコプターを {0} で修理しますか？", "Helikopteri {0} için tamir etmek ister misiniz?"));

            // NotEnoughMoney v1.16
            Dictionary.Add(LocalizationKey.NotEnoughMoney, new LocalizedString("Not enough money", "돈이 부족합니다", "Недостаточно денег", "Pas assez d'argent", "Nicht genug Geld", "No hay suficiente dinero", "金币不足", "資金が足りません", "Paranız yetmiyor"));

            // NotEnoughMoney v1.16
            Dictionary.Add(LocalizationKey.NotEnoughMoneyItCosts, new LocalizedString("Not enough money. It costs {0}.", "돈이 부족합니다. 이 것의 가격은 {0} 입니다.", "Недостаточно денег. Это стоит {0}.", "Pas assez d'argent. Coût {0}.", "Nicht genug Geld. Es kostet {0}.", "No hay suficiente dinero. Cuesta {0}.", "金币不足.所需金额为 {0}.", "資金が足りません.{0} 必要です", "Paranız yetmiyor. Ücreti {0}"));

            // Cost v1.16
            Dictionary.Add(LocalizationKey.Cost, new LocalizedString("Cost ", "비용 ", "Цена ", "Coût ", "Wert ", "Costo ", "价格 ", "料金 ", "Ücret"));

            // Cost for the game at Local bank
            Dictionary.Add(LocalizationKey.CostGameMessage, new LocalizedString("You bet {0} gold in this round？ ", "이 라운드에서 {0} 금을 내기 ? ", "Внести в общий банк {0} золота ?", "Vous pariez {0} or dans cette tour? ", "Darauf können Sie wetten {0} Gold in dieser Runde ? ", "¿Aportar {0} oro a la banca? ", "你决定下注{0}金币参与本局比赛吗？ ", "あなたはこのラウンドで{0 }の金を賭ける？ ", "Bu turda {0} altın bahis ?"));

            //  No Profiles to try to Restore/Нет файла сохранения
            Dictionary.Add(LocalizationKey.NoProfilesToRestore, new LocalizedString("No profiles to restore.", "복구할 프로필이 없습니다.", "Нет профайлов для восстановления.", "Pas de profils à restaurer.", "Keine Profile zum wiederherstellen.", "No hay perfiles para restaurar.", "没有可恢复的设定档", "復旧の為のプロフィールがありません", "Profil bulunmadı"));

            // The two site names are the same in all nine texts; only the sentence around them is
            // translated, so a change of source means editing nine strings.
            Dictionary.Add(LocalizationKey.DescriptionTakenFrom, new LocalizedString("Descriptions are taken from www.airwar.ru and www.wikipedia.org", "설명은 www.airwar.ru 와 www.wikipedia.org 에서 보시길 바랍니다", "Информация взята с сайта www.airwar.ru и www.wikipedia.org", "La description provient des sites web www.airwar.ru et www.wikipedia.org", "Erläuterungen sind von den Websites www.airwar.ru and www.wikipedia.org", "La descripcion es de los sitios web www.airwar.ru and www.wikipedia.org", "说明的来源来自 www.airwar.ru 与 www.wikipedia.org 网页", "説明文は www.airwar.ru および www.wikipedia.org より引用しました.", "Bilgi, www.airwar.ru и www.wikipedia.org sitesinden alındı"));

            // Use hit effects -> Эффекты попаданий v.1.16
            Dictionary.Add(LocalizationKey.UseHitEffects, new LocalizedString("Hit effects", "힛 효과", "Эффекты попаданий", "Effets de tir", "Treffereffekte", " Efectos del impacto", "击中效果", "命中時の効果", "Vuruş efektleri"));

            // Control mode/Управление
            Dictionary.Add(LocalizationKey.ControlMode, new LocalizedString("Control mode", "콘트롤 모드", "Управление", "Contrôl mode", "Steuerungsmodus", "Control mode", "控制模式", "操縦", "Kontrol"));

            // All nine texts are three dots, so this key displays the same in every language.
            // Changing it for one language means replacing that slot's literal.
            Dictionary.Add(LocalizationKey.ConnectingToItunes, new LocalizedString("...", "...", "...", "...", "...", "...", "...", "...", "..."));

            // Localization and transfer V. 1.17 (french, turkisk, manuals on control, unmotioning frags etc.)
                // Language: French
            Dictionary.Add(LocalizationKey.French, new LocalizedString("French", "프랑스어", "Французский", "Français", "Französisch", "French", "法", "フランス語", "Fransızca"));
                // Language: Turkish
            Dictionary.Add(LocalizationKey.Turkish, new LocalizedString("Turkish", "터키의", "Турецкий", "Turque", "Türkisch", "Turco", "土耳其", "トルコ", "Türkçe"));
                // Manual
            Dictionary.Add(LocalizationKey.Axis, new LocalizedString("Axis", "축", "Ось", "Axis", "Achse", "Axis", "轴", "軸", "Mihver"));
            // Axis above and Button here are a pair of single-word labels. The French and Spanish
            // texts of Axis are the English word, while here only Spanish keeps it.
            Dictionary.Add(LocalizationKey.Button, new LocalizedString("Button", "버튼", "Кнопка", "Bouton", "Taste", "Button", "按钮", "ボタン", "Düğme"));
            // The key is spelled Forwad and must be referenced that way. The Spanish slot holds
            // the same letters as the key name.
            Dictionary.Add(LocalizationKey.Forwad, new LocalizedString("Forward", "포워드", "Вперед", "En avant", "Vorne", "Forwad", "往前", "前進", "İleri"));
            // Single-word label, identical to the English word in French, German and Spanish.
            // There is no placeholder.
            Dictionary.Add(LocalizationKey.Rotation, new LocalizedString("Rotation", "회전", "Вращение", "Rotation", "Rotation", "Rotation", "转动", "旋回", "Dönme"));
            // The Russian and Turkish texts mean gaining altitude rather than the English word
            // Vertical, so the label names the climb axis in those languages. The Japanese and
            // Chinese texts match the AccelerometerVerticalSensitivity wording.
            Dictionary.Add(LocalizationKey.Vertical, new LocalizedString("Vertical", "수직", "Набор высоты", "Vertical", "Vertikal", "Vertical", "垂直", "垂直", "İrtifa kazanma"));
            // The key is Strafe but the English text is "Move aside". The Russian and Spanish
            // texts use the strafe term itself, so a search for one spelling won't find every
            // slot.
            Dictionary.Add(LocalizationKey.Strafe, new LocalizedString("Move aside", "이동", "Стрейф", "Glisser de côté", "Bewegen", "Strafe", "扫射", "掃射", "Yönelenme"));
            // The Russian, French and Turkish texts mean pressing forward, while the others mean
            // moving forward. The entry holds an instruction, not a control name.
            Dictionary.Add(LocalizationKey.MoveForward, new LocalizedString("Move forward", "앞으로 이동", "Нажмите вперед", "Appuyez en avant", "Vorwärts bewegen", "Move forward", "向前", "前進", "‘İleri’ye basın"));
            // Turn instruction. Of the direction prompts here only this one and StrafeToTheRight
            // below name right; this method adds no left counterparts.
            Dictionary.Add(LocalizationKey.RotateToTheRight, new LocalizedString("Turn right", "오른쪽으로 턴", "Поверните вправо", "Tournez à droite", "Nach rechts drehen", "Gira a la derecha", "向右拐", "右旋回させよ", "Sağa dönün"));
            // Like MoveForward, the Russian, French and Turkish texts mean pressing up rather than
            // moving up. There is no placeholder.
            Dictionary.Add(LocalizationKey.MoveUp, new LocalizedString("Move up", "위로 이동", "Нажмите вверх", "Appuyez en haut", "Nach oben bewegen", "Mueve hacia arriba", "向上", "上に向けて押せ", "‘Yukarı’ya basın"));
            // Sideways-right instruction, using the strafe word in Russian, Chinese and Japanese;
            // it differs from RotateToTheRight above, which turns rather than slides.
            Dictionary.Add(LocalizationKey.StrafeToTheRight, new LocalizedString("Move right", "오른쪽으로 이동", "Стрейф вправо", "Glissez à droite", "Nach rechts bewegen", "Mueve a la derecha", "向右扫射", "右に機銃掃射", "Sağa yönlenmek"));
            // Lead-in with no placeholder, so any control name follows it outside this string. The
            // Turkish text is a postposition phrase ("ile ateş edin") whose word order doesn't
            // match the English.
            Dictionary.Add(LocalizationKey.FireBy, new LocalizedString("Fire by", "발사", "Стреляйте используя", "Tirez avec", "Feuer durch", "Dispara con", "射击使用", "使用しながら射撃せよ", "ile ateş edin"));
                // Languages
            Dictionary.Add(LocalizationKey.German, new LocalizedString("German", "독일어", "Немецкий", "Allemand", "Deutsch", "Aleman", "德", "ドイツ語", "Almanca"));
            // Language name. The German slot holds the English word "Spanish", unlike the German
            // entry just above, which uses Deutsch. There is no placeholder.
            Dictionary.Add(LocalizationKey.Spanish, new LocalizedString("Spanish", "스페인어", "Испанский", "Espagnol", "Spanish", "Espanol", "西班牙", "スペイン語", "İspanyolca"));
                // Delete confirmation for pilots&
            Dictionary.Add(LocalizationKey.DoYouReallyWantToDelete, new LocalizedString("Do you really want to remove {0}?", "{0} 를 정말 해고하시겠습니까?", "Вы действительно хотите удалить {0}?", "Voulez-vous vraiment renvoyer {0}?", "Möchten Sie wirklich feuern {0}?", "Quieres despedir a {0}?", "你真的要删除 {0}?"," {0}を解雇しますか？", "{0} silmek istediğinizden emin misiniz?"));
                // Rewards
            Dictionary.Add(LocalizationKey.Rewards, new LocalizedString("Rewards", "보상", "Награды", "Décorations", "Belohnungen", "Premios", "奖章", "戦功", "Ödüller"));
            // Intro line for a list of rewards; it takes no placeholder, so the rewards themselves
            // are not part of the string.
            Dictionary.Add(LocalizationKey.IssuedNextRewards, new LocalizedString("You have been issued next rewards", "다음 보상이 지급되었습니다", "Вы заслужили следующие награды", "Vous meritez être décoré de", "Ihnen wurden neue Belohnungen zugeteilt", "Te has ganado los siguientes premios", "你获得奖章", "以下の戦功を得ました", "Şu ödülleri kazandınız"));
            // Short praise; the German and Chinese texts end with an exclamation mark, the others
            // don't.
            Dictionary.Add(LocalizationKey.WellDone, new LocalizedString("Well Done", "잘 했어요", "Молодчина", "Bien joué", "Gut gemacht!", "Bien hecho", "太棒了! ", "よし！", "Aferin"));
            // Caption, no placeholder. The French text drops the verb and reads as a title ("all
            // decorations").
            Dictionary.Add(LocalizationKey.ViewAllRewards, new LocalizedString("View All Rewards", "모든 보상 보기", "Смотреть все награды", "Toutes les décorations", "Alle Belohnungen anzeigen", "Ver todos los premios", "查看所有奖励", "全ての戦功をみる", "Ödüllere bakmak"));
            // Empty-state message for the rewards list; fixed sentence with no count.
            Dictionary.Add(LocalizationKey.NoRewardsYet, new LocalizedString("You haven't been given any rewards", "당신은 어떠한 보상도 받지 않았습니다", "Вы ещё не награждались", "Vous n'avez pas été decorés", "Ihnen wurden keine neuen Belohnungen zugeteilt", "Todavia no tienes ningun premio", "你还没有获得奖章", "まだ戦功がありません", "Henüz ödülünüz yok"));
            // Single-player and multiplayer frag labels come as a pair. The German texts use
            // Kills, as the Frags key near the top of the method does.
            Dictionary.Add(LocalizationKey.FragsAtSingleplayer, new LocalizedString("Singleplayer frags", "싱글플레이어 수류탄", "Фраги в одиночной", "Frags d'un seul joueur", "Einzelspielerkills", "Frags en solo jugador", "单人游戏的杀害", "単独プレーでの殺傷", "Bir oyuncu frag"));
            // Multiplayer counterpart of the line above. The Russian and Turkish texts say online
            // rather than multiplayer.
            Dictionary.Add(LocalizationKey.FragsAtMultiplayer, new LocalizedString("Multiplayer frags", "멀티플레이어 수류탄", "Фраги в онлайн", "Frags de multijoueur", "Mehrspielerkills", "Frags en multijugador", "在线杀害", "マルチプレーヤーでの殺傷", "Online oyununda frag"));
            // First of four statistic labels: won, lost, joined, left. None carries a number; each
            // is a label meant to stand beside one.
            Dictionary.Add(LocalizationKey.GamesWon, new LocalizedString("Games won", "승리한 게임", "Игр выиграно", "Jeux gagnés", "Gewonnene Spiele", "Juegos ganados", "赢得的游戏", "ゲームは勝利しました", "Kazandığınız oyun"));
            // Statistic label; counterpart of GamesWon, with no placeholder.
            Dictionary.Add(LocalizationKey.GamesLost, new LocalizedString("Games lost", "패배한 게임", "Игр проиграно", "Jeux perdus", "Verlorene Spiele", "Juegos perdidos", "失败的游戏", "ゲームは敗北しました", "Yenildiğiniz oyun"));
            // Statistic label. The Russian, French and Spanish texts say started rather than
            // joined.
            Dictionary.Add(LocalizationKey.GamesJoined, new LocalizedString("Games joined", "참여한 게임", "Игр начато", "Jeux commencés", "Spiel beigetreten", "Juegos empezados", "加入的游戏", "ゲーム開始", "Başladığınız oyun"));
            // Statistic label for abandoned games. The German and Spanish texts mean games left
            // behind, not games remaining.
            Dictionary.Add(LocalizationKey.GamesLeft, new LocalizedString("Games left", "남은 게임", "Игр покинуто", "Jeux abandonnés", "Verlassene Spiele", "Juegos dejados", "退出的游戏", "ゲームは放棄されました", "Bıraktığınız oyun"));
            // First of three accuracy labels: bullet, missile, guided. None contains a % sign or a
            // placeholder.
            Dictionary.Add(LocalizationKey.BulletAccuracy, new LocalizedString("Bullet accuracy", "총알 정확도", "Точность пуль", "Précision de tires", "Zielgenauigkeit", "Precision de bala", "射击子弹准确度", "機銃精度", "Mermilerin isabeti"));
            // Missile accuracy label. Korean and Chinese use the rocket word, matching the Rocket
            // key above.
            Dictionary.Add(LocalizationKey.MissileAccuracy, new LocalizedString("Missiles accuracy", "로켓탄 정확도", "Точность ракет", "Précision de missiles", "Raketengenauigkeit", "Precision de misil", "火箭弹准确度", "ミサイル精度", "Füzelerin isabeti"));
            // Guided-missile accuracy label. The Russian text is cut short with a full stop
            // (наводящ.).
            Dictionary.Add(LocalizationKey.GuidedAccuracy, new LocalizedString("Guided accuracy", "미사일 정확도", "Точность наводящ.", "Précision de guidée", "Gelenktengenauigkeit", "Precision de guiado", "导弹准确度", "誘導ミサイル精度", "Güdümlü füzelerin isabeti"));
            // Lower-case in most scripts, so the phrase reads as text to set where a number would
            // otherwise stand. There is no placeholder.
            Dictionary.Add(LocalizationKey.NotShot, new LocalizedString("not shot", "발사 안됨", "не стрелял", "n'a pas tiré", "nicht geschossen", "sin disparos", "未射击的", "射撃せず", "ateş etmedi"));

            // Chat hint text/текст всплывающей подсказки в окне сообщения
            Dictionary.Add(LocalizationKey.KeyboardHintMessage, new LocalizedString("Enter your message", "메시지를 입력하세요", "Введите Ваше сообщение", "Entrez votre message", "Geben Sie Ihre Nachricht ein", "Escriba tu mensaje", "请输入你的信息", "メッセージを入力", "Mesajınızı Girin"));

            // Прибавление горючего +{int gas value}/Горючее
            Dictionary.Add(LocalizationKey.Fuel, new LocalizedString("Fuel", "연료", "Топливо", "Carburant", "Treibstoff", "Combustible", "燃料", "燃料", "Yakıt"));
            // Refuel caption paired with Fuel above; both are fixed words with no amount.
            Dictionary.Add(LocalizationKey.Refuel, new LocalizedString("Refuel", "재급유", "Заправить", "Ravitailler", "Auftanken", "Repostar", "补充燃料", "燃料補給", "Yakıt doldurmak"));
            // Low fuel message/Недостаточно топлива
            Dictionary.Add(LocalizationKey.LowFuel, new LocalizedString("You're out of fuel.", "연료가 다 떨어졌습니다.", "У Вас недостаточно топлива.", "Le niveau de carburant est faible.", "Sie haben keinen Treibstoff mehr.", "Te acabo el combustible.", "你的燃料不够了. ", "燃料不足です", "Yakıtınız yetmiyor"));
            // No gas error message/Нет горючего сообщение об ошибке
            Dictionary.Add(LocalizationKey.NoFuel, new LocalizedString("No Fuel", "연료 없음", "Нет топлива.", "Pas de carburant", "Kein Kraftstoff", "No hay combustible", "没有燃料", "いいえ燃料ません", "Yakıt yok"));
            // Hours/часы
            Dictionary.Add(LocalizationKey.Hours, new LocalizedString("h", "시간", "ч", "h", "h", "h", "点", "時間", "s"));
            // Minutes/минуты
            Dictionary.Add(LocalizationKey.Minutes, new LocalizedString("m", "분", "м", "m", "m", "m", "分", "分", "d"));
            // Seconds/секунды
            Dictionary.Add(LocalizationKey.Seconds, new LocalizedString("s", "초", "c", "s", "s", "s", "秒", "秒", "i"));
            // Вы хотите покупить газ?/Вы хотите покупать газ?
            Dictionary.Add(LocalizationKey.DoYouWantToBuyFuel1,
                new LocalizedString("Do you really want to buy fuel?", "정말 연료를 구매하시겠습니까?", "Вы хотите купить топливо?", "Voulez-vous acheter du carburant?", "Möchten Sie Treibstoff kaufen?", "De verdad quieres comprar combustible? ?", "你是否想购买燃料? ", "燃料を購入しますか？", "Yakıt almak ister misiniz?"));
            // Two placeholders: {0} is minutes of flight and {1} the gold price, by the English
            // text. With 15 and 30 the English reads "Buy fuel for 15 minutes of flight for 30
            // gold?". The Korean and Japanese texts place {1} before {0}, which works only because
            // composite formatting fills by index, not by position.
            Dictionary.Add(LocalizationKey.DoYouWantToBuyFuel2,
                new LocalizedString("Buy fuel for {0} minutes of flight for {1} gold?", "당신은 {1} 금에 비행 {0} 분 동안 연료를 구입 하시겠습니까?", "Купить топливо для {0} минут полета за {1} золота?", "Voulez-vous acheter du carburant pour {0} minutes de vol, à {1} de l'or?", "Möchten Sie Kraftstoff für {0} Minuten des Fluges für {1} Gold kaufen?", "Quiere Usted comprar combustible para {0} minutos de vuelo por {1} de oro?", "购买飞行{0}分钟的燃料需要{1}的金币？", "あなたは、{1}の金で飛行の{0}分の燃料を購入したいですか？", "{0}dakika gidebileceğiniz yakıt miktarı {1} altına satın almak ister misiniz?"));
            // У вас полный бак/Вы имеете полный бак газа
            Dictionary.Add(LocalizationKey.YouHaveMaxFuelLevel, new LocalizedString("You have max fuel level.", "당신은 연료의 높은 수준을 가지고.", "У вас максимальный уровень топлива.", "Vous avez le niveau maximum de carburant.", "Sie haben max Kraftstoffstand.", "Usted tiene max nivel de combustible.", "你的燃料已经充足.", "あなたは、燃料の最高レベルを有する.", "Yakıtınız full"));

            // The English and Japanese texts name the App Store; the others write app-store or
            // Appstore. There is no placeholder for a version number.
            Dictionary.Add(LocalizationKey.NewVersionAvailable, new LocalizedString("New version is available on the App Store", "앱스토어에서 새로운 버전을 다운 받을 수 있습니다", "Новая версия доступна на app-store", "La nouvelle version est disponible sur app-store", "Eine neue Version steht im Appstore zur Verfügung", "La nueva version esta disponible en el app-store", "新版本可以在app-store下载 ", "新バージョンはApp Storeにあります", "App-store’da yeni versiyon var"));

            // Fixed sentence, no placeholder. IncorrectGameVersion below repeats these texts in
            // six of its nine slots.
            Dictionary.Add(LocalizationKey.UpdateToEnterMultiplayer, new LocalizedString("Please, update your game to enter multiplayer mode.", "멀티플레이어 모드로 실행하려면 게임을 업데이트하시길 바랍니다.", "Пожалуйста, обновитесь для игры в мультиплеер.", "Veillez mettre à jour votre jeu pour entrer dans le mode multijoueur.", "Bitte aktualisieren Sie das Spiel für den Mehrspielermodus.", "Por favor, actualiza tu juego para entrar en el modo multijugador.", "进入多人类型需要先升级你的游戏. ", "ゲームをアップデートすればマルチプレイヤーモードにすることができます.", "Birden fazla oyuncuyla oynamak için lütfen oyunun versiyonunu yenileyin"));

            // The English and Russian texts mention a tournament. The Korean, French, German,
            // Spanish, Chinese, Japanese and Turkish texts are the same strings as
            // UpdateToEnterMultiplayer above.
            Dictionary.Add(LocalizationKey.IncorrectGameVersion, new LocalizedString("Please  update your game to play tournament.", "멀티플레이어 모드로 실행하려면 게임을 업데이트하시길 바랍니다.", "Пожалуйста обновите игру для участия в тирнире.", "Veillez mettre à jour votre jeu pour entrer dans le mode multijoueur.", "Bitte aktualisieren Sie das Spiel für den Mehrspielermodus.", "Por favor, actualiza tu juego para entrar en el modo multijugador.", "进入多人类型需要先升级你的游戏. ", "ゲームをアップデートすればマルチプレイヤーモードにすることができます.", "Birden fazla oyuncuyla oynamak için lütfen oyunun versiyonunu yenileyin"));

            // User_Registered_On_Another_Tournament
            Dictionary.Add(LocalizationKey.User_Registered_On_Another_Tournament, new LocalizedString("You are already registered in another tournament", "당신은 이미 다른 대회에 등록", "Вы уже зарегестрированы на другом турнире", "Vous êtes déjà inscrit dans un autre tournoi", "Sie sind bereits in einem anderen Turnier angemeldet", "Ya estás registrado en otro torneo.", "您已经在其他的比赛中注册啦，不能重复哟", "あなたはすでに別のトーナメントに登録されている", "Zaten başka bir turnuvaya kayıtlı"));
            // Registration_is_finished
            Dictionary.Add(LocalizationKey.Registration_is_finished, new LocalizedString("Registration finished", "등록 완료", "Регистрация на турнир завершена", "enregistrement terminé", "Registrierung beendet", "La inscripción para el torneo está cerrada.", "比赛注册成功啦", "登録が終了", "Kayıt bitmiş"));
            // Fuel - basic
            Dictionary.Add(LocalizationKey.FuelForToday, new LocalizedString("Fuel left:", "남은 연료:", "Осталось топлива:", "Reserve de carburant:", "Treibstoff übrig:", "Combustible restante:", "燃料剩余: ", "燃料残量：", "Yakıt kaldı:"));

            // Fixed three-sentence message, no placeholder. It is separate from ServerIsInactive
            // and NoNetwork, so each keeps its own wording.
            Dictionary.Add(LocalizationKey.NoServersAvailable, new LocalizedString("Sorry. No servers available. Try again later.", "죄송합니다. 가능한 서버가 없습니다. 나중에 다시 시도해주세요.", "Извините. Нет доступных серверов. Попробуйте позже.", "Desolé. Il n'y a pas de serveurs disponibles. Réessayez plus tard.", "Entschuldigung, es stehen keine Server zur Verfügung. Versuchen Sie es bitte später noch einmal.", "Lo siento. No hay servidores disponibles. Intentalo mas tarde.", "对不起,没有可用的服务器,稍后再试", "申し訳ありませんがサーバーに入れません.もう一度トライしてください.", "Üzgünüz. Uygun server yok. Sonra tekrardan deneyin."));

            // Gold
            Dictionary.Add(LocalizationKey.Gold, new LocalizedString("Gold", "골드", "Золота", "Or", "Gold", "Oro", "金币", "金貨", "Altın"));
            // Silver
            Dictionary.Add(LocalizationKey.Silver, new LocalizedString("Silver", "실버", "Серебра", "Argent", "Silber", "Plata", "银币", "銀貨", "Gümüş"));

            // Доп бонус VIP?
            Dictionary.Add(LocalizationKey.YouWillGetBonus, new LocalizedString(" + {0}% bonus", " + {0}% 보너스", " + {0}% бонус", " + {0}% Bonus", " + {0}% Bonus", " + {0}% bono", " + {0}% 加成", " + {0}% ボーナス", " + {0}% Bonus"));
            // Вы потратили
            Dictionary.Add(LocalizationKey.YouSpend, new LocalizedString("You spend", "를 사용했습니다", "Вы тратите", "Vous dépensez", "Sie haben ausgegeben", "Gastas", "你花", "支払い", "Harcıyorsunuz"));
            // Недостаточно золота
            Dictionary.Add(LocalizationKey.NotEnoughGold, new LocalizedString("Not enough gold.", "골드가 부족합니다.", "Недостаточно золота.", "Pas assez d'or.", "Sie haben nicht genug Gold.", "No hay suficiente oro.", "金币不够", "金貨が不足です", "Altın yetmiyor"));
            // Подтвердить/Подтвердить
            Dictionary.Add(LocalizationKey.Confirm, new LocalizedString("Confirm", "확인", "Подтвердить", "Confirmer", "Bestätigen", "Confirmar", "确认", "確認", "Onayla"));
            // Вам купил
            Dictionary.Add(LocalizationKey.YouPurchased, new LocalizedString("You purchased", "를 구매하였습니다", "Вы купили", "Vous avez acheté", "Sie haben gekauft", "Has comprado", "你购买了", "購入しました", "Satın aldınız"));
            // Gold to money
            Dictionary.Add(LocalizationKey.GoldToSilver, new LocalizedString("Gold to money", "골드를 돈으로", "Золото в деньги", "Or contre monnaie", "Gold zu Geld", "Oro al dinero", "金币换成钱", "金貨を資金に換える", "Altını paraya çevir"));
            // Опция калибровки
            Dictionary.Add(LocalizationKey.CalibrationNotice, new LocalizedString("Put your device in a comfortable position and touch the screen to continue", "편안한 장소에 장치를 놓고 계속하려면 화면을 터치하세요", "Расположите устройство в удобной для вас позиции и коснитесь экрана для продолжения", "Mettez votre appareil en position confortable et touchez l'ecran pour continuer", "Platzieren Sie Ihr Gerät in eine bequeme Position und berühren Sie den Bildschirm, um fortzufahren", "Pon el dispositivo en una posicion comoda y toca la pantalla para continuar", "请把你的移动装置在舒服姿势校准, 然后点击屏幕继续", "装置を操作しやすい位置に置き,画面をタッチしてゲーム続行してください.", "Cihazınızı rahat bir pozisyona yerleştirin ve devam etmek için ekrana dokunun"));
            // Загрузить
            Dictionary.Add(LocalizationKey.Download, new LocalizedString("Download", "다운로드", "Скачать", "Telecharger", "Herunterladen", "Descargar", "下载", "ダウンロード", "İndir"));
            // Download Basic Tournament Version
            Dictionary.Add(LocalizationKey.DownloadBasicTournamentVersionDescription, new LocalizedString("Download CHAOS Tournament?", "Download CHAOS Tournament?", "Скачать CHAOS Tournament?", "Telecharger CHAOS Tournament?", "Herunterladen CHAOS Tournament?", "Descargar CHAOS Tournament?", "Download CHAOS Tournament?", "Download CHAOS Tournament?", "CHAOS Turnuvaları oyununu indirmek ister musunuz?"));
            // Загрузка будет производиться в HD/Загрузить HD
            Dictionary.Add(LocalizationKey.DownloadHdVersion, new LocalizedString("Want to download HD version?", "HD 버전을 다운로드하시겠습니까?", "Хотите скачать HD версию?", "Voulez-vous télécharger la version HD?", "Möchten Sie die HD Version herunterladen?", "Quieres descargar la version HD?", "你是否想下载HD版本? ", "HDバージョンをダウンロードしますか？", "HD versiyonunu indirmek ister misiniz?"));
            // Хд разрешена/HD версия разрешена.
            Dictionary.Add(LocalizationKey.DownloadHdVersionDescription, new LocalizedString("Your device can handle CHAOS HD with high res graphics", "당신의 단말은 고해상도의 그래픽의 카오스 HD를 지원합니다", "HD версия оптимизирована для Вашего устройства", "La version HD est optimisée pour votre appareil", "Die HD Version ist für Ihr Gerät optimiert.", "La version HD esta optimizada para tu dispositivo", "你的移动装置可用HD版本", " HDバージョンはあなたの装置用に最適化されています", "HD versiyonu, cihazınız için optimize edilmiştir"));
            // Хд запрещена/HD не разрешен
            Dictionary.Add(LocalizationKey.DownloadBasicVersion, new LocalizedString("Your device is not compatible with CHAOS HD", "당신의 단말은 카오스 HD와 호환이 불가능합니다", "Ваше устройство не совместимо с CHAOS HD", "Votre appareil n'est pas compatible avec CHAOS HD", "Ihr Gerät ist nicht kompatibel mit CHAOS HD.", "El dispositivo no es compatible con CHAOS HD", "你的移动装置不可用HD版本", "あなたの装置ではCHAOS HDが使えません", "Cihazınız, CHAOS HD ile uygun değil"));
            // Загрузить базовую версию
            Dictionary.Add(LocalizationKey.DownloadBasicVersionDescription, new LocalizedString("Please download the basic version of CHAOS. It's Free!", "기본 버전의 카오스를 다운로드하세요. 무료입니다!", "Скачайте базовую версию CHAOS. Это бесплатно!", "Téléchargez la version de base de CHAOS.C'est gratuit!", "Bitte laden Sie die Basic Version von CHAOS. Es kostet nichts!", "Por favor, descarga la version basica del CHAOS. Es gratis!", "免费下载基本版吧! ", " CHAOSのベースバージョンをダウンロードしてください.無料です！ ", "CHAOS’un temel versiyonunu indirin. Ücretsizdir!"));

            // Welcome message to chat/Добро пожаловать в игру
            Dictionary.Add(LocalizationKey.WelcomeChatMessage, new LocalizedString("Welcome to the game", "게임에 오신걸 환영합니다", "Добро пожаловать в игру", "Bienvenu dans le jeu", "Willkommen im Spiel", "Bienvenido al juego", "欢迎来到游戏", "ゲームへようこそ", "Oyuna hoş geldiniz"));
            // All nine texts begin with a space, so the text can follow a count directly. For
            // example, "42" joined with the English text gives "42 players online", and with the
            // Russian text "42 игроков онлайн".
            Dictionary.Add(LocalizationKey.PlayersOnline, new LocalizedString(" players online", " 온라인 플레이어", " игроков онлайн", " joueurs en ligne", " Spieler online", " jugadores en linea", " 在线玩家", " オンラインプレイヤー", " Çevrimiçi olan oyuncu"));

            // Exchange / Конвертация золота в доллары/Конвертация золото в доллары
            Dictionary.Add(LocalizationKey.NumberOfGoldToConvertToMoney, new LocalizedString("Number of gold to exchange for money", "돈으로 교환할 골드의 수", "Количество золота для обмена на деньги", "Quantité d'or pour échanger contre la monnaie", "Anzahl an Gold welches zu Geld konvertiert werden kann", "Cantidad de oro para convertirlo en dinero", "可换成钱的金币数量", "資金に換えられる金貨の量", "Number of gold to exchange for money"));
            // Exchange question; {0} is what is given and {1} what is received. All nine texts put
            // {0} first. With 10 and 500 the English reads "Exchange 10 for 500?".
            Dictionary.Add(LocalizationKey.ConvertTo, new LocalizedString("Exchange {0} for {1}?", "{0}를 {1}로 교환하시겠습니까?", "Обменять {0} на {1}?", "Échanger{0} contre {1}?", "Tauschen {0} auf {1}?", "Convertir {0} en {1}?", "换 {0} 为 {1}?", "{0} を {1} に交換しますか？", "{0} karşılığında {1} almak ister misiniz?"));

            // Заправка для одного полета/Вы хотите заправить для одного полета
            Dictionary.Add(LocalizationKey.WouldYouLikeToRefuelFor, new LocalizedString("Do you want to refuel for ", " 를 위해 재급유하시겠습니까", "Вы хотите заправиться за ", "Voulez-vous ravitailler à ", "Möchten Sie auftanken für ", "Quieres repostar por ", "你是否想补充燃料", "で燃料補給しますか", "için yakıt koymak ister misin?"));

            // Yes/no question with no placeholder, so any price is not part of this string. It is
            // separate from WouldYouLikeToRefuelFor above, which is a lead-in to a price.
            Dictionary.Add(LocalizationKey.WouldYouLikeToRefuelFromGasService, new LocalizedString("Do you want to refuel your helicopter at petrol station?", " 당신은 헬리콥터 급유를 부과 할?", "Вы хотите заправить вертолет с заправки?", "Vous voulez faire payer hélicoptère de ravitaillement?", "Möchten Sie Ihre Hubschrauber an Abfüllstation tanken?", "Quiere Usted rellenar helicóptero en estación de gasolina?", "你想直升机加油吗？", "あなたが給油ヘリコプターを充電したいですか？", "Yakıt ikmali yapmak ister misiniz?"));

            // game bonuses buy banner/Покупка бонуса игры
            Dictionary.Add(LocalizationKey.BuyBonuses, new LocalizedString("Buy bonuses", "보너스 구매", "Купить бонусы", "Acheter des bonus", "Bonus kaufen", "Comprar bonos", "购买加成", "ボーナスを買う", "Bonusları satın almak"));

            // Магазин от Buy Gold/Магазин
            Dictionary.Add(LocalizationKey.StoreAsShop, new LocalizedString("Store", "상점", "Магазин", "Magasin", "Shop", "Tienda", "商店", "ショップ", "Market"));

            // Вы хотите расширить резервуар на 20 минут/Вы хотите расширить резервуар на... мин.
            Dictionary.Add(LocalizationKey.WouldYouLikeToUpgradeFuelFor, new LocalizedString("Do you want to extend fuel tank for 20 minutes for", " 을 위해 연료 탱크를 20분으로 연장하겠습니까", "Вы хотите расширить бак на 20 минут за ", "Voulez-vous remplir le réservoir de carburant pour 20 min à ", "Möchten Sie den Treibstoff für 20 Minuten verlängern? Es kostet ", "Quieres ampliar el deposito de combustible para 20 minutes por ", "你是否想在20分钟内扩大你的油箱容量", "燃料タンクを20分分増量したい", "Yakıt deposunun kapasitesini 20 dakika daha fazla uçabilecek kadar artırmak ister misiniz?"));

            // Улучшать вертолет/Улучшить вертолет
            Dictionary.Add(LocalizationKey.UpgradeHelicopter, new LocalizedString("Upgrade", "업그레이드", "Улучшить", "Améliorer", "Verbessern", "Mejorar", "提升", "アドバンス", "Artırmak"));

            // Улучшения/Расширить
            Dictionary.Add(LocalizationKey.Upgrade, new LocalizedString("Upgrade", "업그레이드", "Расширить", "Agrandir", "Upgrade", "Ampliar", "升级", "ランクアップする", "Artırmak"));

            // Премия/Бонус
            Dictionary.Add(LocalizationKey.Bonus, new LocalizedString("Bonus", "보너스", "Бонус", "Bonus", "Bonus", "Bono", "加成", "ボーナス", "Bonus"));

            // Ежедневный бонус/Ежедневный бонус
            Dictionary.Add(LocalizationKey.DailyBonus, new LocalizedString("Daily Bonus", "데일리 보너스", "Ежедневный бонус", "Bonus quotidien", "Täglicher Bonus", "Bono diario", "每天加成", "毎日のボーナス", "Günlük bonus"));

            // Другие бонусы/Другие бонусы
            Dictionary.Add(LocalizationKey.OtherBonuses, new LocalizedString("Other bonuses", "기타 보너스", "Другие бонусы", "Autres bonus", "Weitere Boni", "Otros bonos", "其他獎金", "その他のボーナス", "Diğer ikramiye"));

            // Вы только что получили {0} {1}/Вы только что получили {0} {1}
            Dictionary.Add(LocalizationKey.GetBonusMessage, new LocalizedString("You've just received {0} {1}", "당신은 {0} {1}를 받았습니다", "Вы получили {0} {1}", "Vous avez reçu{0} {1}", "Sie haben soeben erhalten {0} {1}", "Has recibido {0} {1}", "你获得 {0} {1}", "{0} {1} を獲得しました", "{0} {1} Aldınız"));

            // Prize/Возьми бонус
            Dictionary.Add(LocalizationKey.TakeBonus, new LocalizedString("Take bonus!", "보너스를 타고!", "Заберите бонус!", "Prenez bonus!", "Nehmen Bonus!", "Tome ventaja!", "拿獎勵！", "ボーナスを持っていこう！", "Bonus al!"));

            // VIP for {0} days
            Dictionary.Add(LocalizationKey.VipForDays, new LocalizedString("VIP on {0} days", "{0} 일에 VIP", "VIP на {0} дней", "VIP sur {0} jours", "VIP für {0} Tagen", "VIP por {0} días", "{0}天VIP", "{0}日にはVIP", "{0} gün VIP"));

            // +{0}% experience in battles
            Dictionary.Add(LocalizationKey.ExperienceBonusInPercentage, new LocalizedString("+{0}% experience in battles", "전투 에서 +{0}% 경험", "+{0}% опыта в боях", "+{0}% expérience dans des batailles", "+{0}% Erfahrung in Kämpfen", "+{0}% de experiencia de batalla", "+{0}%的战斗经验", "戦いの +{0}％ の経験", "Savaşlarda +{0}% deneyimi"));

            // +{0}% awards in battles
            Dictionary.Add(LocalizationKey.RoundBonusInPercentage, new LocalizedString("+{0}%  awards in battles", "전투 에서 {0} % 상", "+{0}% награды в боях", "+{0}% awards in battles", "+{0}% Belohnungen in Kämpfen", "+{0}% de premios en batallas", "+{0}%的战斗奖励", "戦いの +{0}％ の賞", "Savaşlarda +{0}% ödülleri"));

            // {0}% discount on ammo
            Dictionary.Add(LocalizationKey.DiscountOnAmmoInPercentage, new LocalizedString("{0}% discount on ammo", "탄약 에 {0}% 할인", "{0}% скидка на боеприпасы", "{0}% de réduction sur les munitions", "{0}% Rabatt auf Munition", "Descuento de {0}% en munición", "{0}%的弹药挂载包优惠", "弾薬の {0}％ 割引", "Cephane üzerinde {0}% indirim"));

            // {0}% discount on boosts
            Dictionary.Add(LocalizationKey.DiscountOnBoostsInPercentage, new LocalizedString("{0}% discount on boosts", "개선 에 {0}% 할인", "{0}% скидка на улучшения", "{0}% de réduction sur l'amélioration", "{0}% Rabatt auf Boosts", "Descuento de {0}% en aumentos", "{0}%的升级加速", "改善の {0}％ 割引", "Iyileştirilmesi {0}% indirim"));

            // {0}% discount on helicopters
            Dictionary.Add(LocalizationKey.DiscountOnHelicoptersInPercentage, new LocalizedString("{0}% discount on helicopters", "헬기 에 {0}% 할인", "{0}% скидка на вертолеты", "{0}% de réduction sur les hélicoptères", "{0}% Rabatt auf Hubschraubern", "Descuento de {0}% en helicópteros", "{0}%的飞机购买优惠", "ヘリコプターの {0}％ 割引", "Helikopterlere {0}% indirim"));

            // Mission descriptions follow, one per mission type. Each is a single regular string
            // per language, and none takes a placeholder.
            Dictionary.Add(LocalizationKey.MissionDescriptionLearning, new LocalizedString("Learning.", "배우는 중.", "Обучение.", "Entrainement.", "Schulung.", "Aprendizaje.", "训练", "講習", "Öğretim"));

            // The ring mission description. The time limit is only described, not given as a
            // number, so difficulty values stay outside this text.
            Dictionary.Add(LocalizationKey.MissionDescriptionRings, new LocalizedString("Fly through all rings within a limited time period. The higher the difficulty level, the less time you get.", "제한된 시간 내에 모든 링을 통과하세요. 레벨이 높아질수록 제한 시간이 짧아집니다.", "Требуется пролететь по заданному маршруту через все кольца за ограниченное количество времени. В зависимости от уровня сложности уменьшается время выполнения задания.", "Vous devez traverser tous les anneaux dans un temps limité. Le temps diminue en fonction du niveau de difficulté.", "Fliegen Sie durch alle Ringe für einen begrenzten Zeitraum. Je höher der Schwierigkeitsgrad, desto weniger Zeit haben Sie.", "Hay que volar a través de todos los anillos en un período de tiempo limitado. Cuanto mayor sea el nivel de dificultad, menor será el tiempo.", "在有限的时间飞通每一个圆环.难度级别越高,游戏时间越短", "課せられた周回飛行を制限時間内で実施せよ.難易度が上がると制限時間は少なくなる.", "Bu yolda butün çemberlerin içinden geçmeniz lazım. Zamanınız sınırlı. Zorluk seviyesine göre, verilmiş zaman değişir."));

            // The target mission description. Like the others it says damage depends on difficulty
            // but gives no figures, so changing difficulty numbers needs no text edit.
            Dictionary.Add(LocalizationKey.MissionDescriptionTargets, new LocalizedString("Hit all targets within a limited time period. Accuracy is appreciated. The damage required for the target destruction depends on the difficulty level.", "제한된 시간 내에 모든 목표물을 맞추세요. 정확도가 평가됩니다. 난이도에 따라 목표물 파괴에 필요한 데미지가 달라집니다.", "Необходимо сбить все мишени за ограниченное количество времени. Приветствуется точность и экономия боеприпасов при стрельбе. В зависимости от уровня сложности урон, который необходимо нанести мишени для ее разрушения, возрастает.", "Vous devez détruire toutes les cibles dans un temps limité. La précision est appréciée. Les dégâts requis pour la destruction de cibles dépendent du niveau de difficulté.", "Treffen Sie alle Ziele innerhalb der vorgegebenen Zeit. Zielgenauigkeit ist vom Vorteil. Der Schaden der zum zerstören eines Zieles nötig ist hängt vom Schwierigkeitsgrad ab.", "Hay que derribar todos los objetivos en un período de tiempo limitado. Se aprecia la precisión. El daño necesario para la destrucción del objetivo depende del nivel de dificultad.", "在有限的时间击中所有目标.注意瞄准!难度级别越高，损害力越大.  ", "制限時間内に全ての標的を撃破せよ.射撃では精度と弾薬の節約が望まれる.撃破すべき標的は難易度が上がると増加する.", "Butün hedefleri vurmanız lazım. Zamanınız sınırlı. İsabetli ateş edin ve cephaneyi idareli kullanın. Hedefi tamamiyle yok etmek için gereken zaiyat, zorluk seviyesine göre değişir."));

            // The count of five enemies is written into each text (as a digit in most, as a word
            // in some), not read from code. A change to the mission goal means editing every
            // language.
            Dictionary.Add(LocalizationKey.MissionDescriptionDeathmatch, new LocalizedString("A group of hostile helicopter enters the allied airspace and gets visible to intrusion detecting radars. Destroy at least five enemy helicopters. Enemies' skills depend on the difficulty level.", "적대적인 헬리콥터 한 무리가 연합 영공으로 들어갔고, 시야에 나타나 추적하는 레이더를 방해합니다. 최소 적의 헬리콥터 5대를 파괴시키세요. 난이도에 따라 적의 스킬이 달라집니다.", "Группа вражеских вертолетов пересекает границы воздушного пространства  и оказывается в зоне визуального контакта. Уничтожьте не менее 5 противников. В зависимости от уровня сложности растет класс противника.", "Les radars détectent un groupe d'hélicoptères hostiles qui entre dans l'espace aérien allié. Détruisez au moins cinq hélicoptèrs ennemis. Le niveau des ennemis  dépend du niveau de difficulté.", "Eine Gruppe feindlicher Hubschrauber ist in den allierten Luftraum eingedrungen und wird auf den Frühwarnradaren angezeigt. Zerstören Sie mindestens fünf feindliche Hubschrauber. Das Können der Feinde hängt vom Schwierigkeitsgrad ab", "Un grupo de helicópteros hostiles entra en el espacio aéreo de los aliados y esta detectado por el radar. Hay que destruir por lo menos cinco helicópteros del enemigo. Habilidades de los enemigos dependen del nivel de dificultad.", "敌军直升机已进入你的领空,雷达已检测到. 歼灭至少5架敌机,并保护直升机.难度级别越高,敌人的技能越强.", "敵のヘリコプター部隊が空域の境界を越え,目視可能域に出現.敵を５機以上撃墜せよ.難易度が上がると敵機の能力は高くなる.", "Düşman helikopter grubu hava sahasına giriyor. En az 5 düşmanı imha etmelisiniz. Düşmanın gücü, zorluk seviyesine göre değişir."));

            // The defence mission description. The number three (helicopter wings) appears in each
            // text as a word or digit, and there is no placeholder.
            Dictionary.Add(LocalizationKey.MissionDescriptionDefence, new LocalizedString("According to intelligence service, the enemy coalition sends three helicopter wings to destroy the Radar Station. The Player is supposed to defend the Station and destroy the aggressors. Enemies' skills and the damage required to destroy the Station depend on the difficulty level.", "지능 서비스에 따르면, 적군 연합이 레이더 스테이션을 파괴하러 3 대의 헬리콥터 날개를 보냈습니다. 플레이어는 스테이션을 방어하고 공격하는 적을 물리쳐야합니다. 난이도에 따라 스테이션을 파괴할 때 요구되는 적의 스킬과 데미지가 달라집니다.", "По данным разведки, вражеская коалиция посылает 3 крыла вертолетов с целью уничтожения нашей радиолокационной станции. От игрока требуется защитить радиолокационную станцию и уничтожить агрессора. В зависимости от уровня сложности растет класс противника и снижается урон, который им необходимо нанести станции для ее выхода из строя.", "Selon le service de renseignement, la coalition ennemie envoie trois hélicoptères pour détruire La Station Radar. Le joueur doit défendre La Station et de détruire les agresseurs. Le niveau des ennemis et la facilité de détruire La Station dépendent du niveau de difficulté.", "Laut Geheimdienstberichten schickt der Gegner drei Hubschrauberstaffeln um die Radarstation zu zerstören. Ihre Aufgabe besteht darin, die Feinde abzuwehren und die Radarstation zu beschützen. Das Können der Gegner sowie der Schaden der zur Zerstörung der Radarstation nötig ist, hängen vom Schwierigkeitsgrad ab.", "Segun el servicio de inteligencia, la coalición enemiga envía tres alas de helicópteros para destruir la estación de radar. Hay que defender la estación y destruir al agresor.", "据情报敌军为了歼灭我方雷达站派遣了3架直升机.你应该保护雷达站并歼灭所有的敌人.难度级别越高,敌人的技能越强,雷达站的强度越低. ", "諜報活動で得られた情報によると,敵集団は我が方のレーダーステーション破壊を企して３ウィングのヘリコプターを送り出した.プレーヤーの任務はステーションを防衛し侵略者を撃滅することである.難易度が上がると敵の能力は高くなり,我が方のステーションを機能不全にするために敵方が要する損害の程度は低くなる.", "Bilgilerimize göre düşman koalisyonu, radar istasyonumuzu imha etmek için, 3 helikopter grubu gönderiyor. Radar istasyonunu savunup, saldırganları imha etmelisiniz. Düşmanın gücü ve radar istasyonunu tamamen yok etmek için gereken zaiyat, zorluk seviyesine göre değişir."));

            // Radar attack description; fixed text, no placeholder, no numbers.
            Dictionary.Add(LocalizationKey.MissionDescriptionAttack, new LocalizedString("According to intelligence service, the enemy's Radar Station is protected by a helicopter wing. The objective is to destroy the Radar Station and stay alive. Enemies' skills and the damage required to destroy the Station depend on the difficulty level.", "지능 서비스에 따르면, 헬리콥터 날개가 적의 레이더 스테이션을 보호하고 있습니다. 목표는 레이더 스테이션을 파괴하고 살아남는 것입니다. 난이도에 따라 스테이션을 파괴할 때 요구되는 적의 스킬과 데미지가 달라집니다.", "По данным разведки, вражескую радиолокационную станцию охраняет вертолетное крыло. Уничтожьте вражескую радиолокационную станцию, сохраните вертолет. В зависимости от уровня сложности растет класс противника и увеличивается урон, который нужно нанести станции для вывода ее из строя.", "Selon le service de renseignement, La Station Radar ennemie est protégé par un hélicoptère. L'objectif est de détruire La Station Radar et de rester en vie. Le niveau de l'ennemi et la difficulté de détruire La Station Radar dépendent du niveau de difficulté.", "Laut unserem Geheimdienst wird die feindliche Radarstation von einer Hubschrauberstaffel beschützt. Ihr heutiger Befehl ist die Zerstörung der Radarstation sowie das Überleben des Einsatzes. Das Können des Feindes sowie die Standfestigkeit der feindlichen Radarstation hängt vom Schwierigkeitsgrad ab.", "Segun el servicio de inteligencia, la estación de radar enemiga está protegido por una ala de helicópteros. El objetivo es destruir la estación de radar y permanecer vivo. Habilidades de los enemigos y daño necesario para destruir la estación dependen del nivel de dificultad.", "据情报敌人的雷达站被一架直升机保护. 歼灭敌人的雷达站,并保护你的直升机.难度级别越高,敌人的技能越多,敌人雷达站的强度越高", "諜報活動で得られた情報によると,敵方のレーダーステーションはヘリコプター部隊が防衛している.敵のステーションを破壊し,ヘリコプターを守れ.難易度が上がると敵の能力は高くなり,敵方のステーションを機能不全にするために我が方が要する損害の程度は高くなる.", "Bilgilerimize göre düşman radar istasyonunu bir helikopter grubu koruyor. Radar istasyonunu imha edip, helikopterinizi koruyun. Düşmanın gücü ve radar istasyonunu tamamen yok etmek için gereken zaiyat, zorluk seviyesine göre değişir."));

            // Ship mission description; fixed text with no placeholder. Difficulty effects are
            // described only in words.
            Dictionary.Add(LocalizationKey.MissionDescriptionShip, new LocalizedString("A hostile combat ship accompanied by a helicopter wing tries to reach the protected base to land the troops. Prevent the troop landing and destroy the aggressor. Enemies' skills and the damage required to destroy the ship depend on the difficulty level.", "헬리콥터 날개와 함께 적대적인 전투함이 부대를 내리려 무장한 본부에 도달하려고 합니다. 부대가 착륙하는 것을 막고 공격자를 물리치세요. 난이도에 따라 군함을 파괴할 때 요구되는 적의 스킬과 데미지가 달라집니다.", "Вражеское судно в сопровождении вертолетного крыла пытается подобраться к охраняемому объекту для высадки десанта. Требуется не допустить высадку десанта и уничтожить агрессора. В зависимости от уровня сложности растет класс противника и увеличивается урон, который нужно нанести кораблю для его затопления.", "Un navire de combat hostile accompagné d'un hélicoptère tente d'atteindre la base protégée pour débarquer les troupes. Empêchez le débarquement et de détruisez l'agresseur. Le niveau de l'ennemi et les dégâts nécessaires pour détruire le vaisseau dépendent du niveau de difficulté.", "Ein feindlicher Gunship, eskortiert von einer feindlichen Staffel Kampfhubschrauber versucht die beschützte Basis zu erreichen um Bodentruppen abzusetzen. Verhindern Sie das die feindlichen Bodentruppen abgeladen werden und wehren den Angriff ab. Das Können der Feinde sowie die Überlebensfähigkeiten des Gunships hängen vom Schwierigkeitsgrad ab.", "Un barco enemigo acompañado de una ala de helicóptero intenta llegar al objeto protegido en la zona de aterrizaje. Hay que impedir el desembarco de tropas y destruir al agresor. Habilidades de los enemigos y daño necesario para destruir la nave depende del nivel de dificultad.", "敌人的战斗舰在一架直升机陪同之下正在企图靠近我方基地以登陆.你的任务是阻止敌人登陆,并歼灭敌人.难度级别越高,敌人的技能越多,敌人的战斗舰越强. ", "ヘリコプター部隊を伴った敵艦が,一団を我が防衛拠点に上陸させようと接近している.上陸を許さず,侵略者を撃破せねばならない.難易度が上がると敵の能力は高くなり,敵艦を撃沈するために我が方が要する損害の程度は高くなる.", "Düşman gemisi helikopter grubunun refakatinde, koruduğumuz hedefe asker çıkarmak için yaklaşıyor. Asker çıkarmasına izin vermeden saldırganları imha etmelisiniz. Düşmanın gücü ve gemiyi batırmak için gereken zaiyat, zorluk seviyesine göre değişir."));

            // The goal of ten helicopters is written into each text, as a digit in most and as the
            // word ten in English and German. A goal change means editing all nine.
            Dictionary.Add(LocalizationKey.MissionDescriptionSurvival, new LocalizedString("Enemy helicopters are flying over an oil platform and are going to attack it. Destroy ten or more helicopters to protect the platform. Enemies' skills depend on the difficulty level.", "적의 헬리콥터는 오일 플랫폼 너머를 비행하며 그 곳을 공격하려합니다. 플랫폼을 지키기 위해 10대 이상의 헬리콥터를 파괴하세요. 난이도에 따라 적의 스킬이 달라집니다.", "Вражеские вертолеты барражируют над нефтяной платформой в море и собираются напасть на военный объект антитеррористической коалиции. Сбейте не менее 10 вражеских вертолетов, защитите объект от врага. В зависимости от уровня сложности растет класс противника.", "Les hélicoptères ennemis survolent une plate-forme pétrolière et vont l'attaquer. Détruisez plus de dix hélicoptères pour protéger la plate-forme. Le niveau des ennemis dépend du niveau de difficulté.", "Feindliche Hubschrauber fliegen zur Ölplattform und versuchen sie zu zerstören. Zerstören Sie zehn oder mehr feindliche Hubschrauber um die Plattform zu beschützen. Das Können des Feindes hängt vom Schwierigkeitsgrad ab.", "Helicópteros enemigos están volando sobre la plataforma petrolífera y estan a punto de atacarla. Destruye diez o más helicópteros para proteger la plataforma. Habilidades de los enemigos dependen del nivel de dificultad.", "敌人的直升机在石油平台上空盘旋,有意袭击它.歼灭至少10架敌机,保护石油平台.难度级别越高,敌人的技能越多. ", "敵方ヘリコプターが海上油井プラットフォーム上を飛行し,我が方の軍事施設を攻撃しようとしている.10機以上の敵を撃墜し施設を敵から守れ.難易度が上がると敵の能力は上昇する.", "Düşman helikopterleri, denizdeki petrol platformu üzerinde devriye gezip, askeri üssümüze saldırmak istiyorlar. En azından 10 düşman helikopterini vurun, üssü düşmandan koruyun. Düşmanın gücü, zorluk seviyesine göre değişir."));

            // The Russian and Chinese texts contain an escaped \r\n line break; the others are one
            // line. There is no placeholder.
            Dictionary.Add(LocalizationKey.MissionDescriptionSave, new LocalizedString("An access-controlled defense factory is under attack. The special weapon research department is in extreme danger. Evacuate the staff scientists and take them to a safe place.", "엑세스 제어 방어 공장이 공격당하고 있습니다. 특수 무기 조사부가 매우 위험에 처해 있습니다. 과학자들을 구하여 안전한 장소로 피신시키세요.", "Режимный оборонный завод подвергся вражескому нападению.\r\nОтдел особо ценных специалистов находится в опасности. Ваша задача - спасти людей из-под огня и вывезти в безопасное место.", "Une usine de défense est attaquée. Le département des spécialistes possédant des connaissances secrètes est en danger. Évacuez le personnel scientifique et les emmenez à un endroit sûr.", "Eine bewachte Rüstungsfabrik wird angegriffen. Die Abteilung für Waffenforschung ist sehr gefährdet. Evakuieren Sie die Forscher an einen sicheren Ort.", "La fábrica de defensa esta bajo ataque enemigo. El departamento de arma especial esta en peligro. Tu tarea es rescatar a la gente y trasladarla a un lugar seguro.", "国防工厂被袭击.\r\n特殊武器研究部门处在危险之中.保护科学家撤离,将他们护送到安全场所. ", "侵入が制限された軍事工場が敵の攻撃下にある.特殊兵器研究部門が極めて危険な状況にある.所属する研究者たちを避難させ,安全地帯へ輸送せよ. ", "Savunma farbrikasına saldırıldı. Önemli uzmanlar  tehlike altında. Onları ateşten kurtarıp güvenli bir yere götürmelisiniz."));

            // Texts use explicit \r\n escapes, and \r\n\r\n makes an empty line before the final
            // wish in several languages. These regular strings produce CRLF breaks whatever line
            // endings the source file has.
            Dictionary.Add(LocalizationKey.MissionDescriptionFreeFly, new LocalizedString("This mode lets you to perfect combat skills, gain experience and earn silver needed for the improvement and modification of your helicopter.\r\nEvery time the fight will take place at new location with various rivals, number of rivals and their levels of intelligence will differ, various weapons and unlike you unlimited ammunition.\r\n\r\nGood luck, do not let us down!", "이 모드는 전투 스킬을 완벽하게 익히게하고, 당신의 헬리콥터를 향상시키고 변화를 줄 경험치과 실버를 얻게 합니다.\r\n매 전투마다 당신은 다양한 라이벌들과 새로운 장소에서 겨루될때마다 라이벌의 수와 지능의 수준, 다양한 무기와 무제한의 탄약이 달라지게 됩니다.\r\n\r\n행운을 빌어요. 우리를 실망시키지 마세요!", "В данном режиме Вам необходимо отточить свое боевое мастерство, заработать опыт и серебро, необходимое для улучшения и модификации Вашего вертолета.\r\nКаждый раз поединок будет проходить на новом месте, соперники и их количество будут разными, с различным уровнем интеллекта, с различным вооружением и, в отличие от Вас, с неограниченным боезапасом.\r\n\r\nУдачи, не подведи!", "Ce mode vous permet de perfectionner les compétences de combat, acquérir de l'expérience et de gagner l'argent nécessaire pour l'amélioration et la modification de votre hélicoptère.\r\nChaque fois que le combat aura lieu dans un endroit différent avec un nombre d'adversaires différent de différents niveaux ayant diverses armes et, contrairement à vous, des munitions illimitées.\r\n\r\nBonne chance, ne nous laissez pas tomber !", "In diesem Modus können Sie Ihr Können verbessern, Erfahrungspunke und Silber sammeln, welches Sie für den Kauf von Ausrüstung benötigen. Der Kampf wird jedes mal woanders stattfinden, mit wechselnder Anzahl an Feinden und deren Können. Der Munitionsvorrat ist nicht begrenzt. \r\n", "En este modo puedes perfeccionar tus habilidades de combate, adquirir experiencia y ganar la plata necesaria para mejorar y modificar tu helicóptero.\r\nCada vez la pelea estara en una nueva ubicación, el número de rivales, sus niveles de inteligencia y armas serán diferentes. A diferencia de ti, tus rivales tienen la munición ilimitada.\r\n\r\nSuerte! No nos decepciones! ", "在游戏中你可以训练你的战斗技能,获得经验以及升级直升机所需要的银币.每一个空战在不同的地方举行,敌人的数量和能力也不一样,不过,他们具有无限的弹药 \r\n加油吧! ", "このモードでは,戦闘技能を磨き,自機の改良とレベルアップに必要な経験値と銀貨を得ることが不可欠です.毎回,対戦の場所,敵の数と相手は変わり,知力と装備の水準もさまざまで,先方の弾薬はこちらと違って無尽蔵です.\r\n成功を祈る,期待に応えろ！", "Bu mod’da savaş yeteneklerinizi geliştirmelisiniz. Helikopterinizi geliştirmek için tecrübe ve gümüş kazanın!Her savaş değişik konumda olacak, rakiplerin kalitesi ve sayısı değişecek, sınırsız cephaneleri olacak. Sizin cephaneniz her zaman sınırlı olacaktır.\r\nBol şans!"));

            // Single-word caption, no placeholder; it is separate from Cancel and Quit above,
            // which hold other words.
            Dictionary.Add(LocalizationKey.Close, new LocalizedString("Close", "닫기", "Закрыть", "Fermer", "Schließen", "Cerrar", "关闭", "閉じる", "Kapat"));

            // Вы хотите купить больше
            Dictionary.Add(LocalizationKey.WouldYouLikeToBuyMore, new LocalizedString("Would you like to buy more {0}?", "더 많은 {0}를 구매하시겠습니까?", "Вы хотите купить больше {0}?", "Voulez-vous acheter ancore{0}?", "Möchen sie mehr kaufen {0}?", "Te gustaría comprar más {0}?", "你是否想购买更多 {0}?", "{0} をさらに購入しますか？", "Daha fazla {0} satın almak ister misiniz?"));

            // [Messages] v1.16 Получите доступ к технике за {0} {1}?/Получить доступ к технике для {0} {1}
            Dictionary.Add(LocalizationKey.GetSpecialAccessToHelicopter, new LocalizedString("Get special access to helicopter for {0} {1}?", "Get special access to helicopter for {0} {1}?", "Получить специальный ранний доступ к технике за {0} {1}?", "Obtenez un accès exclusif à la technologie pour {0} {1}?", "Holen Sie sich einen besonderen Zugang zu Hubschrauber für {0} {1}?", "Obtén acceso especial al helicóptero para {0} {1}?", "获得提前专属体验需要{0} {1}?", "Get special access to helicopter for {0} {1}?", "Get special access to helicopter for {0} {1}?"));

            // v1.16 Ошибка недостаточно валюты/Не достаточно
            Dictionary.Add(LocalizationKey.NotEnough, new LocalizedString("Not enough {0}", "{0} 가 부족합니다", "Недостаточно {0}", "Pas assez {0}", "Nicht genug {0}", "No hay suficiente {0}", "不足 {0}", "{0} が不足です", "{0} yetmiyor."));

            // v1.16 Ошибка недостаточно серебра/Не достаточно серебра
            Dictionary.Add(LocalizationKey.NotEnoughSilver, new LocalizedString("Not enough Silver", "골버가 부족합니다", "Недостаточно Серебра", "Pas assez d'Argent", "Nicht genug Silber", "No hay suficiente Plata", "银币不足", "銀貨が足りません", "Gümüşünüz yetmiyor."));
            // V1.16 Стоит {0} {1}/стоит {0} {1}
            Dictionary.Add(LocalizationKey.ItCosts, new LocalizedString("It costs {0} {1}", "이것은 {1} 가격은 {0} 입니다", "Это стоит {0} {1}", "Coût {0} {1}", "Es kostet {0} {1}", "Cuesta {0} {1}", "价格为 {0} {1}", "{0} {1} 必要です", "Ücreti {0} {1}"));

            // Device is not compatible with CHAOS HD
            Dictionary.Add(LocalizationKey.DeviceUnsupported, new LocalizedString("It's a pity, your device can't handle the load.", "안타깝네요, 당신의 단말이 불러오기를 처리하지 못합니다.", "К сожалению, для полноценной игры нужно другое утстройство.", "C'est dommage, votre appareil ne peut pas supporter la charge.", "Schade, Sie brauchen einen anderen Gerät um CHAOS spielen zu können.", "Es una lástima, el dispositivo no puede manejar la carga.", "很抱歉,你的移动装置无法操作本游戏.", "残念ながらこのゲームには別の装置が必要です.", "Maalesef, eksiksiz oyun için diğer cihazınız lazım."));

            // v1.17 Not enough memory error message/v1.17 Сообщение о нехватке памяти
            Dictionary.Add(LocalizationKey.NotEnoughMemory, new LocalizedString("We are sorry, Not enough memory to perform this operation.  You have only {0} Mb of memory free. Required minimal memory size is {1} Mb.\r\nPlease try to close the running background applications and try again.  If the problem still exists please contact CHAOS support.",
                @"죄송합니다,
이 작업을 수행하기에 메모리가 부족합니다. 
{0} Mb 메모리 밖에 남지 않았습니다.
최소 {1} Mb가 요구됩니다.
실행중인 어플리케이션을 닫고 다시 시도해 주세요. 
만일 문제가 지속되면 카오스 지원에 문의해 주세요.",
                @"Извините, 
Не хватает памяти для выполнения данной операции.
У вас осталось только {0} Mb свободно.
Минимум требуется {1} Mb.
Пожалуйста, попробуйте выгрузить другие приложения из многозадачности и повторить операцию.
Если проблема не решилась или повторяется, пожалуйста, обратитесь в службу поддержки.",
                @"Désolé,
Mémoire insuffisante pour effectuer cette opération.
Vous n'avez que {0} Mo libre.
L'espace mémoire minimum requis est de {1} Mo.
Essayez de fermer les applications en cours et relancez.
Si le problème persiste, contactez le support CHAOS.",
                @"Es tut uns leid, es steht nicht genugt Arbeitsspeicher zur Verfügung.
Es stehen nur {0} MB Arbeitsspeicher zur Verfügung.
Es sind mindestens {1} MB Arbeitsspeicher nötig.
Schließen Sie andere im Hintergrund laufende Programme und versuchen es noch einmal.
Sollte das Problem weiter bestehen, dann kontaktieren Sie den CHAOS Support.",
                @"Lo siento,
No hay suficiente memoria para completar esta operación.
Tienes sólo {0} MB de memoria libre.
Requisito mínimo de memoria es de {1} MB.
Por favor, cierra las aplicaciones que se ejecutan en segundo plano y vuelve a intentarlo.
Si el problema persiste, ponte en contacto con los servicios de apoyo de CHAOS.",
                @"对不起,
内存不够执行此操作
你只有 {0} Mb 的可用内存
最低需要的内存大小是 {1} MB
请尝试关闭后台运行的应用程序,再次尝试.
如果问题仍然存在,请联系CHAOS支持.",
                @"申し訳ありません.このオペレーションにはメモリー不足です.空き容量は{0}MBです.最低{1} MB必要です.バックグラウンドで開いているアプリケーションを終了し,オペレーションを再度試して下さい. 問題が解決できず同じ状態が繰り返される場合はサポートセンターまでご連絡ください..",
                @"Üzgünüz
Bu operasyonu tamamlamak için bellek yetmiyor.
Sadece {0} megabaytınız kaldı.
En azından {1} megabayt gerekiyor.
Lütfen diğer programları kapatıp operasyonu tekrardan çalıştırın.
Problem düzelmediyse ya da tekrardan çıkıyorsa, lütfen servise baş vurun."));

            // Installing Upgrades/Операция по установке доп. возможностей
            Dictionary.Add(LocalizationKey.BuyUpgradeBonuses, new LocalizedString("Upgrades", "업그레이드", "Улучшения", "Améliorations", "Upgrades", "Upgrades", "改善.", "改良", "Geliştirmek"));
            // The 24-hour duration is written into each text, not read from code. The Spanish slot
            // holds the English sentence.
            Dictionary.Add(LocalizationKey.UpgradeBonusDescription, new LocalizedString("Here you can buy upgrades for your helicopter, each of them you can use for 24 hours", "이 곳에서 당신은 업그레이드와 헬리콥터를 구매할 수 있습니다. 각각의 상품은 24 시간 동안 사용 가능합니다", "Здесь Вы можете купить улучшения для вертолета, каждый из них Вы можете использовать 24 часа", "Ici vous pouvez acheter des améliorations pour votre hélicoptère, chacun d'entre eux, vous pouvez utiliser pendant 24 heures", "Hier können Sie Upgrades für Ihren Hubschauber zu kaufen, jeder von denen können Sie während der 24 Stunden benutzen", "Here you can buy upgrades for your helicopter, each of them you can use for 24 hours", "你可以购买这些升级.每一个升级可以使用24小时.", "ここでヘリコプター改良部品を購入できます.それぞれ24時間使用できます.", "Burada helikopterinizi parayla geliştirebilirsiniz, her gelişme 24 saat boyunca kullanılabilir"));
            // Install and Uninstall below form a pair, and Installed and NotInstalled are their
            // status forms. All four are fixed words.
            Dictionary.Add(LocalizationKey.Install, new LocalizedString("Install", "설치", "Установить", "Installer", "Installieren", "Instalar", "安装.", "装着する", "Kur"));
            // Counterpart of Install. The Korean and Turkish texts use the same word as the Delete
            // key near the top.
            Dictionary.Add(LocalizationKey.Uninstall, new LocalizedString("Uninstall", "삭제", "Убрать", "Désinstaller", "Deinstallieren", "Desinstalar", "卸载.", "取り外す", "Sil"));
            // Status word for an applied upgrade. The Chinese text reads "installed successfully"
            // and ends with a full stop.
            Dictionary.Add(LocalizationKey.Installed, new LocalizedString("Installed", "설치됨", "Установлено", "Installé", "Installiert", "Instalado", "安装成功.", "装着完了", "Kuruldu"));
            // Negative status word. The Japanese text means cannot be installed rather than not
            // installed.
            Dictionary.Add(LocalizationKey.NotInstalled, new LocalizedString("Not installed", "설치되지 않음", "Не установлено", "Pas installé", "Nicht installiert", "No se instala", "未安装.", "装着できません", "Kurulmadı"));
            // {0} is the item and {1} the price, {0} first in every language. With "XP" and "100
            // Gold" the English reads "Do you really want to buy XP for 100 Gold?".
            Dictionary.Add(LocalizationKey.DoYouReallyWantToBuyFor, new LocalizedString("Do you really want to buy {0} for {1}?", "{0}를 {1}에 구매하시겠습니까?", "Вы хотите купить {0} за {1}?", "Voulez-vous acheter du {0} a {1}?", "Möchten Sie {0} für {1} kaufen?", "De verdad quieres comprar {0} por {1}?", "你是否想购买{0}个 花费{1}?.", "{0} を {1} で購入しますか？", "{0} {1} için almak ister misiniz?"));

            // {0} is a percentage without its sign. With 25 the English gives "Increases XP for 25
            // percentes" and the Turkish puts the sign before the number: "Tecrübeyi %25
            // artırıyor". The Chinese writes the percent word before {0}.
            Dictionary.Add(LocalizationKey.UpgradeBonusDescriptionXp, new LocalizedString("Increases XP for {0} percentes", "경험치를 {0} 퍼센트 증가시킵니다", "Увеличивает XP на {0} процентов", "Augmente XP pour {0} pourcentes", "Erhöht XP um {0} Prozent", "Increases XP for {0} percentes", "提高 XP 倍百分之{0}.", " XPが {0} パーセント増加", "Tecrübeyi %{0} artırıyor"));
            // Short name for the XP upgrade. The Korean text carries a trailing space and the
            // Turkish one is a word rather than the abbreviation.
            Dictionary.Add(LocalizationKey.UpgradeBonusNameXp, new LocalizedString("XP", "XP ", "XP", "XP", "XP", "XP", "XP", "XP", "Tecrübe"));

            // Same {0} percentage scheme as the XP entry. With 30 the Turkish reads "%30 daha
            // hızlı tamir".
            Dictionary.Add(LocalizationKey.UpgradeBonusDescriptionRepair, new LocalizedString("Repairs for {0} percentes quicker", "수리가 {0} 퍼센트 빠르게 진행됩니다", "Ремонт на {0} процентов быстрее", "Les réparations plus rapide pour {0} pourcentes", "Reparatur um {0} Prozent schneller", "Repairs for {0} percentes quicker", "加快修理速度百分之{0} .", "修理を{0} パーセント速く実施する", "%{0} daha hızlı tamir"));
            // Short name for the repair upgrade. The French and Spanish slots hold the English
            // word.
            Dictionary.Add(LocalizationKey.UpgradeBonusNameRepair, new LocalizedString("Repair", "수리", "Ремонт", "Repair", "Reparatur", "Repair", "修理.", "修理", "Tamir"));

            // First of five mission bonus labels, ending with a penalty. None carries an amount or
            // a placeholder.
            Dictionary.Add(LocalizationKey.MissionBonusTime, new LocalizedString("Time bonus", "타임 보너스", "Бонус за время", "Bonus de temps", "Zeitbonus", "Bono de tiempo", "时间加成.", "時間ボーナス", "Zaman için prim"));
            // Bonus label; the Korean text transliterates the English word lives.
            Dictionary.Add(LocalizationKey.MissionBonusLives, new LocalizedString("Lives bonus", "라이브 보너스", "Бонус за жизни", "Bonus de vies", "Leben Bonus", "Bono de vida", "生命值加成.", "人命ボーナス", "Hayat için bonus"));
            // Bonus label tied to how much damage the base took; fixed text.
            Dictionary.Add(LocalizationKey.MissionBonusBaseHealth, new LocalizedString("Base hit points bonus", "베이스 힛 포인트 보너스", "Бонус за повреждения базы", "Bonus pour les dégâts de la base", "Basis Trefferpunkte-Bonus", "Bono de puntos de golpe", "基地损失的加成.", "基地損壊ボーナス", "Üs zaiyatı için bonus "));
            // Bonus label for frags. The Korean text uses the same word as the Frags key near the
            // top.
            Dictionary.Add(LocalizationKey.MissionBonusFrags, new LocalizedString("Frag bonus", "수류탄 보너스", "Бонус за фраги", "Bonus pour les frags", "Frags bonus", "Bono de frags", "杀害加成.", "殺傷ボーナス", "Frag için bonus"));
            // The only penalty among these labels; it carries no sign or amount, so any minus
            // comes from outside this string.
            Dictionary.Add(LocalizationKey.MissionBonusLivesPenalty, new LocalizedString("Lives penalty", "라이브 페널티", "Штраф за жизни", "Pénalités de vies", "Strafe für Leben", "Pena de vida", "生命值损失.", "人命ペナルティ", "Hayat için ceza"));

            // Ring/Полет
            Dictionary.Add(LocalizationKey.MissionRingsShortName, new LocalizedString("Flight", "비행", "Полет", "Vol", "Flug", "Vuelo", "飞行.", "飛行", "Uçuş"));
            // Ring/Вертолет управление
            Dictionary.Add(LocalizationKey.MissionRingsFullName, new LocalizedString("PILOTING TRAINING AND MANEUVERING", "비행 조종 훈련과 기동", "ТРЕНИРОВКА ПОЛЕТА И МАНЕВРОВ", "ENTRAINEMENT AU PILOTAGE", "Pilotenschulung und Manöver", "ENTRENAMIENTO DE VUELO Y MANIOBRAS", "飞行机动训练.", "飛行・機動飛行訓練", "UÇUŞ VE MANEVRA ANTREMANI"));

            // Миссии/Огонь
            Dictionary.Add(LocalizationKey.MissionTargetsShortName, new LocalizedString("Firing", "발사", "Стрельба", "Tir", "Feuern", "Tiro", "射击.", "射撃", "Atış"));
            // Задания/Обучение стрельбе
            Dictionary.Add(LocalizationKey.MissionTargetsFullName, new LocalizedString("FIRING SKILLS TRAINING", "발사 기술 훈련", "ТРЕНИРОВКА НАВЫКОВ СТРЕЛЬБЫ", "ENTRAINEMENT AU TIR", "SCHUSSSCHULUNG", "ENTRENAMIENTO DE HABILIDADES DE TIRO", "射击技能训练.", "射撃訓練", "ATIŞ YETENEKLERİ ANTREMANI"));

            // deathmatch/Воздушный бой
            Dictionary.Add(LocalizationKey.MissionDeathmatchShortName, new LocalizedString("Dogfight", "공중전", "Поединок", "Duel", "Luftkampf", "Duelo", "空战.", "ドッグファイト", "Savaş"));
            // Воздушный бой/ПРАКТИКА БОЕВОГО СТОЛКНОВЕНИЯ
            Dictionary.Add(LocalizationKey.MissionDeathmatchFullName, new LocalizedString("AIR COMBAT PRACTICE", "공중 전투 연습", "ПРАКТИКА БОЕВОГО СТОЛКНОВЕНИЯ", "ENTRAINEMENT AU COMBAT", "LUFTKAMPFÜBUNG", "PRÁCTICA DE COMBATE EN EL AIRE", "冲突训练.", "空中戦訓練", "SAVAŞ ANTREMANI"));

            // Тест/Испытание [v.1.16]
            Dictionary.Add(LocalizationKey.MissionFreeFlyShortName, new LocalizedString("Testing", "테스트", "Испытание", "Test", "Testen", "Pruebas", "测试", "試行", "İmtihan"));
            // Попробуй, и лети [v.1.16]
            Dictionary.Add(LocalizationKey.MissionFreeFlyFullName, new LocalizedString("TRY FIRST, THEN FLY", "먼저 시도해 보고 비행하세요", "СНАЧАЛА ПОПРОБУЙ, ПОТОМ ЛЕТАЙ", "ESSAIE ET VOLE", "ZUERST PROBIEREN, DANN FLIEGEN", "PRIMERO PRUEBA, DESPUES VUELA", "先调试一下,再飞行.", "とにかく試し,次に飛んでみよ", "DENEME UÇUŞU "));
            
            // Defence/Оборона
            Dictionary.Add(LocalizationKey.MissionDefenceShortName, new LocalizedString("Defense", "방어", "Оборона", "Défense", "Verteidigung", "Defensa", "防御.", "防衛", "Savunma"));
            // Защита станции/защита радиолокационной станции
            Dictionary.Add(LocalizationKey.MissionDefenceFullName, new LocalizedString("RADAR STATION DEFENCE", "레이더 스테이션 방어", "ОБОРОНА РАДИОЛОКАЦИОННОЙ СТАНЦИИ", "DÉFENSE DE LA STATION RADAR", "Radarstation Verteidigung", "DEFENSA DE LA ESTACION DE RADAR", "防御雷达站.", "レーダーステーション防衛", "RADAR İSTASYONUNUN SAVUNMASI"));
            
            // Attack/Атака
            Dictionary.Add(LocalizationKey.MissionAttackShortName, new LocalizedString("Attack", "공격", "Атака", "Attaque", "Angriff", "Ataque", "空袭.", "攻撃", "Hücum"));
            // Радар задания/Уничтожение РЛС
            Dictionary.Add(LocalizationKey.MissionAttackFullName, new LocalizedString("RADAR STATION DESTRUCTION", "레이더 스테이션 파괴", "УНИЧТОЖЕНИЕ РЛС", "DESTRUCTION DE LA STATION RADAR", "Radarstation ZERSTÖREN", "DESTRUCCION DE LA ESTACION DE RADAR", "歼灭雷达站.", "レーダーステーション破壊", "RADAR İSTASYONUNUN İMHASI"));
            
            // Границей/Граница
            Dictionary.Add(LocalizationKey.MissionShipShortName, new LocalizedString("Border", "경계", "Периметр", "Périmètre", "Grenze", "Perímetro", "边境.", "境界線", "Çevre"));
            // Безопасность защита/Защиты периметра базы
            Dictionary.Add(LocalizationKey.MissionShipFullName, new LocalizedString("PROTECTION OF THE BASE BORDER", "베이스 경계 보호", "ЗАЩИТА ПЕРИМЕТРА", "PROTECTION DU PÉRIMÈTRE DE BASE", "SCHUTZ DER BASISGRENZE", "PROTECCION DEL PERIMETRO", "边境保护.", "境界線保護", "Çevrenin savunması"));
            
            // surival/выживания
            Dictionary.Add(LocalizationKey.MissionSurvivalShortName, new LocalizedString("Combat", "전투", "Сражение", "Combat", "Kampf", "Combate", "战斗", "会戦", "Savaş"));
            // Surival/БОРЬБА ЗА ВЫЖИВАНИЕ
            Dictionary.Add(LocalizationKey.MissionSurvivalFullName, new LocalizedString("FIGHT FOR SURVIVAL", "서바이벌 전투", "БОРЬБА ЗА ВЫЖИВАНИЕ", "COMBAT POUR LA SURVIE", "Kampf ums Überleben", "LUCHA POR LA SUPERVIVENCIA", "生存之战", "死闘", "YAŞAM MÜCADELESİ"));
            
            // Save/Спасение
            Dictionary.Add(LocalizationKey.MissionSaveShortName, new LocalizedString("SOS", "SOS ", "Спасение", "Aide", "SOS", "SOS", "救援", "救援", "Kurtarma"));
            // спасти/Спасение
            Dictionary.Add(LocalizationKey.MissionSaveFullName, new LocalizedString("SOS", "SOS ", "СПАСЕНИЕ", "SECOURS", "SOS", "SOS", "救援", "救援", "KURTARMA"));
            
            // Tutorial/Учебник v1.16 RU
            Dictionary.Add(LocalizationKey.MissionTutorialShortName, new LocalizedString("Tutorial", "튜토리얼", "Обучение", "Formation", "Schulung", "Formacion", "教程.", "解説", "Öğretim"));
            // Long name of the tutorial mission, paired with its short name above. The other
            // missions' long names are upper-case, and this one is not.
            Dictionary.Add(LocalizationKey.MissionTutorialFullName, new LocalizedString("Game control training.", "게임 콘트롤 훈련.", "Обучение управлению в игре.", "Apprentissage des commandes", "Training Spielsteuerung", "Entrenamiento de control en el juego. ", "驾驶教程.", "ゲーム操作訓練", "Kontrol öğretimi"));
            // Tutorial description. Unlike the other mission descriptions, it asks the player to
            // read on-screen instructions; the French text ends with a colon.
            Dictionary.Add(LocalizationKey.MissionDescriptionTutorial, new LocalizedString("This course will teach you the basics of the game, read the instructions on the screen.", "이 코스에서 당신은 게임의 기본을 배우게됩니다. 화면에 나타나는 설명을 읽어보세요.", "Данный курс научит вас основам игры, внимательно читайте инструкции на экране.", "Ce cours vous apprendra les bases du jeu. Lisez attentivement les instructions à l'écran :", "Dieses Schulung wird Ihnen die Steuerungsgrundlagen beibringen, befolgen Sie bitte die Bildschirminstruktionen", "Este curso te enseñará los fundamentos del juego, lee las instrucciones en la pantalla. ", "这一教程教你基本游戏操作,请注意屏幕上的指示.", "このコースではゲームの基本を学習します.画面上の説明をよく読んでください.", "Bu bölüm size oynamayı öğretecek, ekranda gördüğünüz talimatları dikkatle okuyun"));

            // Невозможно закончить покупку./Ваша покупка не прошла проверку, обратитесь в службу поддержку.
            Dictionary.Add(LocalizationKey.InvalidPurchase, new LocalizedString("Your purchase didn’t pass verification. Please, contact the support.", "당신의 구입은 검증을 통과하지 않았다. , 지원 센터에 문의하십시오.", "Ваша покупка не прошла проверку, обратитесь в службу поддержку.", "Votre achat n'a pas été verifié, veuillez contacter le support technique.", "Ihr Kauf hat die Prüfung nicht bestanden, wenden Sie sich bitte an Technischer Support.", "Tu compra no ha sido validada, ponte en contacto con el servicio de atención al cliente. ", "您的购买没有通过验证。请联系支持", "購入の認証に失敗しました。サポートセンターにお問い合わせください", "Satın almanız kontrol edilmedi, servise baş vurun"));

            // Какая битва/Какая битва!
            Dictionary.Add(LocalizationKey.WhatABattle,
                new LocalizedString("What a battle!", "어떤 전투!", "Вот это битва!", "Quelle bataille!", "Was für ein Kampf!", "¡Qué batalla!", "这就是战斗！", "どのような戦い！", "Ne bir savaş!"));

            // These calls run only after every entry above is in place, and in the order listed.
            // Nothing between them clears the table, so whatever they add goes into the same
            // Dictionary as the entries above. A call that relies on an entry added by an earlier
            // call must stay after it.
            InitializeTutorial();
            InitializeBoosts();
            InitializeTopScores();
            InitializeFacebook();
            InitializeGameCenter();
            InitializeRewards();
            InitializeSettings();
            InitializeRegionalServer();
            InitializeTransfer();
            InitializeFreeBonuses();
            InitializeUnlockAllContent();
            InitializeTopScoresSnapshots();
            InitializePromo();
            // TournamentInit and TournamentMenuInit don't follow the Initialize naming used by the
            // calls around them. They are called the same way, with no arguments and no result
            // used.
            TournamentInit();
            TournamentMenuInit();
            InitializeVersion6();
            // Last step of the method. When it returns, the table holds every entry added above
            // and by the calls before it. An exception in any of these calls skips all the calls
            // after it.
            InitializeDecember2012();
        }
    }
}
