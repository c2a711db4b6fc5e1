/*
 * Fills the shared LocalizationManager Dictionary with translated strings for promotions, bonus
 * goals, 2013 mission briefings, mission titles, radio chatter and call signs. Each entry maps a
 * LocalizationKey to a LocalizedString built from nine texts in one fixed language order.
 * InitializePromo adds its own entries and then runs the per-month mission groups and Tips in a
 * fixed sequence. InitializeFreeBonuses is a separate entry point that this file never calls, so a
 * caller must run it on its own. Every entry is added with Add, so one key must not be registered
 * twice across all of these initializers.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Registers the store, payment and daily-bonus texts, then chains into MissionsApril2013,
        /// MissionsMay2013, MissionActorsJune2013, MissionsJune2013, MissionOctober2013 and Tips.
        /// One call to this method fills every group in that chain. On the generic Dictionary this
        /// file imports, Add throws when a key already exists, so running it a second time on the
        /// same Dictionary fails on the first entry.
        /// </summary>
        private static void InitializePromo()
        {
            // The nine LocalizedString arguments follow the same language order in every entry
            // here: English, Korean, Russian, French, German, Spanish, Chinese, Japanese, Turkish.
            // A new entry must keep that order, or a text will show up under the wrong language.
            Dictionary.Add(LocalizationKey.Promo, new LocalizedString("Promotion", "프로모션", "Акция", "Promotion", "Aktie", "Promoción", "宣传册", "キャンペーン", "İndirim"));
            Dictionary.Add(LocalizationKey.Bank, new LocalizedString("Bank", "은행", "Банк", "Banque", "Bank", "Banco", "银行", "銀行", "Banka"));
            Dictionary.Add(LocalizationKey.PayByMobile, new LocalizedString("Pay by mobile", "모바일로 지불", "Оплатить по sms", "Payer par le mobile", "Bezahlen per Handy", "Pagar con el móvil", "通过手机支付", "モバイルでのお支払い", "Mobil ödeme"));
            // {0} is a composite-format slot for the rank name, and every language keeps exactly
            // one of them. The Chinese text moves it into the middle of the sentence. Formatted
            // with "Captain", the English text reads "The helicopter is available with the rank of
            // Captain."
            Dictionary.Add(LocalizationKey.HelicopterAvailableWithRank, new LocalizedString("The helicopter is available with the rank of {0}.", "헬기의 순위 사용할 수 있습니다  {0}.", "Вертолет доступен со звания {0}.", "L'hélicoptère est disponible avec le grade de {0}.", "Der Hubschrauber ist verfügbar mit dem Rang {0}.", "Helicóptero está disponible a partir del grado de  {0}.", "你需要得到  {0} 军衔，才能购买这架直升机.", "ヘリコプターのランクで使用可能です  {0}.", "Helikopter rütbesiyle kullanılabilir {0}."));
            Dictionary.Add(LocalizationKey.HDBonus, new LocalizedString("HD Bonus", "HD 보너스", "HD бонус", "HD Bonus", "HD Bonus", "Bono HD", "HD 加成", "HDボーナス", "HD Bonus"));
            Dictionary.Add(LocalizationKey.TomorrowBonus, new LocalizedString("Tomorrow bonus", "내일의 보너스", "Завтрашний бонус", "Prime de demain", "Morgen Bonus", "Mañana tu bono será", "明天的加成", "明日のボーナス", "Yarın Bonus"));
            // The 30 minutes here and the 50 frags on the next line are literal text, not
            // placeholders. If the bonus thresholds change in game logic, each of the nine strings
            // must be edited by hand.
            Dictionary.Add(LocalizationKey.TodayFlightBonus, new LocalizedString("Daily bonus for 30 minutes of flight", "비행의 30 분 매일 보너스", "Ежедневный бонус за 30 минут полета", "Prime par jour pendant 30 minutes de vol", "Tagesbonus für 30 Flugminuten", "Bono diario por 30 minutos de vuelo", "每天的30分钟飞行加成", "飛行の30分の毎日のボーナス", "Uçuş 30 dakika için günlük prim"));
            Dictionary.Add(LocalizationKey.TodayOnlineFragsBonus, new LocalizedString("Daily bonus for 50 frags online", "온라인으로 50 수류탄 일일 보너스", "Ежедневный бонус за 50 фрагов онлайн", "Prime par jour pendant 50 frags en \u200B\u200Bligne", "Tagesbonus für 50 Kills online", "Bono diario por 50 frags en línea", "每天的50杀害加成", "オンライン50の殺傷の毎日のボーナス", "Online 50 Frags için günlük ikramiye"));
            // The mission groups run in the order listed. Because all of them write into the same
            // Dictionary with Add, the first duplicate key in this chain throws, and none of the
            // later groups get registered.
            MissionsApril2013();
            MissionsMay2013();
            MissionActorsJune2013();
            MissionsJune2013();
            MissionOctober2013();
            // Tips runs last, so its entries are added only after every mission group above has
            // finished without a duplicate key.
            Tips();
        }

        /// <summary>
        /// Registers the free-bonus goal texts. Nothing in this file calls this method, so whoever
        /// sets up localization has to call it as well as InitializePromo. Its keys must differ
        /// from every key the promo chain adds, or Add throws.
        /// </summary>
        private static void InitializeFreeBonuses()
        {
            // {0} takes the number of online games won in first place. With 5, the English text
            // reads "Top the list in 5 online games".
            Dictionary.Add(LocalizationKey.OnlineWinsBonus, new LocalizedString("Top the list in {0} online games", "Top the list in {0} online games", "Заверши {0} игр на первом месте", "Top the list in {0} online games", "Sei an der Spitze in {0} online Spiele", "Termina {0} juegos siendo el primero", "完成{0}个战斗得第1名", "Top the list in {0} online games", "Top the list in {0} online games"));
            // The count of 10 crashes is fixed in the text in every language, unlike the {0}
            // counts on the entries around it.
            Dictionary.Add(LocalizationKey.CrashesBonus, new LocalizedString("Survive 10 crashes", "Survive 10 crashes", "Переживи 10 крушений", "Survive 10 crashes", "Erlebe 10 Abstürze", "Sobrevive 10 destrucciones", "经历10次坠毁", "Survive 10 crashes", "Survive 10 crashes"));
            // The 99 frags and the AT-99 name are both written into each string. Changing either
            // the goal or the vehicle means editing all nine texts.
            Dictionary.Add(LocalizationKey.OnlineFragsOnAT99Bonus, new LocalizedString("Get 99 frags on your AT-99", "Get 99 frags on your AT-99", "Сбей 99 противников на своем АТ-99", "Get 99 frags on your AT-99", "Bekomme 99 Kills mit deinem AT-99", "Derriba a 99 enemigos en tu АТ-99", "用AT-99击落99个敌人", "Get 99 frags on your AT-99", "Get 99 frags on your AT-99"));
            // Same pattern as the AT-99 goal, with 199 frags and the X2 name written into the
            // text.
            Dictionary.Add(LocalizationKey.OnlineFragsOnX2Bonus, new LocalizedString("Get 199 frags on your X2", "Get 199 frags on your X2", "Сбей 199 противников на своем Х2", "Get 199 frags on your X2", "Bekomme 199 Kills mit deinem X2", "Derriba a 199 enemigos en tu Х2", "用Х2击落199个敌人", "Get 199 frags on your X2", "Get 199 frags on your X2"));
            // {0} is the number of missions to finish. The Normal and Hard entries differ only in
            // the difficulty word, so the same count is formatted into either one.
            Dictionary.Add(LocalizationKey.NormalMissionsBonus, new LocalizedString("Complete {0} missions successfully at Normal difficulty level", "Complete {0} missions successfully at Normal difficulty level", "Успешно заверши {0} миссий на среднем уровне", "Complete {0} missions successfully at Normal difficulty level", "Beende {0} Missionen auf Normal Schwierigkeitsgrad erfolgreich", "Completa con éxito {0} misiones de mediana complejidad", "完成{0}个正常难度任务", "Complete {0} missions successfully at Normal difficulty level", "Complete {0} missions successfully at Normal difficulty level"));
            Dictionary.Add(LocalizationKey.HardMissionsBonus, new LocalizedString("Complete {0} missions successfully at Hard difficulty level", "Complete {0} missions successfully at Hard difficulty level", "Успешно заверши {0} миссий на сложном уровне", "Complete {0} missions successfully at Hard difficulty level", "Beende {0} Missionen auf Schwer Schwierigkeitsgrad erfolgreich", "Completa con éxito {0} misiones de alta complejidad", "完成{0}个复杂难度任务", "Complete {0} missions successfully at Hard difficulty level", "Complete {0} missions successfully at Hard difficulty level"));
        }

        /// <summary>
        /// Adds the Hong Kong port capture briefing and the short mission-type titles. Each title
        /// is a separate key, so the UI can show a title apart from its briefing.
        /// </summary>
        private static void MissionsApril2013()
        {
            // One long briefing whose nine language arguments are spread over several source
            // lines. It is still a single LocalizedString call, so the language order from the
            // promo entries applies here too.
            Dictionary.Add(LocalizationKey.MissionCaptureHonkongPort, new LocalizedString("By the end of the day Chaos coalition troops entered the city and began to carry out tasks for the destruction of enemy forces, cleaning the city from the enemy aircraft and mashines, the capture of the port as a strategically important facility for the purpose of strengthening the position of the city and the further redeployment of the main force",
                                                                                          "오늘 카오스 연합군의 말 도시를 입력하고, 적군의 파괴에 대한 작업을 수행 할 도시와 더 재배치 주력의 위치를 강화하기위한 목적으로 전략적으로 중요한 시설로서, 적의 항공기와 장비에서 포트 캡처 도시를 청소하기 시작했다", "К исходу дня войска коалиции ХАОС вошли в город и приступили к выполнению задач по уничтожению сил противника, зачистке города от вражеской авиации и техники, захвату порта, как стратегически важного объекта с целью укрепления позиций в городе и дальнейшей переброски основных сил.",
                                                                                          "A la fin de troupes de la coalition du Chaos jour entré dans la ville et a commencé à effectuer des tâches pour la destruction des forces ennemies, balayer la ville de l'avion et de l'équipement ennemi, la capture du port en tant qu'installation d'importance stratégique dans le but de renforcer la position de la ville et l'autre force principale de redéploiement",
                                                                                          "Am Ende des Tagen sind die Koalitionstruppen von Chaos in der Stadt eingetroffen und haben mit der Vernichtung der feindlichen Einsatzkräfte begonnen. Feindliche Flugzeuge und Maschinen wurden zerstört. Der Hafen als „strategisch wichtiges Objekt“ wurde zum Zwecke der Stärkung der Position in der Stadt besetzt für weitere Umschichtung der Hauptkräften",
                                                                                          "Al fin del día las tropas de la coalición CHAOS entraron en la ciudad y emezaron a realizar tareas para destruir las fuerzas enemigas, limpiar la ciudad de la aviación y equipo enemigos, tomar el puerto como un objetivo de importancia estratégica con el fin de fortalecimiento de su  posición  en la ciudad y transferencia de sus fuerzas principales",
                                                                                          "结束了一天激战的CHAOS联军部队进入城市，并开始执行任务，为了破坏敌人的战斗力，进攻全市的敌机，所歼灭的敌机和占领的港口都具有重要的战略意义，为了加强对城市的控制和进一步调配主要力量。" , "日カオス連合軍の終わりまでに、市内に入って、敵軍の破壊のためのタスクを遂行する都市と、さらに再主力の地位を強化する目的で、戦略的に重要な施設として、敵機と機器からポートのキャプチャを街を掃除し始めた。", "Gün bitmeden, CHAOS’un askeri kuvvetleri şehre girip, düşman kuvvetlerini ve askeri teçhizatını imha etmeye ve limanı ele geçirmeye başladılar."));
            // Titles such as this one are short labels. Some are all capitals in some languages
            // and mixed case in others, so any casing the UI needs has to come from the string
            // itself.
            Dictionary.Add(LocalizationKey.MissionCapture, new LocalizedString("Capture", "포착", "ЗАХВАТ", "Capturer", "Besetzung", "CAPTURE", "攻占", "捕獲", "İSTİLA"));
            // The key name and the text do not match: the Defend key shows the title "Operation
            // X", and the Russian and Japanese texts use their own forms of the letter.
            Dictionary.Add(LocalizationKey.MissionDefend, new LocalizedString("Operation X", "작동 X", "Операция Ы", "Operation X", "Operation X", "Operación X", "X 行动", "「Х」作戦", "X Operasyonu"));
            Dictionary.Add(LocalizationKey.MissionDebark, new LocalizedString("Landing", "착륙", "Высадка", "Landing", "Landung", "Desembarco", "登陆", "上陸", "Asker indirme"));
            // All capitals in every language. Seven of the nine slots hold the same English text,
            // so those languages show English here.
            Dictionary.Add(LocalizationKey.MissionAttack, new LocalizedString("ATTACK ENEMY", "ATTACK ENEMY", "АТАКУЙТЕ ВРАГА", "ATTACK ENEMY", "ATTACK ENEMY", "ATTACK ENEMY", "ATTACK ENEMY", "ATTACK ENEMY", "DÜŞMANA SALDIRIN"));
        }

        /// <summary>
        /// Adds the radio lines RadioM10 to RadioM16, one key per exchange in the port capture
        /// dialogue, plus the briefings for the port defence and landing missions.
        /// </summary>
        private static void MissionsMay2013()
        {
            // The city name is written inside each translation, so a different map name needs new
            // text rather than a placeholder.
            Dictionary.Add(LocalizationKey.RadioM10, new LocalizedString("Echo-3 are entering the airspace (Honkong), clean the city from coalition forces and take the port", "Echo-3이미 공역 (HONKONG)의 부분은 연합의 세력에서 도시를 청소하고 포트를 가지고", "Echo-3 уже входит в воздушное пространство Honkong, очистите город от сил коалиции и займите порт.", " Echo-3 déjà partie de l'espace aérien (Hongkong), nettoyer la ville des forces de la coalition et de prendre le port", " Echo-3 tretet bereits in den Luftraum (Honkong) ein, machen Sie die Stadt von den Truppen der Koalition frei und nehmen Sie den Hafen ein", " Echo-3 ya está entrando en el espacio aéreo (Honkong), limpiad la ciudad de las fuerzas de la coalición y tomad el puerto", "Echo-3 已经进去了空域(Honkong), 歼灭城市所有敌机并占领海港", "Echo-3すでに空域（Honkongの）の一部は、連合の力から街をきれいにし、ポートを取る。", "Echo-3 artık Hong Kong’un hava sahasına giriyor, düşmanları imha edip limanı kontrol altına alın"));
            Dictionary.Add(LocalizationKey.RadioM11, new LocalizedString("Confirm entering the city from south-east, over", " 나는 동쪽 측면에서 도시를 입력 확인 교수형", "Подтверждаю, входим в город с ЮВ стороны, отбой", "Je confirme entrer dans la ville du côté Est, le Hang", " Bestätige, wir treten in die Stadt von der Ostseite ein. Schluss", "Confirmo, estamos entrando en la ciudad desde el lado oriental, cambio y corto", "从东南方进入城市, 解除警报", "私は、東側から街に入る確認ハングアップ。", "Teyit ediyorum, şehre güneydoğu yönünden giriyoruz, tamam"));
            Dictionary.Add(LocalizationKey.RadioM12, new LocalizedString("Attention! Enemy helicopters head off to you from the port side", "주의 적의 헬기 포트 옆으로 전송", "Внимание, вертолеты противника направляются в вашу сторону со стороны порта", " Hélicoptères ennemis d'attention envoyés à votre côté du port", "Warnung! Die gegnerischen Hubschrauber fliegen zu ihrer Richtung von der Seite des Hafens", " ¡Atención! Los helicópteros enemigos se acercan a vosotros desde el puerto ", "注意! 敌人的直升机从海港向你靠近", "ポートのあなたの側に送られた注意敵のヘリコプター", "Dikkat, düşmanın helikopterleri limanın yakınında ve size doğru yaklaşıyorlar"));
            Dictionary.Add(LocalizationKey.RadioM13, new LocalizedString(" See objectives, start working", " 목적 시계, I가 작동하기 시작", "Цели наблюдаю, начинаю работу", " Montre Objectifs, je commence à travailler", " Ich verfolge das Ziel, und fange die Arbeit an", " Veo los objetivos, empezamos ya", "发现目标, 开始进攻", "目的の時計は、私が作業を開始する", "Hedefleri görüyorum, işe başlıyorum"));
            // The English and French texts use \r\n to add a second line with Overlord's reply,
            // while the other languages hold one line. The UI element has to handle the extra line
            // and the taller text.
            Dictionary.Add(LocalizationKey.RadioM14, new LocalizedString("Overlord, enemy helicopters destroyed, start capturing the port\r\nOverlord: Roger, Echo-3, the vanguard is sent for the deployment of our forces in the port", " overlord, 적의 헬기를 파괴, 캡쳐 포트를 시작합니다", "Overlord, вертолеты противника уничтожены, начинаем захват порта", " overlord, hélicoptères ennemis détruits, démarrez le port de capture\r\nOverlord: acceptée Echo-3, J'envoie l'avant-garde pour le balayage de nos forces dans le port", " Overlord, feindliche Helikopter sind zerstört worden, wir starten Besetzung des Hafens", "overlord, los helicópteros enemigos han sido destruídos, vamos a por el puerto", "敌人的直升机已被歼灭, 开始占领海港", "overlord, 敵のヘリコプターが破壊され、キャプチャポートを開始", "Overlord, düşmanın helikopterleri imha edildi, limanı ele geçirmeye başlıyoruz"));
            // The English text repeats the reply that the previous entry appends after its line
            // break. Shown one after another, the English reply appears twice.
            Dictionary.Add(LocalizationKey.RadioM15, new LocalizedString(" Roger, Echo-3, the vanguard is sent for the deployment of our forces in the port", "허용Echo-3, 나는 항구에서 우리의 힘의 스윕 전위를 보내", "Принял Echo-3, высылаю передовой отряд для развертки наших сил в порту", "acceptée Echo-3, J'envoie l'avant-garde pour le balayage de nos forces dans le port", " angenommen Echo-3, ich schicke den Vortrupp für Dislokation unserer Streitkräften im Hafen", "recibido, la avanzadа ya mandada para desplegar nuestras fuerzas en el puerto", "已派遣Echo-3将先遣部队送往海港侦察情况", "受け入れEcho-3, 私は港の我が軍の掃引前衛を送る", "Echo-3 aldım, limandaki operasyonuna başlamak için helikopterleri gönderiyorum"));
            // The German text has a \r\n followed by a second word, so it shows as two lines where
            // the other languages show one.
            Dictionary.Add(LocalizationKey.RadioM16, new LocalizedString(" Parcel sent, meet", "보낸 소포 충족", "Посылка отправлена, встречайте", "colis envoyé, rencontrer", " das Paket ist versendet, hole es ab\r\nBesetzung", " hecho, recibid el envío", "包裹已送达, 请查收", "小包は会う、送信", "Koli gönderildi, buluşun"));
            // The defence briefing follows the capture mission in its story. As with the capture
            // briefing, the languages are spread over several source lines within a single call.
            Dictionary.Add(LocalizationKey.MissionDefendHonkongPort, new LocalizedString("As a result of a successful execution of the operation on strengthening the position in the city and capturing the port, it became possible to deploy amphibious units by sea. According to intelligence sources, high activity of the enemy was marked, which indicates its intention to regain control over the city.",
                                                                                         "도시에서의 위치를 \u200B\u200B강화하고 포트를 캡처하는 성공적인 운영의 결과로, 바다에서 기습 단위의 가능한 전송했습니다.적 높은 활동에 의해 표시 정보원에 따르면, 이는 도시의 통제를 회복하는 의도를 나타냅니다.", "В результате успешного проведения операции по укреплению позиций в городе и захвату порта, стала возможной переброска десантных подразделений по морю. Согласно разведданным, отмечена высокая активность противника, что свидетельствует о его  намерении вернуть контроль над городом.",
                                                                                         "À la suite d'une opération réussie de renforcer sa position dans la ville et capturer le port, a été rendue possible transfert d'unités de commandos dans la mer. Selon des sources de renseignement, marquées par une forte activité de l'ennemi, ce qui indique son intention de reprendre le contrôle de la ville.",
                                                                                         "Als Ergebnis einer erfolgreichen Operation zur Verstärkung der Position in der Stadt und Eroberung des Hafens, ist die Verlegung der Landungstruppen auf dem Seeweg jetzt möglich. Laut Geheimdienst wurde eine hohe Aktivität des Feindes festgestellt, der die Absicht hat die Kontrolle über die Stadt zurück zu gewinnen",
                                                                                         "Como resultado de la operación exitosa de fortalecimiento de nuestra posición  en la ciudad y captura del puerto, se hizo posible la transferencia de unidades de comandos por vía marítima. Según fuentes de inteligencia, han registrado gran actividad del enemigo, lo que significa su intención de recuperar el control de la ciudad.",
                                                                                         "由于成功地占领了城市的港口，我们有机会转移海上突击队。根据可靠情报来源，敌人正蓄势待发，说明敌人有意再次夺回城市。" , "市内での勢力強化と港湾奪取作戦が成功した結果、海上に上陸部隊を投入することが可能となった．諜報部員の報告によれば、敵方の動きが非常に活発になっており、市内での支配力を取り戻そうとしていることが察せられる．", "Operasyonun başarıyla gerçekleştirildi. Şehir mevzileri kuvvetlendirildi, liman zaptedildi. Bildiğimiz kadarıyla düşman aktif durumda. Bunun anlamı şehrin kontrolünü geri almaya çalışıyor."));
            // The English, German, Spanish and Chinese texts name the area "N1", while the
            // Russian, French and Turkish texts name it "N". Whatever the map labels the area, it
            // is shown only through this text.
            Dictionary.Add(LocalizationKey.MissionDebarkHonkongPort, new LocalizedString("Higher command ordered the assault carrier to direct to the port and prepare for an attack on the enemy base, located in the N1 area. According to interaction data, a group of enemy boats and helicopters is going to make an attempt to destroy the amphibious carrier of the main forces.",
                                                                                        "높은 명령 N.에 위치한 상륙의 포트의 방향이 적의 기지에 대한 공격을 준비하라는 명령을수륙 양용 폭행 우주선의 주요 세력을 파괴하려는 시도를 만들려고 적의 보트와 헬리콥터의 그룹의 상호 작용에 의해 얻어진 자료에 따르면.", "Вышестоящим командованием отдан приказ о направлении в порт десантного корабля для подготовки наступления на базу противника, расположенную в районе N. Согласно данным, полученным по взаимодействию, группа вражеских катеров и вертолетов намерена предпринять  попытки по уничтожению десантного корабля основных сил.",
                                                                                        "Commandement supérieur a ordonné la direction du port de péniches de débarquement pour préparer assaut sur la base ennemie, situé dans N. Selon les données obtenues par l'interaction d'un groupe de bateaux ennemis et des hélicoptères qui vont faire des tentatives pour détruire les forces principales du navire d'assaut amphibie.",
                                                                                        "Das Oberkommando befahl dem Landungsschiff den Angriff auf den feindlichen Stützpunkt zu richten. Der Stützpunkt befindet sich im Bereich N1. Laut Angaben des Geheimdienstes plant die Gruppe der feindlichen Motorboote und Hubschrauber die Vernichtung des Landungsschiffes und Hauptstreitkräften.",
                                                                                        "El mando superior dio la orden de enviar al puerto el buque de asalto para preparar un ataque a la base enemiga ubicada en el barrio N1. Según los datos obtenidos un grupo de barcos y helicópteros enemigos va a hacer un intento de destruir el buque de asalto de las fuerzas principales.",
                                                                                        "指挥部下令登陆艇向港口前进以准备攻势。进攻位置位于N1地区敌人的基地。根据可靠情报来源，敌人将尝试歼灭登陆艇。" , "上層部より指令があり、港へ上陸用船を差し向け、N1地区にある敵方基地攻撃に向けて準備をせよとのことである．得られた情報によれば、敵のボートとヘリコプター部隊がわが軍主力部隊の上陸用船を殲滅する試みを実行する計画である．", "Başkomutanlık,düşmanın N bölgesindeki üssüne baskın düzenlemek için, çıkartma gemisine limana gitme emri verdi. Öğrendiğimize göre, düşman bot ve helikopterler ile çıkartma gemisini imha etmeye çalışacak"));
        }

        /// <summary>
        /// Adds the call signs used as speaker names in mission radio traffic. All nine slots hold
        /// the same text, so a name reads the same whatever the language.
        /// </summary>
        private static void MissionActorsJune2013()
        {
            // Each call-sign entry repeats the same literal nine times, which keeps the
            // nine-argument form that LocalizedString uses everywhere else in this file.
            Dictionary.Add(LocalizationKey.Echo, new LocalizedString("Echo-3", "Echo-3", "Echo-3", "Echo-3", "Echo-3", "Echo-3", "Echo-3", "Echo-3", "Echo-3"));
            Dictionary.Add(LocalizationKey.Delta, new LocalizedString("Delta-3", "Delta-3", "Delta-3", "Delta-3", "Delta-3", "Delta-3", "Delta-3", "Delta-3", "Delta-3"));
            Dictionary.Add(LocalizationKey.Colt, new LocalizedString("Colt-2", "Colt-2", "Colt-2", "Colt-2", "Colt-2", "Colt-2", "Colt-2", "Colt-2", "Colt-2"));
            // The radio lines in MissionOctober2013 begin with "Overlord:" and "Raptor-1:" written
            // into their own text. Renaming a call sign here does not change those lines.
            Dictionary.Add(LocalizationKey.Overlord, new LocalizedString("Overlord", "Overlord", "Overlord", "Overlord", "Overlord", "Overlord", "Overlord", "Overlord", "Overlord"));
            Dictionary.Add(LocalizationKey.Galaxy, new LocalizedString("Galaxy-1", "Galaxy-1", "Galaxy-1", "Galaxy-1", "Galaxy-1", "Galaxy-1", "Galaxy-1", "Galaxy-1", "Galaxy-1"));
            Dictionary.Add(LocalizationKey.Olympus, new LocalizedString("Olympus-11", "Olympus-11", "Olympus-11", "Olympus-11", "Olympus-11", "Olympus-11", "Olympus-11", "Olympus-11", "Olympus-11"));
            Dictionary.Add(LocalizationKey.Raptor, new LocalizedString("Raptor-1", "Raptor-1", "Raptor-1", "Raptor-1", "Raptor-1", "Raptor-1", "Raptor-1", "Raptor-1", "Raptor-1"));
        }

        /// <summary>
        /// Adds the short title, full title, briefing and radio lines for the later mission whose
        /// keys carry the HK prefix. The key names of the radio lines are transliterated Russian
        /// phrases, kept here as they stand.
        /// </summary>
        private static void MissionOctober2013()
        {
            // The short title and the full title on the next line are separate keys, so a tight
            // layout can use the one-word form.
            Dictionary.Add(LocalizationKey.RadioHKShort, new LocalizedString("Threat", "위협", "Угроза", "Danger", "Drohung", "Amenaza", "威胁", "脅威", "Tehdit"));
            Dictionary.Add(LocalizationKey.RadioHKFull, new LocalizedString("A new threat", "새로운 위협", "Новая угроза", "Une nouvelle menace", "Eine neue Bedrohung", "Una nueva amenaza", "最新威胁", "新たな脅威", "Нeni bir tehdit"));
            // The numbered objectives are plain text inside one string, with no line breaks. They
            // show as one paragraph unless the UI splits on the "1." and "2." markers itself.
            Dictionary.Add(LocalizationKey.RadioHKDescription, new LocalizedString("According to intelligence sources, an enemy base is located not far from Union fortifications. The enemy is going to attack the outpost. Objectives: 1. Repel the enemy attack before the arrival of reinforcements. 2. Provide cover for the escorted column to the enemy base.", "정보 소식통에 따르면, 적의 기지 멀지 않은 연합 요새에서 있습니다.적 기지를 공격하는 것입니다. 목표 : 1. 지원군의 도착하기 전에 적의 공격을 격퇴. 2. 적의 기지에 호위 열에 대한 커버를 제공합니다.", "Разведкой получены сведения о нахождении вражеской базы вблизи союзных укреплений.  Противник собирается атаковать аванпост. Задачи: 1. Отбить наступление противника до прибытия подкрепления. 2. Обеспечить прикрытие сопровождаемой колонны до вражеской базы.",
                                                                                                  "Selon des sources de renseignement, d'une base ennemie se trouve non loin de fortifications de l'Union. L'ennemi va attaquer l'avant-poste. Objectifs: 1. Repousser l'attaque de l'ennemi avant l'arrivée des renforts. 2. Fournir une couverture pour la colonne escorté jusqu'à la base ennemie.",
                                                                                                  "Nach Geheimdienstberichten, befindet sich ein feindlicher Stützpunkt in der Nähe von Union Befestigungsanlagen. Der Gegner wird den Außenposten angreifen. Ziele: 1. vor Ankunft der Verstärkungstruppen den feindlichen Angriff abzuschlagen. 2. Sicherheit der geleiteten Kolonne bis zum feindlichen Stützpunkt zu gewährleisten.",
                                                                                                  "Según fuentes de inteligencia, hay una base enemiga muy cerca de las fortificaciones de las fuerzas unidas. El enemigo va a atacar la avanzadilla. Objetivos: 1. Repeler el ataque del enemigo hasta que lleguen los refuerzos. 2.  Proporcionar la protección de la columna acompañándola hasta la base enemiga.", "据可靠情报来源，敌人的基地距离联合防御工事不远。敌人将要攻击前哨。目的：1。援军到来之前击退敌人的进攻。 2。为到敌人基地的队列提供掩护。", "情報源によると、敵の基地は遠くないソ連の要塞から位置しています。敵は前哨基地を攻撃しようとしている。目的：1。援軍が到着する前に敵の攻撃を撃退する。 2。敵の基地に護衛された列のカバーを提供する。", "İstihbarat kaynaklarına göre, bir düşman üssü uzak olmayan Birliği tahkimatı mesafede yer almaktadır.Düşman karakol saldırı oluyor. Amacı: 1. Takviye gelmeden önce düşman saldırısını püskürtmek. 2.Düşman üssüne eşlik sütun için kapak sağlar."));
            // The speaker prefix is part of each translation, not built from the Overlord
            // call-sign key, so every language repeats the "Overlord:" text.
            Dictionary.Add(LocalizationKey.RadioHKPotery, new LocalizedString("Overlord: We are taking losses! Ask for reinforcements!", "Overlord: 우리는 손실을 복용하고 있습니다! 증원을 요구하십시오!", "Overlord: Мы несем потери. Запрашиваем подкрепление.", "Overlord: Nous prenons pertes! Demander des renforts!", "Overlord: Wir erleiden Verluste! Fragen Sie nach Verstärkungen!", "Overlord: ¡Estamos sufriendo pérdidas! ¡Necesitamos refuerzos!", "Overlord: 我们正在损失！请求增援！", "Overlord: 我々は損失を取っている！援軍を頼む！", "Overlord: Biz kayıpları alıyor! Takviye isteyin!"));
            Dictionary.Add(LocalizationKey.RadioHKVasponialJditePomosh, new LocalizedString("Raptor-1: Copied that! Wait, reinforcement is on the way!", "Raptor-1: 그것을 복사! 보강 방법에 잠깐!", "Raptor-1: Вас понял. Ждите, помощь в пути", "Raptor-1: Copié ça! Attendez, le renforcement est sur \u200B\u200Ble chemin!", "Raptor-1:  Verstanden! Warten, Unterstützung ist auf dem Weg.", "Raptor-1: Entendido. ¡Aguantad! La ayuda está en camino.", "Raptor-1: 明白了！ 请稍等，增援已在路上", "Raptor-1: それをコピーしました！補強の道を進んでいる、待って！", "Raptor-1: Kopyalanacak! Takviye yolda, bekleyin!"));
            // A short reply line. Like the other radio lines, it has no placeholders, so the text
            // is shown as stored.
            Dictionary.Add(LocalizationKey.RadioHKVragUnichtozhen, new LocalizedString("Overlord: The enemy is destroyed.", "Overlord: 원수가 파괴된다.", "Overlord: Враг уничтожен", "Overlord: L'ennemi est détruit.", "Overlord: Der Feind ist zerstört.", "Overlord: El enemigo ha sido destruido.", "Overlord: 敌人已被消灭", "Overlord: 敵が破壊されている。", "Overlord: Düşman yok edilir."));
            // The last radio line of the mission sets the escort task. Its Korean, Japanese and
            // Turkish texts put the task before the colon-separated clause, so the order of
            // phrases differs by language.
            Dictionary.Add(LocalizationKey.RadioHKBazaSoprovoditeKolonnu, new LocalizedString("Raptor-1: We received information about the location of the enemy forces. You get a new task: to escort convoy of military equipment and destroy the enemy base", "Raptor-1: 우리는 적군의 위치에 대한 정보를 받았습니다. 군사 장비의 호송을 호위하고 적의 기지를 파괴하기 : 당신은 새 작업을 얻을", "Raptor-1: Мы получили сведенье о нахождении вражеской группировки войск. Вы получаете новое задание: сопроводить колонну военной техники и уничтожить базу противника.", "Raptor-1: Nous avons reçu des informations sur l'emplacement des forces ennemies. Vous obtenez une nouvelle mission: escorter un convoi de matériel militaire et de détruire la base ennemie", "Raptor-1: Wir haben Information über die Position der feindlichen Streitkräftetruppen. Sie erhalten eine neue Aufgabe: die Kolonne von Militärausrüstung zu eskortieren und die feindliche Base zu zerstören.", "Raptor-1: Hemos recibido la información sobre la ubicación de las fuerzas enemigas. Vuestra nueva misión es acompañar la columna de  vehículos militares y destruir la base enemiga.", "Raptor-1: 我们已获得有关敌军位置的信息。给你一个新的任务：掩护护送军事装备的护卫舰和摧毁敌人的基地", "Raptor-1: 私たちは、敵軍の位置に関する情報を受けました。軍事機器の車列を護衛し、敵の基地を破壊する：あなたは、新しいタスクを取得", "Raptor-1: Biz düşman kuvvetlerinin konumu hakkında bilgi aldı. Askeri teçhizat konvoya eskort ve düşman üssü yok etmek için: Eğer yeni bir görev almak"));
        }
    }
}
