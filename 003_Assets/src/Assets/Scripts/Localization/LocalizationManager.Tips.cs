/*
 * Fills the class-wide static Dictionary with display text for nine languages: loading-screen
 * hints, controller tutorial prompts, download and community prompts, armory item names, short
 * names and descriptions, button labels, hangar upgrade labels and a few match and purchase
 * messages. All of it happens in one private static method, Tips, which only writes to the
 * Dictionary and never reads from it, so the keys become available to lookups only after it has
 * run. Each call pairs a LocalizationKey member with a LocalizedString holding one literal per
 * language slot, and the #region blocks only group the calls for the editor. A number of
 * descriptions carry composite format items such as {0} and {1}, so whatever formats them must
 * pass arguments whose positions match those indices.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        #region Tips

        /// <summary>
        /// Runs every registration below in a single pass from top to bottom; it takes no input,
        /// returns nothing, and its only effect is the series of Add calls on the static
        /// Dictionary. Being private and static, it can be invoked only from inside
        /// LocalizationManager. Despite its name, the body continues well past the Tips region into
        /// controller prompts, item names, descriptions, buttons, upgrades and messages, and the
        /// #region lines in between do nothing at run time. Within this method every key is added
        /// once; if Dictionary is a generic Dictionary, Add throws ArgumentException for a key that
        /// is already present.
        /// </summary>
        private static void Tips()
        {
            // Each LocalizedString is built with named arguments, one per language slot (en, ko,
            // ru, fr, de, es, zh, jp, tr). The order of the arguments therefore doesn't matter,
            // but all nine are passed for every key in this file. Several slots repeat the English
            // text word for word; that copy is what shows for those languages.
            Dictionary.Add(LocalizationKey.Hint1, new LocalizedString(
                                                      en: "Have you checked your statistics recently? If you're still not #1, it will help you find the way to grow!",
                                                      ko: "Have you checked your statistics recently? If you're still not #1, it will help you find the way to grow!",
                                                      ru: "А вы давно проверяли свою статистику? Если вы еще не №1, статистика подскажет, над чем нужно поработать!",
                                                      fr: "Have you checked your statistics recently? If you're still not #1, it will help you find the way to grow!",
                                                      de: "Wann haben Sie Ihre Statistiken überprüfen? Wenn Sie nicht #1 sind, werden die Statistiken sagen, was Sie tun müssen!",
                                                      es: "¿Has comprobado recientemente tus estadísticas? Si todavía no eres el número uno, esto te va a ayudar a mejorar tus resultados.",
                                                      zh: "你检查统计了吗? 如果你还不是第一名, 统计数据将帮你找到你的薄弱处!",
                                                      jp: "Have you checked your statistics recently? If you're still not #1, it will help you find the way to grow!",
                                                      tr: "Have you checked your statistics recently? If you're still not #1, it will help you find the way to grow!"
                                                      ));
            // Same layout as Hint1: ru, de, es and zh hold their own translations and the
            // remaining four slots hold the en sentence. Those four copies are separate literals,
            // so editing the en text does not change them; a wording change meant for every
            // English-text language has to be repeated in ko, fr, jp and tr as well.
            Dictionary.Add(LocalizationKey.Hint2, new LocalizedString(
                                                      en: "Remember! Your battle reserve is not inexhaustible! Use it wisely!",
                                                      ko: "Remember! Your battle reserve is not inexhaustible! Use it wisely!",
                                                      ru: "Боец, помни! Боезапас не резиновый, стреляй с умом!",
                                                      fr: "Remember! Your battle reserve is not inexhaustible! Use it wisely!",
                                                      de: "Kämpfer, vergiss nicht! Die Munition ist nicht unerschöpflich! Nutze sie sinnvoll!",
                                                      es: "¡Recuerda que tu munición no es inagotable! ¡Úsala bien!",
                                                      zh: "士兵,请不要忘记! 弹药不是无限的, 有理智地射击!",
                                                      jp: "Remember! Your battle reserve is not inexhaustible! Use it wisely!",
                                                      tr: "Remember! Your battle reserve is not inexhaustible! Use it wisely!"
                                                      ));
            // The en, ko, fr, jp and tr values are five independent strings that happen to be
            // equal. A search-and-replace on this sentence must reach all five, or these languages
            // will start showing different wording. The same holds for every hint in this region
            // that follows the en-copy layout.
            Dictionary.Add(LocalizationKey.Hint3, new LocalizedString(
                                                      en: "Brave soldier knows he can hide behind a building in order not to get shot between the eyes!",
                                                      ko: "Brave soldier knows he can hide behind a building in order not to get shot between the eyes!",
                                                      ru: "Бравый летчик знает, что иногда можно спрятаться за зданием и не получить пулю!",
                                                      fr: "Brave soldier knows he can hide behind a building in order not to get shot between the eyes!",
                                                      de: "Der tapfere Pilot weiß, dass manchmal kann man hinter einem Gebäude verstecken und nicht erschossen werden!",
                                                      es: "¡Un soldado valiente sabe que a veces se puede esconder detrás de un edificio para que no le peguen un tiro!",
                                                      zh: "勇武的士兵也可以躲在建筑物或公路桥, 为了防止中枪",
                                                      jp: "Brave soldier knows he can hide behind a building in order not to get shot between the eyes!",
                                                      tr: "Brave soldier knows he can hide behind a building in order not to get shot between the eyes!"
                                                      ));
            // The 30% in every slot is typed text, not a format item, so no game value is read to
            // build it. If the shield's real effect changes, this hint keeps saying 30% until the
            // literal is edited in each of the nine slots. The capitalised words (SHIELD, BOOSTS
            // and their translations) are likewise plain words and not references to menu
            // identifiers.
            Dictionary.Add(LocalizationKey.Hint4, new LocalizedString(
                                                      en: "SHIELD reduces the damage from all weapons by 30%. Search BOOSTS for details!",
                                                      ko: "SHIELD reduces the damage from all weapons by 30%. Search BOOSTS for details!",
                                                      ru: "БРОНЯ снижает получаемый урон на 30%! Ищи в разделе УЛУЧШЕНИЯ",
                                                      fr: "SHIELD reduces the damage from all weapons by 30%. Search BOOSTS for details!",
                                                      de: "PANZER reduziert den Schaden aus allen Waffen um 30%! Suchen Sie im Abschnitt BOOSTS",
                                                      es: "El ESCUDO  reduce todo tipo de daño en un 30%.  ¡Más detalles en la sección AUMENTOS!",
                                                      zh: "所有武器装甲降低30%的伤害. 查看升级",
                                                      jp: "SHIELD reduces the damage from all weapons by 30%. Search BOOSTS for details!",
                                                      tr: "SHIELD reduces the damage from all weapons by 30%. Search BOOSTS for details!"
                                                      ));
            // The en slot ends with a period and the four copies in ko, fr, jp and tr do not, so
            // those slots are not equal strings to en; a comparison of a displayed hint against
            // the en value would report them as different. The de text ends with a trailing space
            // inside the quotes, which is stored as part of the string and counts in its Length.
            Dictionary.Add(LocalizationKey.Hint5, new LocalizedString(
                                                      en: "You can change your name in the FRIENDS center by clicking on it.",
                                                      ko: "You can change your name in the FRIENDS center by clicking on it",
                                                      ru: "В разделе ДРУЗЬЯ вы можете изменить свое имя, нажав на него",
                                                      fr: "You can change your name in the FRIENDS center by clicking on it",
                                                      de: "Im Abschnitt FREUNDE können Sie Ihren Namen ändern, wenn Sie darauf klicken ",
                                                      es: "Puedes cambiar tu nombre haciendo clic en él en la  sección AMIGOS",
                                                      zh: "更新好友列表的名字. 直接点击你的名字",
                                                      jp: "You can change your name in the FRIENDS center by clicking on it",
                                                      tr: "You can change your name in the FRIENDS center by clicking on it"
                                                      ));
            // Every slot is a complete sentence with the helicopter designation embedded as text.
            // Nothing ties that designation to a helicopter record, so renaming the model means
            // editing all nine literals by hand.
            Dictionary.Add(LocalizationKey.Hint6, new LocalizedString(
                                                      en: "There is no KA-85 helicopter in real life. You are flying on its prototype.",
                                                      ko: "There is no KA-85 helicopter in real life. You are flying on its prototype.",
                                                      ru: "В реальной жизни вертолета КА-85 не существует. Вы летаете на прототипе.",
                                                      fr: "There is no KA-85 helicopter in real life. You are flying on its prototype.",
                                                      de: "Im wirklichen Leben gibt es Ka-85 nicht. Sie fliegen auf dem Prototyp.",
                                                      es: "El helicóptero KA-85 en realidad no existe. Estás volando su prototipo.",
                                                      zh: "世界上没有КА-85直升机. 它只是模型",
                                                      jp: "There is no KA-85 helicopter in real life. You are flying on its prototype.",
                                                      tr: "There is no KA-85 helicopter in real life. You are flying on its prototype."
                                                      ));
            // Like every hint in this region, this text holds no braces and therefore no format
            // items. It can be shown without any arguments, and passing it through string.Format
            // with arguments would return it unchanged.
            Dictionary.Add(LocalizationKey.Hint7, new LocalizedString(
                                                      en: "Exploded barrel can destroy a helicopter. Be careful and use it for your own purposes ;",
                                                      ko: "Exploded barrel can destroy a helicopter. Be careful and use it for your own purposes ;",
                                                      ru: "Взорвавшаяся бочка способна сбить вертолет. Будьте осторожны и используйте это в борьбе с противником!",
                                                      fr: "Exploded barrel can destroy a helicopter. Be careful and use it for your own purposes ;",
                                                      de: "Gesprungenes Barrel kann einen Hubschrauber abschießen. Seien Sie vorsichtig und verwenden Sie es im Kampf mit dem Feind!",
                                                      es: "Al explotar un barril puede destruir un helicóptero. ¡Ten cuidado y úsalo contra tus enemigos!",
                                                      zh: "爆炸桶会击落直升机. 请注意,这可用来对付敌人",
                                                      jp: "Exploded barrel can destroy a helicopter. Be careful and use it for your own purposes ;",
                                                      tr: "Exploded barrel can destroy a helicopter. Be careful and use it for your own purposes ;"
                                                      ));
            // The sequence OPTIONS=>Info=>Help is ordinary text inside the literal; => has no
            // meaning to C# within a string. Menu paths in hints are written by hand in each
            // language, and the ru and es slots name a tab and section instead of spelling the
            // whole path, so renaming a menu means finding and editing these strings slot by slot.
            Dictionary.Add(LocalizationKey.Hint8, new LocalizedString(
                                                      en: "Instruction of how to control a helicopter on your device is available in the OPTIONS=>Info=>Help",
                                                      ko: "Instruction of how to control a helicopter on your device is available in the OPTIONS=>Info=>Help",
                                                      ru: "Во вкладке ПОМОЩЬ раздела ИНФО вы найдете инструкцию по управлению вертолетом для вашего устройства",
                                                      fr: "Instruction of how to control a helicopter on your device is available in the OPTIONS=>Info=>Help",
                                                      de: "Suchen Sie Anweisungen auf die Helikopterkontrollen für Ihr Gerät im Abschnitt OPTIONEN=>Info=>Hilfe",
                                                      es: "Puedes encontrar las instrucciones para manejar un helicóptero en tu dispositivo en la pestaña AYUDA de la sección INFO.",
                                                      zh: "在信息栏,标注 你会看到直升机操纵说明",
                                                      jp: "Instruction of how to control a helicopter on your device is available in the OPTIONS=>Info=>Help",
                                                      tr: "Instruction of how to control a helicopter on your device is available in the OPTIONS=>Info=>Help"
                                                      ));
            // Another hand-written menu path. The zh slot keeps the => separators around
            // translated words, while ru and es name only the settings section; each slot has to
            // be updated on its own if the settings screen is reorganised.
            Dictionary.Add(LocalizationKey.Hint9, new LocalizedString(
                                                      en: "You can turn off the Chat in the OPTIONS=>Settings=>General",
                                                      ko: "You can turn off the Chat in the OPTIONS=>Settings=>General",
                                                      ru: "Вы можете отключить игровой чат в НАСТРОЙКАХ",
                                                      fr: "You can turn off the Chat in the OPTIONS=>Settings=>General",
                                                      de: "Sie können den Game-Chat in OPTIONEN=>Einstellungen ausschalten",
                                                      es: "Puedes desactivar el chat en  la sección CONFIGURACIÓN.",
                                                      zh: "你会关闭游戏交谈=>设置=>常规",
                                                      jp: "You can turn off the Chat in the OPTIONS=>Settings=>General",
                                                      tr: "You can turn off the Chat in the OPTIONS=>Settings=>General"
                                                      ));
            // Plain descriptive tip with no numbers, paths or format items. The translated slots
            // (ru, de, es, zh) are written in their own words and need not mirror the en sentence,
            // since each slot is displayed exactly as stored.
            Dictionary.Add(LocalizationKey.Hint10, new LocalizedString(
                                                       en: "You can watch the history of all tournaments and video of each fight",
                                                       ko: "You can watch the history of all tournaments and video of each fight",
                                                       ru: "Вы можете посмотреть историю всех турниров, в также видео боев от лица каждого пилота.",
                                                       fr: "You can watch the history of all tournaments and video of each fight",
                                                       de: "Sie können nicht nur die Geschichte aller Turniere, sondern auch alle Video-Kämpfe im Namen der einzelnen Piloten sehen.",
                                                       es: "Puedes ver el historial de los torneos y los vídeos de todos los vuelos.",
                                                       zh: "你可以看到所有的比赛过程,并查看每一个视频",
                                                       jp: "You can watch the history of all tournaments and video of each fight",
                                                       tr: "You can watch the history of all tournaments and video of each fight"
                                                       ));
            // Names the FRIENDS center, the same section mentioned in Hint5. The section name is
            // repeated as text in both entries, and as ДРУЗЬЯ, FREUNDE and AMIGOS in the
            // translated slots, so a rename of that section must touch both keys in every
            // language.
            Dictionary.Add(LocalizationKey.Hint11, new LocalizedString(
                                                       en: "You can invite friends or play head to head by starting your own game in the FRIENDS center",
                                                       ko: "You can invite friends or play head to head by starting your own game in the FRIENDS center",
                                                       ru: "Вы можете пригласить друзей или играть 1 на 1, создав личную игру в разделе ДРУЗЬЯ",
                                                       fr: "You can invite friends or play head to head by starting your own game in the FRIENDS center",
                                                       de: "Bei der Schaffung eines persönlichen Spiel im Abschnitt FREUNDE, können Sie Freunde einladen oder eins zu eins spielen.",
                                                       es: "Puedes iniciar tu  propio juego e invitar a los amigos en  la  sección AMIGOS.",
                                                       zh: "你可以邀请朋友们加入你建立的游戏",
                                                       jp: "You can invite friends or play head to head by starting your own game in the FRIENDS center",
                                                       tr: "You can invite friends or play head to head by starting your own game in the FRIENDS center"
                                                       ));
            // The en value ends with a space after the period, and the ko, fr, jp and tr copies
            // carry that space too; es also ends with one, while ru, de and zh do not. Trailing
            // spaces are kept as typed and are part of what any text component receives.
            Dictionary.Add(LocalizationKey.Hint12, new LocalizedString(
                                                       en: "Heroic ram attack will be scored as a frag. ",
                                                       ko: "Heroic ram attack will be scored as a frag. ",
                                                       ru: "Героический таран вражеского вертолета будет защитан как фраг.",
                                                       fr: "Heroic ram attack will be scored as a frag. ",
                                                       de: "Heroischer Rammstoß eines gegnerischen Helikopters wird als Kill gewertet werden.",
                                                       es: "Por un heroico ataque de choque consigues un frag. ",
                                                       zh: "飞行员正面撞击杀害",
                                                       jp: "Heroic ram attack will be scored as a frag. ",
                                                       tr: "Heroic ram attack will be scored as a frag. "
                                                       ));
            // A plain advice tip with no numbers, menu names or format items; only ru, de, es and
            // zh hold text different from the en sentence.
            Dictionary.Add(LocalizationKey.Hint13, new LocalizedString(
                                                       en: "The main thing in the fight: do not hover at the height motionless! You'll run the risk of becoming an easy target.",
                                                       ko: "The main thing in the fight: do not hover at the height motionless! You'll run the risk of becoming an easy target.",
                                                       ru: "Главное в бою - не зависать в воздухе! Иначе вы рискуете стать легкой мишенью для соперников",
                                                       fr: "The main thing in the fight: do not hover at the height motionless! You'll run the risk of becoming an easy target.",
                                                       de: "Die Hauptsache in Aktion - nicht in der Luft hängen! Ansonsten laufen Sie Gefahr, ein leichtes Ziel für den Gegner zu sein.",
                                                       es: "La cosa más importante es no quedarse en un punto fijo sin moverse para no correr el riesgo de ser un blanco fácil.",
                                                       zh: "空战时最重要的就是移动. 不要停止,容易成为敌机射击的目标",
                                                       jp: "The main thing in the fight: do not hover at the height motionless! You'll run the risk of becoming an easy target.",
                                                       tr: "The main thing in the fight: do not hover at the height motionless! You'll run the risk of becoming an easy target."
                                                       ));
            // The en sentence and its four copies end with a trailing space, the translated slots
            // do not. If a caller trims or concatenates hint text, the result differs only in the
            // languages that carry the space.
            Dictionary.Add(LocalizationKey.Hint14, new LocalizedString(
                                                       en: "We recommend to adjust graphics settings on maximum for the newest devices. Then you'll get maximum pleasure from the flight. ",
                                                       ko: "We recommend to adjust graphics settings on maximum for the newest devices. Then you'll get maximum pleasure from the flight. ",
                                                       ru: "Для новых устройств рекомендуем выставить настройки графики на максимум, чтобы наслаждаться полетом по максимуму!",
                                                       fr: "We recommend to adjust graphics settings on maximum for the newest devices. Then you'll get maximum pleasure from the flight. ",
                                                       de: "Für neue Geräte, empfehlen wir, die Grafikeinstellungen auf Maximum einstellen, um den Flug höchstens zu genießen!",
                                                       es: "Para los dispositivos más recientes te recomendamos configurar los gráficos al máximo. Así podrás disfrutar al máximo del vuelo.",
                                                       zh: "对于新的设备，我们建议把画面设置为最大化，享受飞行的最大乐趣",
                                                       jp: "We recommend to adjust graphics settings on maximum for the newest devices. Then you'll get maximum pleasure from the flight. ",
                                                       tr: "We recommend to adjust graphics settings on maximum for the newest devices. Then you'll get maximum pleasure from the flight. "
                                                       ));
            // Menu path text again, written as OPTIONS=>INFO=>SUPPORT in capitals in en and its
            // copies. ru, es and zh name the SUPPORT button inside the info section instead of
            // giving a full path. These are independent literals, so aligning them with the real
            // menu is done slot by slot.
            Dictionary.Add(LocalizationKey.Hint15, new LocalizedString(
                                                       en: "If you noticed any critical technical error, please, report it to the support. Just click OPTIONS=>INFO=>SUPPORT",
                                                       ko: "If you noticed any critical technical error, please, report it to the support. Just click OPTIONS=>INFO=>SUPPORT",
                                                       ru: "Если вы заметили серьезный технический сбой - сообщите о нем в техподдержку, нажав SUPPORT в разделе ИНФО",
                                                       fr: "If you noticed any critical technical error, please, report it to the support. Just click OPTIONS=>INFO=>SUPPORT",
                                                       de: "Wenn Sie ein ernstes technisches Versagen bemerken - melden Sie bitte technischen Support. Klicken Sie OPTIONEN=>Einstellungen=>SUPPORT",
                                                       es: "Si has notado algún fallo grave, ponte en contacto con el soporte técnico. Sólo hay que hacer clic en el botón SUPPORT  en la  sección INFO.",
                                                       zh: "如果您发现一个严重的技术故障 - 通过点击SUPPORT部分以信息报告给技术部",
                                                       jp: "If you noticed any critical technical error, please, report it to the support. Just click OPTIONS=>INFO=>SUPPORT",
                                                       tr: "If you noticed any critical technical error, please, report it to the support. Just click OPTIONS=>INFO=>SUPPORT"
                                                       ));
            // A short tip without numbers, names or paths, and with no trailing punctuation in en,
            // so nothing in it depends on game values that could change.
            Dictionary.Add(LocalizationKey.Hint16, new LocalizedString(
                                                       en: "Your daily bonus will increase day by day",
                                                       ko: "Your daily bonus will increase day by day",
                                                       ru: "Если играть каждый день, ежедневный бонус будет расти",
                                                       fr: "Your daily bonus will increase day by day",
                                                       de: "Wenn man jeden Tag spielt, wird der tägliche Bonus wachsen",
                                                       es: "Aumenta tu bono diario jugando cada día.",
                                                       zh: "如果你每天都玩，每天奖励都会上升",
                                                       jp: "Your daily bonus will increase day by day",
                                                       tr: "Your daily bonus will increase day by day"
                                                       ));
            // Unlike the hints above it, the fr slot here holds French text rather than the en
            // sentence. That gives this entry five translated slots (ru, fr, de, es, zh) and three
            // copies of en (ko, jp, tr).
            Dictionary.Add(LocalizationKey.Hint17, new LocalizedString(
                                                       en: "If the tournament hasn't started yet, you can't always abandon it and get your gold back",
                                                       ko: "If the tournament hasn't started yet, you can't always abandon it and get your gold back",
                                                       ru: "Если турнир, на который вы зарегистрировались, еще не начался, вы не можете отказаться от участия и получить свою ставку",
                                                       fr: "Si le tournoi n'a pas encore commencé, vous ne pouvez pas toujours abandonner et obtenir votre or de retour",
                                                       de: "Wenn ein Turnier, für die Sie registriert sind, noch nicht begonnen hat, nicht können Sie austreten und Gold zurück bekommen.",
                                                       es: "Si ya estás registrado en el torneo, no podrás abandonarlo ni recuperar tu dinero, aunque todavía no ha empezado.",
                                                       zh: "您已注册比赛，请准时参加。",
                                                       jp: "If the tournament hasn't started yet, you can't always abandon it and get your gold back",
                                                       tr: "If the tournament hasn't started yet, you can't always abandon it and get your gold back"
                                                       ));
            // The 30% experience figure is typed into each slot rather than supplied by a format
            // item. Several slots, including en and its copies, de and es, end with a trailing
            // space that is stored with the text.
            Dictionary.Add(LocalizationKey.Hint18, new LocalizedString(
                                                       en: "Any gold helicopter increases your experience, received in battle, by 30%. It is worth it! ",
                                                       ko: "Any gold helicopter increases your experience, received in battle, by 30%. It is worth it! ",
                                                       ru: "Золотой вертолет увеличивает получаемый в бою опыт на 30%. Это того стоит!",
                                                       fr: "Any gold helicopter increases your experience, received in battle, by 30%. It is worth it! ",
                                                       de: "Gold Hubschrauber erhöht die erhalten im Kampf Erfahrung um 30%. Es lohnt sich! ",
                                                       es: "Cada helicóptero premium aumenta en un 30% tu experiencia ganada en batalla. ¡Merece la pena! ",
                                                       zh: "任何金币购买的直升机，在空战中将获得30%的经验提升. 值得你购买!",
                                                       jp: "Any gold helicopter increases your experience, received in battle, by 30%. It is worth it! ",
                                                       tr: "Any gold helicopter increases your experience, received in battle, by 30%. It is worth it! "
                                                       ));
            // Slots mix scripts: the en sentence and its copies contain a Spanish and a Chinese
            // greeting, the es slot contains Cyrillic and Chinese, and the zh slot contains Latin
            // and Cyrillic words. In every language, therefore, the font used to show this hint
            // needs glyphs from more than one script.
            Dictionary.Add(LocalizationKey.Hint19, new LocalizedString(
                                                       en: "C.H.A.O.S game supports 9 languages! hola! 你好!",
                                                       ko: "C.H.A.O.S game supports 9 languages! hola! 你好!",
                                                       ru: "Игра C.H.A.O.S  поддерживает 9 языков! hola! 你好!",
                                                       fr: "C.H.A.O.S game supports 9 languages! hola! 你好!",
                                                       de: "Spiel C.H.A.O.S unterstützt 8 Sprachen! hola! 你好!",
                                                       es: "¡El juego C.H.A.O.S está disponible en 8 idiomas!  Привет! 你好!",
                                                       zh: "C.H.A.O.S 游戏包括8种语言! Hello! Привет!",
                                                       jp: "C.H.A.O.S game supports 9 languages! hola! 你好!",
                                                       tr: "C.H.A.O.S game supports 9 languages! hola! 你好!"
                                                       ));
            // Names the INFO button and the HANGAR screen as plain words in each slot; de and zh
            // describe the same button in their own phrasing. No lookup connects these words to
            // any button label.
            Dictionary.Add(LocalizationKey.Hint20, new LocalizedString(
                                                       en: "You can find some interesting info about the helicopter by clicking INFO button in the HANGAR",
                                                       ko: "You can find some interesting info about the helicopter by clicking INFO button in the HANGAR",
                                                       ru: "Интересную информацию о каждом вертолете можно прочесть, нажав кнопку ИНФО в ангаре",
                                                       fr: "You can find some interesting info about the helicopter by clicking INFO button in the HANGAR",
                                                       de: "Durch drücken INFO im HANGAR kann man interessante Information über die einzelnen Hubschrauber lesen.",
                                                       es: "Para encontrar más datos interesantes sobre cada helicóptero pulsa el botón INFO en el HANGAR",
                                                       zh: "您可以通过单击飞机库的INFO按钮，找到一些关于直升机的有趣信息",
                                                       jp: "You can find some interesting info about the helicopter by clicking INFO button in the HANGAR",
                                                       tr: "You can find some interesting info about the helicopter by clicking INFO button in the HANGAR"
                                                       ));
            // Points to OPTIONS=>Info=>About; the de slot keeps the same path with spaces around
            // the separators, and ru, es and zh name a tab inside the info section instead. As
            // with the other paths, this is display text only.
            Dictionary.Add(LocalizationKey.Hint21, new LocalizedString(
                                                       en: "When and why was C.H.A.O.S founded? Go to OPTIONS=>Info=>About to find out!",
                                                       ko: "When and why was C.H.A.O.S founded? Go to OPTIONS=>Info=>About to find out!",
                                                       ru: "Как появилась организация ХАОС и чем она занимается? Смотри вкладку Об игре раздела ИНФО.",
                                                       fr: "When and why was C.H.A.O.S founded? Go to OPTIONS=>Info=>About to find out!",
                                                       de: "Wann und warum wurde C.H.A.O.S gegründet? Gehen Sie auf OPTIONEN=> Info => Über das herauszufinden!",
                                                       es: "¿Cuándo se fundó la C.H.A.O.S y a que se dedica?  ¡Más detalles en la  pestaña Acerca del juego de la  sección INFO!",
                                                       zh: "C.H.A.O.S组织的相关信息，可查看信息部的关于游戏的标签",
                                                       jp: "When and why was C.H.A.O.S founded? Go to OPTIONS=>Info=>About to find out!",
                                                       tr: "When and why was C.H.A.O.S founded? Go to OPTIONS=>Info=>About to find out!"
                                                       ));
            // A content-only tip: the silver and gold rewards it mentions are not computed,
            // checked or referenced anywhere in this method.
            Dictionary.Add(LocalizationKey.Hint22, new LocalizedString(
                                                       en: "Medals are not just honor for a soldier, but additional silver and gold reward too.",
                                                       ko: "Medals are not just honor for a soldier, but additional silver and gold reward too.",
                                                       ru: "Медали - это не только честь для бойца, но и дополнительная награда серебром или золотом",
                                                       fr: "Medals are not just honor for a soldier, but additional silver and gold reward too.",
                                                       de: "Medaillen - sind nicht nur Ehre für einen Kämpfer, sondern auch eine zusätzliche Auszeichnung mit Silber oder Gold",
                                                       es: "A soldados las medallas no sólo les dan orgullo, sino también oro y plata adicional.",
                                                       zh: "奖章不只是名誉与光荣,也可获得金银币的奖励",
                                                       jp: "Medals are not just honor for a soldier, but additional silver and gold reward too.",
                                                       tr: "Medals are not just honor for a soldier, but additional silver and gold reward too."
                                                       ));
            // en, its four copies, de and es end with a trailing space. The special gestures it
            // refers to are also the subject of Hint44, which is a separate key with its own
            // literals.
            Dictionary.Add(LocalizationKey.Hint23, new LocalizedString(
                                                       en: "Remember to use special gestures for the violent maneuvers. They will not only help you save some time, but will also surprise your opponent. ",
                                                       ko: "Remember to use special gestures for the violent maneuvers. They will not only help you save some time, but will also surprise your opponent. ",
                                                       ru: "Не забывайте использовать специальные жесты для резких маневров, они не только сэкономят время, но и удивят вашего противника",
                                                       fr: "Remember to use special gestures for the violent maneuvers. They will not only help you save some time, but will also surprise your opponent. ",
                                                       de: "Vergiss nicht, spezielle Gesten für abrupte Manöver zu nutzen! Sie werden nicht nur Zeit sparen, sondern auch den Gegner überraschen. ",
                                                       es: "No te olvides de usar gestos especiales para maniobras bruscas. No sólo pueden ahorrarte tiempo, sino también sorprender a tu oponente. ",
                                                       zh: "别忘记用特殊技能.为了争分夺妙并惊艳你的敌人",
                                                       jp: "Remember to use special gestures for the violent maneuvers. They will not only help you save some time, but will also surprise your opponent. ",
                                                       tr: "Remember to use special gestures for the violent maneuvers. They will not only help you save some time, but will also surprise your opponent. "
                                                       ));
            // The es slot contains a double space after its first sentence; whitespace inside a
            // literal is preserved exactly, so it reaches the display as typed. en and its copies
            // use the English abbreviations heli and XP as plain text.
            Dictionary.Add(LocalizationKey.Hint24, new LocalizedString(
                                                       en: "It's highly recommended to repair your helicopter after the fight. Bad technical condition affects your heli's manoeuvrability and will also reduce your heli's XP amount.",
                                                       ko: "It's highly recommended to repair your helicopter after the fight. Bad technical condition affects your heli's manoeuvrability and will also reduce your heli's XP amount.",
                                                       ru: "Обязательно чините вертолет после боя! Машина в плохом состоянии хуже маневрирует и обладает меньшим запасом ХР",
                                                       fr: "It's highly recommended to repair your helicopter after the fight. Bad technical condition affects your heli's manoeuvrability and will also reduce your heli's XP amount.",
                                                       de: "Achten Sie darauf, den Hubschrauber nach jedem Kampf zu reparieren! Im schlechten Zustand manövriert der Heli schlimmer und hat kleinere Dauerhaftigkeit.",
                                                       es: "Es muy recomendable reparar el helicóptero después de cada batalla.  Problemas técnicos de tu helicóptero pueden resultar en falta de maniobrabilidad y resistencia.",
                                                       zh: "强烈建议修理你的直升机. 状况不好的机器影响移动,又具有较小的攻击性",
                                                       jp: "It's highly recommended to repair your helicopter after the fight. Bad technical condition affects your heli's manoeuvrability and will also reduce your heli's XP amount.",
                                                       tr: "It's highly recommended to repair your helicopter after the fight. Bad technical condition affects your heli's manoeuvrability and will also reduce your heli's XP amount."
                                                       ));
            // The EXPERIENCE boost is described with a literal 30%. Hint43 later states a combined
            // 60% as its own literal, and neither number is derived from the other in code, so
            // changing one hint leaves the other as it was.
            Dictionary.Add(LocalizationKey.Hint25, new LocalizedString(
                                                       en: "EXPERIENCE - increases the resulting experience by 30%. Search BOOSTS for details!",
                                                       ko: "EXPERIENCE - increases the resulting experience by 30%. Search BOOSTS for details!",
                                                       ru: "ОПЫТ - увеличивает получаемый в бою опыт на 30%. Ищи в разделе УЛУЧШЕНИЯ",
                                                       fr: "EXPERIENCE - increases the resulting experience by 30%. Search BOOSTS for details!",
                                                       de: "ERFAHRUNG - erhöht die erhalten im Kampf Erfahrung um 30%. Suchen Sie im Abschnitt BOOSTS",
                                                       es: "La EXPERIENCIA aumenta en un 30% la experiencia ganada. ¡Más detalles en la sección AUMENTOS!",
                                                       zh: "在空战中将获得30%的经验提升，查看升级",
                                                       jp: "EXPERIENCE - increases the resulting experience by 30%. Search BOOSTS for details!",
                                                       tr: "EXPERIENCE - increases the resulting experience by 30%. Search BOOSTS for details!"
                                                       ));
            // Display-only text about reporting chat abuse. The icon it describes is not
            // referenced by this method, and en and its copies end with a trailing space inside
            // the quotes.
            Dictionary.Add(LocalizationKey.Hint26, new LocalizedString(
                                                       en: "Observing virulent abuse in the Chat sometimes? Just click on the icon with X near the rude pilot and his chat will be banned soon. ",
                                                       ko: "Observing virulent abuse in the Chat sometimes? Just click on the icon with X near the rude pilot and his chat will be banned soon. ",
                                                       ru: "Оскорбления в чате? Нажмите на значок слева от имени грубого пилота, отправив тем самым жалобу",
                                                       fr: "Observing virulent abuse in the Chat sometimes? Just click on the icon with X near the rude pilot and his chat will be banned soon. ",
                                                       de: "Beleidigungen im Chat? Klicken Sie auf das Symbol neben dem rauhen Pilot um eine Beschwerde loszulassen.",
                                                       es: "¿Quieres denunciar acoso en el chat? Haz clic en el ícono de X que aparece al lado del nombre del piloto acosador. ",
                                                       zh: "交谈中有辱骂吗? 点击此人左边的图标提出投诉.",
                                                       jp: "Observing virulent abuse in the Chat sometimes? Just click on the icon with X near the rude pilot and his chat will be banned soon. ",
                                                       tr: "Observing virulent abuse in the Chat sometimes? Just click on the icon with X near the rude pilot and his chat will be banned soon. "
                                                       ));
            // en, its copies and ru end with a trailing space. As everywhere in this method, the
            // string content including that space is exactly what Add stores under the key.
            Dictionary.Add(LocalizationKey.Hint27, new LocalizedString(
                                                       en: "Sharpen your skills by completing missions. Missions are available offline. ",
                                                       ko: "Sharpen your skills by completing missions. Missions are available offline. ",
                                                       ru: "Отточите свое мастерство, выполняя миссии. Не забывайте, что миссии доступны офлайн. ",
                                                       fr: "Sharpen your skills by completing missions. Missions are available offline. ",
                                                       de: "Verbessern Sie Ihre Fähigkeiten bei der Ausübung der Missionen. Missionen sind offline verfügbar.",
                                                       es: "Perfecciona tu técnica completando misiones. Misiones están disponibles offline.",
                                                       zh: "通过完成任务提升自己的技能. 任务可离线玩",
                                                       jp: "Sharpen your skills by completing missions. Missions are available offline. ",
                                                       tr: "Sharpen your skills by completing missions. Missions are available offline. "
                                                       ));
            // Mentions ping and a wireless connection as text only; nothing here measures
            // connection quality or chooses hints by it. en and its copies end with a trailing
            // space.
            Dictionary.Add(LocalizationKey.Hint28, new LocalizedString(
                                                       en: "Your ping depends on your Internet speed. It's highly recommended to use Wi-Fi connection for the best game performance. ",
                                                       ko: "Your ping depends on your Internet speed. It's highly recommended to use Wi-Fi connection for the best game performance. ",
                                                       ru: "Пинг зависит от скорости вашего Интернет-соединения. Для оптимальной игры рекомендуется использовать Wi-Fi соединение",
                                                       fr: "Your ping depends on your Internet speed. It's highly recommended to use Wi-Fi connection for the best game performance. ",
                                                       de: "Ping ist abhängig von der Geschwindigkeit Ihrer Internetverbindung. Für ein optimales Spiel ist es empfehlenswert, eine Wi-Fi-Verbindung zu verwenden.",
                                                       es: "Tu ping depende de la velocidad de la conexión a Internet. Es muy recomendable usar la conexión wi-fi para el mejor rendimiento del juego.",
                                                       zh: "游戏的信号强度取决于您的Internet连接速度。为了获得最佳游戏性能，我们建议您使用Wi-Fi连接",
                                                       jp: "Your ping depends on your Internet speed. It's highly recommended to use Wi-Fi connection for the best game performance. ",
                                                       tr: "Your ping depends on your Internet speed. It's highly recommended to use Wi-Fi connection for the best game performance. "
                                                       ));
            // The 100 gold bonus is literal text in every slot. The same figure is typed again in
            // DownloadCombatCoptersHDDescription further down; the two strings are independent, so
            // a change to the bonus must be made in both keys.
            Dictionary.Add(LocalizationKey.Hint29, new LocalizedString(
                                                       en: "After buying HD version of the game, each of your new pilot will have 100 gold ",
                                                       ko: "After buying HD version of the game, each of your new pilot will have 100 gold ",
                                                       ru: "При покупке HD версии вы получаете 100 золота на счет каждого нового пилота",
                                                       fr: "After buying HD version of the game, each of your new pilot will have 100 gold ",
                                                       de: "Beim Kauf der HD-Version, erhalten Sie 100 Gold auf Kosten jedes neuen Piloten. ",
                                                       es: "Al comprar la versión HD del juego cada de tus pilotos recibirá 100 de oro.",
                                                       zh: "购买游戏的高清版本后，你的每一个新的试验将获得100金币",
                                                       jp: "After buying HD version of the game, each of your new pilot will have 100 gold ",
                                                       tr: "After buying HD version of the game, each of your new pilot will have 100 gold "
                                                       ));
            // The RADAR boost description; the ru slot has two spaces before its second sentence,
            // and that double space is kept as part of the string.
            Dictionary.Add(LocalizationKey.Hint30, new LocalizedString(
                                                       en: "RADAR - shows the relative position of competitors. Search BOOSTS for details!",
                                                       ko: "RADAR - shows the relative position of competitors. Search BOOSTS for details!",
                                                       ru: "РАДАР - сообщает относительное положение соперников.  Ищи в разделе УЛУЧШЕНИЯ",
                                                       fr: "RADAR - shows the relative position of competitors. Search BOOSTS for details!",
                                                       de: "RADAR - zeigt die relative Stellung der Gegner. Suchen Sie im Abschnitt BOOSTS",
                                                       es: "El RADAR muestra la posición relativa de tus oponentes. ¡Más detalles en la sección AUMENTOS!",
                                                       zh: "雷达显示敌人的驻地.查看升级栏",
                                                       jp: "RADAR - shows the relative position of competitors. Search BOOSTS for details!",
                                                       tr: "RADAR - shows the relative position of competitors. Search BOOSTS for details!"
                                                       ));
            // A content-only tip with no numbers. The ru slot ends with a trailing space while en
            // does not, so the two have different lengths beyond the translation itself.
            Dictionary.Add(LocalizationKey.Hint31, new LocalizedString(
                                                       en: "The difference between fully upgraded helicopter and not upgraded one is that the first one wins!",
                                                       ko: "The difference between fully upgraded helicopter and not upgraded one is that the first one wins!",
                                                       ru: "Разница в прокаченном и не прокаченном вертолете заключается в том, что первый выигрывает! ",
                                                       fr: "The difference between fully upgraded helicopter and not upgraded one is that the first one wins!",
                                                       de: "Der Unterschied in verbesserten und unverbesserten Hubschrauber ist, dass der ersten gewinnt!",
                                                       es: "La diferencia entre un helicóptero no modernizado y uno completamente modernizado es que este último siempre gana.",
                                                       zh: "升级后的直升机一定比没升级的直升机好",
                                                       jp: "The difference between fully upgraded helicopter and not upgraded one is that the first one wins!",
                                                       tr: "The difference between fully upgraded helicopter and not upgraded one is that the first one wins!"
                                                       ));
            // The zh slot ends with a full-width comma rather than a full stop; each slot keeps
            // its own punctuation as typed, and nothing in this method normalises it.
            Dictionary.Add(LocalizationKey.Hint32, new LocalizedString(
                                                       en: "REPAIR KIT - automatically restores helicopter HP during the flight. Search BOOSTS for details!",
                                                       ko: "REPAIR KIT - automatically restores helicopter HP during the flight. Search BOOSTS for details!",
                                                       ru: "РЕМКОМПЛЕКТ - автоматически восстанавливает вертолет во время полета! Ищи в разделе УЛУЧШЕНИЯ!",
                                                       fr: "REPAIR KIT - automatically restores helicopter HP during the flight. Search BOOSTS for details!",
                                                       de: "FLICKZEUG - behebt automatisch den Hubschrauber während des Fluges! Suchen Sie im Abschnitt BOOSTS",
                                                       es: "El KIT DE REPARACIÓN restablece los puntos de golpe de tu helicóptero durante el vuelo. ¡Más detalles en la sección AUMENTOS!",
                                                       zh: "修理包 - 在飞行过程中可自动恢复直升机的HP。可在升级栏搜索有关信息，",
                                                       jp: "REPAIR KIT - automatically restores helicopter HP during the flight. Search BOOSTS for details!",
                                                       tr: "REPAIR KIT - automatically restores helicopter HP during the flight. Search BOOSTS for details!"
                                                       ));
            // States that downing the leading pilot gives more experience; no experience value or
            // rule is attached to the key, so the text makes no promise the code enforces here.
            Dictionary.Add(LocalizationKey.Hint33, new LocalizedString(
                                                       en: "Shooting down the pilot who takes the first place in the game list, you'll get more experience. ",
                                                       ko: "Shooting down the pilot who takes the first place in the game list, you'll get more experience. ",
                                                       ru: "Сбивая пилота, который занимает в игре первое место, вы получаете больше опыта",
                                                       fr: "Shooting down the pilot who takes the first place in the game list, you'll get more experience. ",
                                                       de: "Nach dem Abschießen des Piloten, der den ersten Platz im Spiel nimmt, bekommt man mehr Erfahrung",
                                                       es: "Si logras derribar el helicóptero del piloto que ocupa el primer lugar en el juego, podrás ganar más experiencia.",
                                                       zh: "击落在好友列表位居第一名的飞行员,你将获得更多的经验",
                                                       jp: "Shooting down the pilot who takes the first place in the game list, you'll get more experience. ",
                                                       tr: "Shooting down the pilot who takes the first place in the game list, you'll get more experience. "
                                                       ));
            // The SILVER boost, again with a typed 30%. ru and de name the boosts section with
            // their own words, each inside its own literal, so the section label is not shared
            // with the other boost hints.
            Dictionary.Add(LocalizationKey.Hint34, new LocalizedString(
                                                       en: "SILVER - increases the gained money by 30%. Search BOOSTS for details!",
                                                       ko: "SILVER - increases the gained money by 30%. Search BOOSTS for details!",
                                                       ru: "СЕРЕБРО - увеличивает количество серебра за бой на 30%. Ищи в разделе УЛУЧШЕНИЯ",
                                                       fr: "SILVER - increases the gained money by 30%. Search BOOSTS for details!",
                                                       de: "SILBER - erhöht die erhielte im Kampf Menge an Silber um 30%. Suchen Sie im Abschnitt BOOST",
                                                       es: "La PLATA aumenta el dinero ganado en un 30%. ¡Más detalles en la sección AUMENTOS!",
                                                       zh: "银币 - 空战中奖金获得30%的提升. 查看升级栏",
                                                       jp: "SILVER - increases the gained money by 30%. Search BOOSTS for details!",
                                                       tr: "SILVER - increases the gained money by 30%. Search BOOSTS for details!"
                                                       ));
            // The fr slot equals en except for the trailing space that en, ko, jp and tr carry, so
            // a strict comparison between fr and en reports a difference. The count of three
            // golden upgrades is typed text in every slot.
            Dictionary.Add(LocalizationKey.Hint35, new LocalizedString(
                                                       en: "Keep an eye on Promotion page in the SuperMarket. Each promotional helicopter is equipped with 3 golden upgrades. ",
                                                       ko: "Keep an eye on Promotion page in the SuperMarket. Each promotional helicopter is equipped with 3 golden upgrades. ",
                                                       ru: "Следите за разделом АКЦИЯ в Магазине. К каждому из акционных вертолетов полагается 3 золотых улучшения в комплекте! ",
                                                       fr: "Keep an eye on Promotion page in the SuperMarket. Each promotional helicopter is equipped with 3 golden upgrades.",
                                                       de: "Passen Sie auf den Aktie-Abschnitt im Laden. Jeder Aktie-Hubschrauber hat 3 goldene Verbesserungen!",
                                                       es: "Consulta nuestras PROMOCIONES en la Tienda. Cada helicóptero en promoción viene con 3 aumentos de oro.",
                                                       zh: "留意商店的优惠信息。每个促销直升机配备了三个金色升级",
                                                       jp: "Keep an eye on Promotion page in the SuperMarket. Each promotional helicopter is equipped with 3 golden upgrades. ",
                                                       tr: "Keep an eye on Promotion page in the SuperMarket. Each promotional helicopter is equipped with 3 golden upgrades. "
                                                       ));
            // Each slot embeds the same web-site name inside its sentence. Changing the site means
            // editing all nine literals of this key.
            Dictionary.Add(LocalizationKey.Hint36, new LocalizedString(
                                                       en: "Check statistics and read news on our web-site helipilots.example",
                                                       ko: "Check statistics and read news on our web-site helipilots.example",
                                                       ru: "Смотрите статистику и новости игры на сайте helipilots.example",
                                                       fr: "Check statistics and read news on our web-site helipilots.example",
                                                       de: "Siehe Statistik und Spielneuigkeiten auf der Website helipilots.example",
                                                       es: "Consulta las estadísticas y noticias en nuestra página web helipilots.example",
                                                       zh: "查看新闻和数据统计等都在helipilots.example网站",
                                                       jp: "Check statistics and read news on our web-site helipilots.example",
                                                       tr: "Check statistics and read news on our web-site helipilots.example"
                                                       ));
            // Shares its subject with Hint17, but the two tournament hints are unrelated keys and
            // can be edited independently.
            Dictionary.Add(LocalizationKey.Hint37, new LocalizedString(
                                                       en: "Try not to miss the tournament you are registered in",
                                                       ko: "Try not to miss the tournament you are registered in",
                                                       ru: "Старайтесь не пропускать турнир, на который вы зарегистрировались!",
                                                       fr: "Try not to miss the tournament you are registered in",
                                                       de: "Versuchen Sie bitte das Turnier, indem Sie eingeloggt sind, nicht verpassen!",
                                                       es: "Intenta no perderte el torneo, si ya estás registrado.",
                                                       zh: "不要错过你已经注册的比赛",
                                                       jp: "Try not to miss the tournament you are registered in",
                                                       tr: "Try not to miss the tournament you are registered in"
                                                       ));
            // Names the two game modes as text. In ru and zh the modes are listed in the opposite
            // order to en, which only affects the wording of those slots; the zh slot ends with a
            // trailing space.
            Dictionary.Add(LocalizationKey.Hint38, new LocalizedString(
                                                       en: "C.H.A.O.S game has 2 game modes: Arcade and Simulator. Switch between them to get completely new experience",
                                                       ko: "C.H.A.O.S game has 2 game modes: Arcade and Simulator. Switch between them to get completely new experience",
                                                       ru: "У игры C.H.A.O.S 2 режима: симулятор и аркада. Переключитесь между ними и откройте новый тип управления",
                                                       fr: "C.H.A.O.S game has 2 game modes: Arcade and Simulator. Switch between them to get completely new experience",
                                                       de: "Das Spiel C.H.A.O.S hat 2 Modi: Arcade und Simulator. Wechseln Sie zwischen um eine neue Art der Steuerung zu probieren.",
                                                       es: "El juego C.H.A.O.S tiene 2 modos Arcada y Simulador. Cambiando entre ellos vas a obtener la experiencia completamente nueva.",
                                                       zh: "C.H.A.O.S有两种游戏模式:模拟器与街机游戏。可自由进行切换，以获得全新的体验 ",
                                                       jp: "C.H.A.O.S game has 2 game modes: Arcade and Simulator. Switch between them to get completely new experience",
                                                       tr: "C.H.A.O.S game has 2 game modes: Arcade and Simulator. Switch between them to get completely new experience"
                                                       ));
            // ru and de list the two places to buy boosts in the reverse order of en. The screen
            // names are typed in capitals in several slots and are not tied to any screen
            // identifier.
            Dictionary.Add(LocalizationKey.Hint39, new LocalizedString(
                                                       en: "BOOSTS can be bought both in SuperMarket and HANGAR",
                                                       ko: "BOOSTS can be bought both in SuperMarket and HANGAR",
                                                       ru: "УЛУЧШЕНИЯ можно купить как в АНГАРЕ, так и в МАГАЗИНЕ",
                                                       fr: "BOOSTS can be bought both in SuperMarket and HANGAR",
                                                       de: "Man kann BOOSTS sowohl im HANGAR als auch im LADEN kaufen.",
                                                       es: "Los AUMENTOS se puede comprar en la Tienda y el HANGAR.",
                                                       zh: "你可以在飞机库和商店购买升级",
                                                       jp: "BOOSTS can be bought both in SuperMarket and HANGAR",
                                                       tr: "BOOSTS can be bought both in SuperMarket and HANGAR"
                                                       ));
            // A short tip with no numbers; none of the nine slots carries trailing whitespace.
            Dictionary.Add(LocalizationKey.Hint40, new LocalizedString(
                                                       en: "The more gold you buy, the cheaper price you'll get",
                                                       ko: "The more gold you buy, the cheaper price you'll get",
                                                       ru: "Чем больше золота вы покупаете, тем выгоднее его цена",
                                                       fr: "The more gold you buy, the cheaper price you'll get",
                                                       de: "Je mehr Gold Sie kaufen, desto weniger ist sein Preis.",
                                                       es: "Cuanto más oro compras, más barato te sale.",
                                                       zh: "购买越多金币，越便宜",
                                                       jp: "The more gold you buy, the cheaper price you'll get",
                                                       tr: "The more gold you buy, the cheaper price you'll get"
                                                       ));
            // Mentions linking a social account to show a profile photo; the account linking
            // itself is not part of this method, which only stores the sentence.
            Dictionary.Add(LocalizationKey.Hint41, new LocalizedString(
                                                       en: "If you want your photo to be shown near your profile name, connect your Facebook profile to the game",
                                                       ko: "If you want your photo to be shown near your profile name, connect your Facebook profile to the game",
                                                       ru: "Чтобы рядом с вашим именем отображалось ваше фото, присоедините к вашему игровому профилю учетную запись Facebook",
                                                       fr: "If you want your photo to be shown near your profile name, connect your Facebook profile to the game",
                                                       de: "Um sich Ihr Foto neben Ihrem Namen zeigt, verbinden Sie Ihren Facebook-Account zu Ihrem Spielprofil.",
                                                       es: "Si quieres que tu foto aparezca junto a tu nombre, vincula tu perfíl con Facebook.",
                                                       zh: "连接你的 Facebook设定你的头像",
                                                       jp: "If you want your photo to be shown near your profile name, connect your Facebook profile to the game",
                                                       tr: "If you want your photo to be shown near your profile name, connect your Facebook profile to the game"
                                                       ));
            // Another settings path, written as OPTIONS=>Settings=>Gaming area in en and its
            // copies; zh translates the path segments while keeping the => separators, and ru and
            // es name only the settings section.
            Dictionary.Add(LocalizationKey.Hint42, new LocalizedString(
                                                       en: "Choose OPTIONS=>Settings=>Gaming area to change your regional server. ",
                                                       ko: "Choose OPTIONS=>Settings=>Gaming area to change your regional server. ",
                                                       ru: "Чтобы сменить игровой регион, откройте НАСТРОЙКИ",
                                                       fr: "Choose OPTIONS=>Settings=>Gaming area to change your regional server. ",
                                                       de: "Um die Spielfläche zu ändern, öffnen Sie OPTIONEN=>Einstellungen.",
                                                       es: "Puedes cambiar  la región del juego en  la sección CONFIGURACIÓN.",
                                                       zh: "选择选项=>设置=>游戏区更改您的区域服务器",
                                                       jp: "Choose OPTIONS=>Settings=>Gaming area to change your regional server. ",
                                                       tr: "Choose OPTIONS=>Settings=>Gaming area to change your regional server. "
                                                       ));
            // The 60% reads like the sum of the two 30% bonuses from Hint25 and Hint18 (30 + 30 =
            // 60), but it is typed into each slot. If either boost changes, this figure must be
            // edited separately.
            Dictionary.Add(LocalizationKey.Hint43, new LocalizedString(
                                                       en: "Install EXPERIENCE boost and use gold helicopter, in order to increase the resulting experience by 60%",
                                                       ko: "Install EXPERIENCE boost and use gold helicopter, in order to increase the resulting experience by 60%",
                                                       ru: "Чтобы увеличить получаемый в бою опыт на 60%, установите улучшение ОПЫТ и летайте на золотом вертолете",
                                                       fr: "Install EXPERIENCE boost and use gold helicopter, in order to increase the resulting experience by 60%",
                                                       de: "Um die erhielte im Kampf ERFAHRUNG um 60% zu erhöhen, installieren Sie XP boost und fliegen Sie auf einem Gold Hubschrauber.",
                                                       es: "Para aumentar la experiencia ganada en un 60% instala el aumento de EXPERIENCIA y vuela el helicóptero premium.",
                                                       zh: "用金币购买的直升机和安装的经验改善，在空战中将获得60%经验提升,",
                                                       jp: "Install EXPERIENCE boost and use gold helicopter, in order to increase the resulting experience by 60%",
                                                       tr: "Install EXPERIENCE boost and use gold helicopter, in order to increase the resulting experience by 60%"
                                                       ));
            // Describes the ENERGY boost in words only: energy recovery and the pause between
            // special gestures are not given any number here.
            Dictionary.Add(LocalizationKey.Hint44, new LocalizedString(
                                                       en: "ENERGY - accelerates energy recovery and reduces time between special gestures. Search BOOSTS for details!",
                                                       ko: "ENERGY - accelerates energy recovery and reduces time between special gestures. Search BOOSTS for details!",
                                                       ru: "ЭНЕРГИЯ - ускоряет восстановление энергии и позволяет сократить время между использованием специальных жестов. Ищи в разделе УЛУЧШЕНИЯ",
                                                       fr: "ENERGY - accelerates energy recovery and reduces time between special gestures. Search BOOSTS for details!",
                                                       de: "ENERGIE - beschleunigt die energetische Verwertung und reduziert Zeit zwischen speziellen Gesten. Suchen Sie im Abschnitt BOOST",
                                                       es: "La ENERGÍA acelera la recuperación de energía y reduce el tiempo entre el uso de gestos especiales. ¡Más detalles en la sección AUMENTOS!",
                                                       zh: "精力 - 加速能量恢复,减少变换手势使用的时间.查看升级栏",
                                                       jp: "ENERGY - accelerates energy recovery and reduces time between special gestures. Search BOOSTS for details!",
                                                       tr: "ENERGY - accelerates energy recovery and reduces time between special gestures. Search BOOSTS for details!"
                                                       ));

            // The named arguments are indented differently from this call onward. Layout has no
            // effect on the compiled call, and the argument names still bind each text to its
            // language slot.
            Dictionary.Add(LocalizationKey.Hint45, new LocalizedString(
               en: "Never fly straight at someone! If you want to get closer to the opponent, move from side to side during the flight, so that the enemy could not use homing missiles.",
               ko: "Never fly straight at someone! If you want to get closer to the opponent, move from side to side during the flight, so that the enemy could not use homing missiles.",
               ru: "Если хотите приблизиться к сопернику, двигайтесь из стороны в сторону во время полета, чтобы противник не смог воспользоваться самонаводящимися ракетами. ",
               fr: "Never fly straight at someone! If you want to get closer to the opponent, move from side to side during the flight, so that the enemy could not use homing missiles.",
               de: "Wenn Sie sich an den Gegner nahen wollen, bewegen Sie von Seite zu Seite während des Fluges, so dass der Gegner gelenkte Raketen nicht nutzen konnte.",
               es: "Si quieres acercarte a tu oponente, tienes que moverte de un lado a otro para que no pueda usar misiles  autoguiados.",
               zh: "在接近时左右揺摆的移动,让敌人无法使用导弹",
               jp: "Never fly straight at someone! If you want to get closer to the opponent, move from side to side during the flight, so that the enemy could not use homing missiles.",
               tr: "Never fly straight at someone! If you want to get closer to the opponent, move from side to side during the flight, so that the enemy could not use homing missiles."
               ));

            // The es slot has a double space before its last clause, kept as typed. No map data is
            // consulted; the advice about the map centre is fixed text.
            Dictionary.Add(LocalizationKey.Hint46, new LocalizedString(
               en: "Stay away from the center of the map! This is where most players are and the cross fire comes from all the pilots.",
               ko: "Stay away from the center of the map! This is where most players are and the cross fire comes from all the pilots.",
               ru: "Остерегайтесь центра карты! Именно тут сосредоточены все соперники, а риск попасть под перекрёстный огонь просто зашкаливает!",
               fr: "Stay away from the center of the map! This is where most players are and the cross fire comes from all the pilots.",
               de: "Hüte dich vor der Mitte der Karte! Es ist hier, dass alle Rivalen konzentriert, und das Risiko, im Kreuzfeuer gefangen zu sein, gerade rollt!",
               es: "¡Ten cuidado en el centro del mapa! Es aquí donde está la mayor concentración de jugadores y  el riesgo de quedarte atrapado en el fuego cruzado es muy elevado.",
               zh: "注意地图的中心. 这就是敌人聚集处",
               jp: "Stay away from the center of the map! This is where most players are and the cross fire comes from all the pilots.",
               tr: "Stay away from the center of the map! This is where most players are and the cross fire comes from all the pilots."
               ));

            // en and its copies end with a trailing space after the exclamation mark. Marshal is a
            // rank name typed into the text, not the result of any rank lookup.
            Dictionary.Add(LocalizationKey.Hint47, new LocalizedString(
               en: "Never underestimate your opponent! A low ranking pilot with a weak helicopter can turn out to be a highly experienced Marshal, who's just created a new pilot! ",
               ko: "Never underestimate your opponent! A low ranking pilot with a weak helicopter can turn out to be a highly experienced Marshal, who's just created a new pilot! ",
               ru: "Никогда не стоит недооценивать своего соперника! Новичок на простеньком вертолете может оказаться опытнейшим маршалом, создавшим нового пилота!",
               fr: "Never underestimate your opponent! A low ranking pilot with a weak helicopter can turn out to be a highly experienced Marshal, who's just created a new pilot! ",
               de: "Unterschätze niemals deinen Gegner! Ein Neuling auf einem einfachen Hubschrauber kann der erfahrensten Marschall werden, der einen neuen Piloten erstellte! ",
               es: "¡Nunca subestimes a tus oponentes! Un piloto de bajo rango en un helicóptero simple puede resultar ser un Marshal experimentado que acaba de crear un nuevo piloto.",
               zh: "不要低估你的敌人. 有经验的飞行员也会驾驶最便宜的直升机",
               jp: "Never underestimate your opponent! A low ranking pilot with a weak helicopter can turn out to be a highly experienced Marshal, who's just created a new pilot! ",
               tr: "Never underestimate your opponent! A low ranking pilot with a weak helicopter can turn out to be a highly experienced Marshal, who's just created a new pilot! "
               ));

            // Last hint entry. ru ends with a trailing space inside its quotes; the whitespace
            // after the closing parentheses on this call lies outside any string and is ignored.
            Dictionary.Add(LocalizationKey.Hint48, new LocalizedString(
               en: "Learn the map! Each map has different elevation, structure and ammo and missile tab placement. Learning a map is imperative in order to have an advantage over your opponent.",
               ko: "Learn the map! Each map has different elevation, structure and ammo and missile tab placement. Learning a map is imperative in order to have an advantage over your opponent.",
               ru: "Изучите карту! Каждая карта обладает оригинальной высотой, структурой и расположением дополнительных патронов и ракет. Знание карты - это огромное преимущество над соперником. ",
               fr: "Learn the map! Each map has different elevation, structure and ammo and missile tab placement. Learning a map is imperative in order to have an advantage over your opponent.",
               de: "Studieren Sie die Karte! Jede Karte hat ursprüngliche Höhe, Struktur und Position der zusätzlichen Munitionen und Raketen. Die Karte zu wissen - das ist ein großer Vorteil gegenüber einem Gegner.",
               es: "¡Estudia el mapa! Cada mapa tiene su propia elevación, estructura, ubicación de misiles y munición. Conocer bien el mapa es imprescindible para tienen ventaja sobre tus oponentes.",
               zh: "研究地图. 每一个地图都有不同的高度,结构,等等. 成为你超越对手的明显优势",
               jp: "Learn the map! Each map has different elevation, structure and ammo and missile tab placement. Learning a map is imperative in order to have an advantage over your opponent.",
               tr: "Learn the map! Each map has different elevation, structure and ammo and missile tab placement. Learning a map is imperative in order to have an advantage over your opponent."
               ));         



            #endregion

            #region Controller_with_launcher

            // Controller_with_launcher

            Dictionary.Add(LocalizationKey.LangueageName, new LocalizedString(
                                                              en: "English",
                                                              ko: "한국어",
                                                              ru: "Русский",
                                                              fr: "Français",
                                                              de: "German",
                                                              es: "Español",
                                                              zh: "中文",
                                                              jp: "日本の",
                                                              tr: "Türkçe"
                                                              ));
            // First of the controller prompts. Each direction has its own key (PressUp, PressDown,
            // PressRight, PressLeft) holding a complete sentence, so the direction word is not
            // substituted by a format item; another direction would need another key and nine
            // literals.
            Dictionary.Add(LocalizationKey.PressUp, new LocalizedString(
                                                        en: "Press UP on the controller, to move up",
                                                        ko: "이동하는 컨트롤러에 최대 누르십시오",
                                                        ru: "Нажмите клавишу вверх, расположенную на контроллере, для движения вверх",
                                                        fr: "Appuyez sur le contrôleur, pour monter",
                                                        de: "Drücken Sie UP auf dem Controller, um sich nach oben zu bewegen",
                                                        es: "Pulsa el botón 'arriba' en el controlador para moverte hacia arriba",
                                                        zh: "按控制器的向上键，向上移动",
                                                        jp: "上に移動すると、コントローラを押し上げ",
                                                        tr: "Yukarı taşımak için, denetleyici üzerinde basın"
                                                        ));
            // Same shape as PressUp. The es line is indented with tab characters; tabs and spaces
            // between arguments make no difference to the compiler.
            Dictionary.Add(LocalizationKey.PressDown, new LocalizedString(
                                                          en: "Press DOWN on the controller, to move down",
                                                          ko: "아래로 이동, 컨트롤러를 아래로 눌러",
                                                          ru: "Нажмите клавишу вниз, расположенную на контроллере, для движения вниз",
                                                          fr: "Appuyez sur le contrôleur, pour descendre",
                                                          de: "Drücken Sie DOWN auf dem Controller, um sich nach unten zu bewegen", 
							  es: "Pulsa el botón 'abajo' en el controlador para moverte hacia abajo",
                                                          zh: "按控制器的向下键，向下移动",
                                                          jp: "下に移動し、コントローラを押し下げ",
                                                          tr: "Aşağı taşımak için, denetleyici üzerine bastırın"
                                                          ));
            // Matches the other direction prompts; each slot is built independently and its
            // wording need not mirror en.
            Dictionary.Add(LocalizationKey.PressRight, new LocalizedString(
                                                           en: "Press RIGHT on the controller, to move righ",
                                                           ko: "컨트롤러를 눌러 오른쪽으로, 오른쪽으로 이동합니다",
                                                           ru: "Нажмите клавишу вправо, расположенную на контроллере, для движения вправо",
                                                           fr: "Appuyez à droite sur le contrôleur, pour aller à droite",
                                                           de: "Drücken Sie RIGHT auf dem Controller, um sich nach rechts zu bewegen", 
							   es: "Pulsa el botón 'derecha' en el controlador para moverte hacia la derecha",
                                                           zh: "按控制器的向右键，向右移动",
                                                           jp: "コントローラ上のキーを押して右に、右に移動する",
                                                           tr: "Kontrolör Basın doğru, doğru hareket ettirmek için"
                                                           ));
            // Last of the four direction prompts. Nothing here maps a direction value to a key, so
            // whatever shows these prompts must pick the right key itself.
            Dictionary.Add(LocalizationKey.PressLeft, new LocalizedString(
                                                          en: "Press LEFT on the controller, to move left",
                                                          ko: "를 눌러 왼쪽으로 이동, 컨트롤러에 남아",
                                                          ru: "Нажмите клавишу влево, расположенную на контроллере, для движения влево",
                                                          fr: "Appuyez sur la gauche sur le contrôleur, pour déplacer vers la gauche",
                                                          de: "Drücken Sie LEFT auf dem Controller, um sich nach links zu bewegen",
							  es: "Pulsa el botón 'izquierda' en el controlador para moverte hacia la izquierda",
                                                          zh: "按控制器的向左键，向左移动",
                                                          jp: "を押して、左に移動するには、コントローラに残さ",
                                                          tr: "Basın sol hareket, denetleyici sol"
                                                          ));
            // PressR1, PressR2 and PressR3 describe successive presses of the same R button
            // cycling through three camera views and ending back at the third-person view. They
            // are three unrelated keys, so the order of display is decided by the caller; the
            // wording assumes R1 is shown first, then R2, then R3.
            Dictionary.Add(LocalizationKey.PressR1, new LocalizedString(
                                                        en: "Press R, to switch to First-Person View", 
                                                        ko: "R 키를 눌러, 일인칭보기로 전환",
                                                        ru: "Нажмите кнопку R, чтобы переключиться на вид от первого лица",
                                                        fr: "Appuyez sur R pour passer au First-Person View",
                                                        de: "Drücken Sie R, um auf der ersten Person-Ansicht zu wechseln",
							es: "Pulsa el botón 'R' para cambiar la vista a primera person",
                                                        zh: "按R键， 转换到第一种视图",
                                                        jp: "Rキーを押して、一人称ビューに切り替え",
                                                        tr: "R tuşuna basın, First-Person Profili geçmek için"
                                                        ));
            // Second step of the R cycle: from the first-person view to the view from the cockpit.
            // Its text ("again") presumes PressR1 has already been shown.
            Dictionary.Add(LocalizationKey.PressR2, new LocalizedString(
                                                        en: "Press R again to switch to View from Cockpit",
                                                        ko: "R 키를 눌러 다시 조종석에서보기로 전환",
                                                        ru: "Нажмите кнопку R еще раз, чтобы переключиться на вид из кабины",
                                                        fr: "Appuyez à nouveau sur R pour passer en vue de cockpit",
                                                        de: "Drücken Sie R erneut, um die Sicht aus dem Cockpit zu wechseln",
							es: "Pulsa el botón 'R'una vez más para cambiar a la vista desde cabina",
                                                        zh: "再次按R键，转换到第三种视图",
                                                        jp: "Rキーを押して、再びコックピットからビューに切り替え",
                                                        tr: "R tuşuna basın yeniden Kokpit View from geçmek için"
                                                        ));
            // Third step: one more press returns to the third-person view, closing the cycle
            // described by PressR1 to PressR3.
            Dictionary.Add(LocalizationKey.PressR3, new LocalizedString(
                                                        en: "Press R again to return to Third-person View",
                                                        ko: "R 키를 눌러 다시 셋째 인칭 시점으로 돌아갑니다",
                                                        ru: "Нажмите кнопку R еще раз, чтобы вернуть вид от третьего лица",
                                                        fr: "Appuyez à nouveau sur R pour revenir à la troisième personne Voir",
                                                        de: "Drücken Sie R erneut, um den Third-Person-Ansicht zu wechseln",
							es: "Pulsa el botón 'R'una vez más para cambiar la vista a tercera persona",
                                                        zh: "再次按R键，转换到第二种视图",
                                                        jp: "Rキーを押して、再度三人称ビューに戻ります",
                                                        tr: "R tuşuna basın yeniden Üçüncü kişi görünümüne dönmek için"
                                                        ));
            // Prompt for the L button's look-back view. Unlike R it has a single step, so one key
            // covers it.
            Dictionary.Add(LocalizationKey.PressL, new LocalizedString(
                                                        en: "Press L, to look back", 
                                                        ko: "보도 L, 다시보고",
                                                        ru: "Нажмите кнопку L, чтобы посмотреть назад",
                                                        fr: "Appuyez sur L, de regarder en arrière",
                                                        de: "Drücken Sie L, zurück zu blicken",
							es: "Pulsa el botón 'L' para mirar atrás",
                                                        zh: "按L键，获得后视图",
                                                        jp: "プレスL、振り返って",
                                                        tr: "L tuşuna basın, geri bakmak"
                                                        ));
            // Explains the missile warning; the indicator and alarm themselves are not part of
            // this method. The en value ends with a space inside its quotes, whereas the spaces
            // after some commas on these lines lie outside the literals and are ignored.
            Dictionary.Add(LocalizationKey.MissileAlarm, new LocalizedString(
                                                             en: "When a self-guided missile is launched at you, you will see a warning indicator and hear the alarm. ", 
                                                             ko: "자기 유도 미사일이 당신에게 발사되면, 경고 표시를 보게 되고, 알람을 듣게 됩니다.",
                                                             ru: "Когда в Вас будет выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.",
                                                             fr: "Quand un missile autoguidé est envoyé sur vous, vous verrez s'allumer un indicateur et entendrez une sirène. ",
                                                             de: "Sobald eine gelenkte Rakete auf Sie abgefeuert wurde, erscheint auf dem Bildschirm eine Warnmeldung und ein Wanrton ertönt.",
							     es: "Si te han lanzado un misil autoguiado, vas a ver el indicador de alerta y oír la alarma.", 
                                                             zh: "敌人发射你导弹时,你将会看到预警提示,并听到警报.",
                                                             jp: "ホーミングミサイルが発射された時は,アラームインジケータが表示され,アラームサイレンが鳴ります",
                                                             tr: "Güdümlü füze size doğru uçtuğu zaman alarm sinyalini duyarsınız"
                                                             ));
            // Names the Y button for flares. PressY below is the shorter prompt for the same
            // button and is kept as its own key with its own literals.
            Dictionary.Add(LocalizationKey.ProtectHeli, new LocalizedString(
                                                            en: "To protect your heli, use flares launched by pressing Y-button", 
                                                            ko: "당신의 헬기를 보호하기 위해, Y 버튼을 눌러 시작 플레어를 사용",
                                                            ru: "Для защиты используйте тепловые ловушки, запускаемые нажатием клавиши Y",
                                                            fr: "Pour protéger votre hélico, utiliser des fusées éclairantes lancées en appuyant sur Y-bouton",
                                                            de: "Um Ihren Hubschrauber zu schützen, verwenden Flares durch Drücken der Y-Taste",
							    es: "Para proteger tu helicóptero utiliza las bengalas que se lanzan con el botón 'Y'", 
                                                            zh: "为了保护您的直升机，按Y键按钮将启动标记提示",
                                                            jp: "あなたのヘリを保護するために、Yボタンを押すことによって起動フレアを使用",
                                                            tr: "Sizin helikopter korumak için, Y-düğmesine basarak başlattı fişekleri kullanın"
                                                            ));
            // Shortest controller prompt; the es slot has two spaces after its first word, stored
            // exactly as typed.
            Dictionary.Add(LocalizationKey.PressY, new LocalizedString(
                                                       en: "Press Y", 
                                                       ko: "Y 키를 눌러",
                                                       ru: "Нажмите клавишу Y",
                                                       fr: "Appuyez sur Y",
                                                       de: "Drücken Sie Y",
						       es: "Pulsa  el botón 'Y'",
                                                       zh: "按Y键",
                                                       jp: "Yキーを押し",
                                                       tr: "Y tuşuna basın"
                                                       ));
            #endregion

            #region pre_purchase
            // Start of the pre_purchase group. The blank line between the opening parenthesis and
            // the first named argument is only layout; the zh slot ends with a space after its
            // full-width exclamation mark.
            Dictionary.Add(LocalizationKey.JoinCommunity, new LocalizedString(

                                                              en: "Join the official Fan Community!",
                                                              ko: "공식 팬 커뮤니티에 가입하세요!",
                                                              ru: "Присоединяйтесь к фан-сообществу!",
                                                              fr: "Rejoignez la communauté officielle",
                                                              de: "Begleiten Sie die Fan-Gemeinschaft!",
                                                              es: "Únete a la comunidad oficial de Fans",
                                                              zh: "欢迎您加入官方粉丝群！ ",
                                                              jp: "公式ファンコミュニティーに登録しよう！",
                                                              tr: "Resmi Fan Topluluğa katılın!"
                                                              ));
            // Paired with JoinCommunity as title and body by name only; nothing in the code links
            // the two keys. Every slot is a multi-sentence paragraph, and the game title appears
            // as Latin text inside the ko, zh, jp and tr sentences.
            Dictionary.Add(LocalizationKey.JoinCommunityDescription, new LocalizedString(

                                                                         en: "Join exciting tournaments in our new update that is to be released soon. Sign up for the official page and be the first to learn about our special offers, news, tournaments and super attractive deals! Contribute to developing CHAOS Combat Copters.",
                                                                         ko: "곧 출시 될 새로운 업데이트에 흥미 진진한 대회에 참여. 공식 페이지에 가입하고 우리의 특별 제공, 뉴스, 경기 대회 및 슈퍼 매력적인 거래에 대해 배울 수있는 첫 번째 수! CHAOS Combat Copters 개발에 기여한다.",
                                                                         ru: "Новые турниры будут доступны в ближайшем апдейте. Подпишитесь на официальную страницу и узнавайте первыми об акциях, новостях, турнирах и супер-выгодных предложениях. Принимайте участие в развитии CHAOS Combat Copters.",
                                                                         fr: "Rejoignez tournois passionnants dans notre nouvelle mise à jour qui doit être publié prochainement. Inscrivez-vous sur la page officielle et être le premier à connaître nos offres spéciales, des nouvelles, des tournois et des offres super attractif! Contribuer au développement CHAOS Combat Copters.",
                                                                         de: "Registriert spannende Turniere in unserem neuen Update, das in Kürze veröffentlicht werden soll. Registrieren für die offizielle Seite und als erster über unsere Angebote, News, Turniere und super attraktive Angebote zu erfahren! Beitrag zur Entwicklung CHAOS Combat Copters.",
                                                                         es: "Participa en emocionantes torneos en nuestra actualización más reciente que se lanzará pronto. ¡Regístrate en la página oficial para ser el primero en conocer nuestras ofertas, noticias, torneos y promociones!  Contribuye a mejorar CHAOS Combat Copters.",
                                                                         zh: "我们最新版本的游戏很快就将公布。在官方主页注册你的账户，你将会得到我们最及时的资讯，特别的优惠，空战新闻以及超有吸引力的赛事，还在犹豫什么，加入我们的CHAOS Combat Copters。",
                                                                         jp: "間もなくリリースされる私たちの新しいアップデートでエキサイティングなトーナメントに参加します。公式ページに登録して当ホテルのお得な情報、ニュース、トーナメントや超魅力的なお得な情報を学ぶために最初にすること！ CHAOS Combat Copters の開発に貢献しています。",
                                                                         tr: "Yakında piyasaya sürülecek olan yeni güncelleme heyecan verici turnuva katılın. Resmi sayfası için kaydolmak ve özel teklifler, haberler, turnuvalar ve süper cazip fırsatlar hakkında bilgi edinmek için ilk olun! CHAOS Combat Copters geliştirmeye katkıda bulunmak."

                                                                         ));
            // Question-style title for the download prompt. The zh and tr slots end with a
            // trailing space inside the quotes.
            Dictionary.Add(LocalizationKey.DownloadCombatCopters, new LocalizedString(

                                                                      en: "Download new consolidated version?",
                                                                      ko: "새로운 통합 버전을 다운로드?",
                                                                      ru: "Скачать новую объединенную версию?",
                                                                      fr: "Télécharger la version consolidée?",
                                                                      de: "Laden konsolidierte Fassung?",
                                                                      es: "¿Descargar la versión consolidada?",
                                                                      zh: "要不要试试下载新的游戏版本呢？ ",
                                                                      jp: "新規連結バージョンをダウンロードしますか？",
                                                                      tr: "Yeni konsolide sürümü indirin? "
                                                                      ));
            // Body text paired by name with DownloadCombatCopters. None of these slots has format
            // items, so the promise to keep earned points is fixed wording; the zh slot ends with
            // a space after its exclamation mark.
            Dictionary.Add(LocalizationKey.DownloadCombatCoptersDescription, new LocalizedString(

                                                                                 en: "Join the improved app and keep the points you've already scored. A great number of cool updates and thousands of strong enemies from all over the globe await for you!",
                                                                                 ko: "개선 된 응용 프로그램을 가입하고 이미 획득 한 포인트를 유지합니다. 세계 각지에서 강한 원수의 멋진 업데이트 및 수천의 큰 숫자는 당신을 위해 기다리고 있습니다!",
                                                                                 ru: "Присоединяйся к обновленному приложению с сохранением своего прогресса. Тебя ждет много интересных апдейтов и тысячи сильных соперников со всего мира.",
                                                                                 fr: "Joignez-vous à l'amélioration de l'application et de garder les points que vous avez déjà marqué. Un grand nombre de mises à jour fraîches et des milliers de forts ennemis de partout dans le monde attendent pour vous!",
                                                                                 de: "Schließen Sie sich der verbesserte App und halten die Punkte, die Sie bereits erzielt haben. Eine große Reihe von coolen Updates und Tausende von starken Gegnern aus der ganzen Welt warten auf Sie!",
                                                                                 es: "Prueba la aplicación mejorada conservando tus puntos ya ganados. ¡Un montón de nuevas actualizaciones y miles de enemigos muy fuertes de todo el mundo te esperan!",
                                                                                 zh: "这个版本加入了新的改进程序。全球各类高手云集，等待着你来挑战！ ",
                                                                                 jp: "改善されたアプリを登録して、すでに獲得してきた点に注意してください。世界中から強い敵のクールなアップデートと何千人もの多くはあなたのために待っています！",
                                                                                 tr: "Gelişmiş app katılın ve zaten attı olduğunuz noktaları tutmak. Dünyanın her yerinden gelen güçlü düşmanlarının serin güncellemeleri ve binlerce büyük bir numarası sizin için bekliyor!"

                                                                                 ));
            // The word "СHAOS" in the en, ko, ru and es slots starts with a Cyrillic letter that
            // looks like a Latin C. A search for the Latin spelling will not find these four
            // slots, and string comparison treats them as different from "CHAOS" in the other
            // slots.
            Dictionary.Add(LocalizationKey.DownloadCombatCoptersHD, new LocalizedString(

                                                                        en: "Download СHAOS Combat Copters HD",
                                                                        ko: "СHAOS Combat Copters HD 다운로드",
                                                                        ru: "Скачать СHAOS Combat Copters HD",
                                                                        fr: "Télécharger CHAOS Combat Copters HD",
                                                                        de: "Laden CHAOS Combat Copters HD",
                                                                        es: "Descargar СHAOS Combat Copters HD",
                                                                        zh: "下载CHAOS Combat Copters HD",
                                                                        jp: "CHAOS Combat Copters HDをダウンロード",
                                                                        tr: "CHAOS Combat Copters HD İndir"
                                                                        ));
            // Body for the HD download prompt. The 100 GOLD bonus is literal text in every slot
            // and matches Hint29 only because both were typed the same way; this method does not
            // check whether a device supports HD.
            Dictionary.Add(LocalizationKey.DownloadCombatCoptersHDDescription, new LocalizedString(

                                                                                   en: "Your device supports HD version. Advanced graphics: copters and maps, outstanding shooting and explosion sound effects, high-visibility attacks. Download now and get 100 GOLD for BONUS!",
                                                                                   ko: "귀하의 장치는 HD 버전을 지원합니다. 고급 그래픽 : 헬리콥터 및지도, 뛰어난 촬영 및 폭발 사운드 효과, 높은 가시성 공격. 지금 다운로드 및 BONUS 100 골드를 얻을!",
                                                                                   ru: "Ваше устройство поддерживает HD версию. Прокаченная графика: вертолеты и карты, эффекты стрельбы и взрывов, улучшенная видимость противников. Скачай сейчас и получи бонус – 100 золота.",
                                                                                   fr: "Votre appareil prend en charge la version HD. Graphiques avancées: hélicoptères et des cartes, la prise de vue exceptionnelle et des effets sonores d'explosion, les attaques à haute visibilité. Télécharger maintenant et obtenez 100 pièces d'or pour BONUS!",
                                                                                   de: "Ihr Gerät unterstützt HD-Version. Erweiterte Grafiken: Helikopter und Karten, hervorragende Aufnahmen und Explosionssoundeffekte , High-Visibility-Attacken. Laden Sie jetzt und erhalten Sie 100 GOLD für BONUS!",
                                                                                   es: "Tu dispositivo es compatible con la versión HD. Gráficas avanzadas: helicópteros y mapas, excepcionales efectos de sonido de disparo y explosión, ataques de alta visibilidad. ¡Descárgala ahora y recibe 100 de ORO como BONO!",
                                                                                   zh: "您的设备需支持HD版本。该版本配备超写实的直升机地图，逼真的射击和爆炸音效，高水平的空战。立即下载就能获得100金币的奖励！",
                                                                                   jp: "お使いのデバイスは、HDバージョンをサポートしています。高度なグラフィックス：ヘリコプターや地図、優れた撮影や爆発のサウンドエフェクト、視認性の高い攻撃。今すぐダウンロードしてボーナスのために100ゴールドを入手！",
                                                                                   tr: "Cihazınız HD sürümünü destekler. Gelişmiş grafik: copters ve haritalar, olağanüstü çekim ve patlama ses efektleri, yüksek görünürlük saldırılar. Şimdi indirin ve BONUS 100 GOLD olsun!"
                                                                                   ));
            #endregion

            #region ItemNames

            // Start of the armory item names. Each item has three keys in this method: a full name
            // here, a Short form later in this region and a Description in the next region, and
            // all 24 items follow that pattern; for example ArmoryItemGunDefault,
            // ArmoryItemGunDefaultShort and ArmoryItemGunDefaultDescription.
            Dictionary.Add(LocalizationKey.ArmoryItemGunDefault, new LocalizedString(
                                                                   en: "Default Machinegun",
                                                                   ko: "기본 기관총",
                                                                   ru: "Обычный Пулемет",
                                                                   fr: "Par défaut Mitrailleuse",
                                                                   de: "Standardmaschinengewehr",
                                                                   es: "Por defecto Machinegun",
                                                                   zh: "默认情况下机枪",
                                                                   jp: "デフォルトの機関銃",
                                                                   tr: "Standart Makineli"
                                                                   ));

            // Full name of the tracer gun item: a descriptive word plus the model code PUB-3M. The
            // ru slot writes the code with Cyrillic letters (ПУБ-3М), and the Short key further
            // down keeps the same split between ru and the other slots.
            Dictionary.Add(LocalizationKey.ArmoryItemGunTracer, new LocalizedString(
                                                              en: "Balanced PUB-3M",
                                                              ko: "균형 잡힌 PUB-3M",
                                                              ru: "Сбалансированные ПУБ-3М",
                                                              fr: "Équilibré PUB-3M",
                                                              de: "Verbesserte PUB-3M",
                                                              es: "Cartchos equilibrados PUB-3M",
                                                              zh: "平衡 PUB-3M",
                                                              jp: "バランスのとれたPUB-3M",
                                                              tr: "Dengeli PUB-3M"
                                                              ));
            // The ru slot uses its own model name (Чекан-Кл.9) rather than APHE.9. The Short key
            // keeps the same difference, so the ru long and short names stay consistent with each
            // other.
            Dictionary.Add(LocalizationKey.ArmoryItemGunPiercing, new LocalizedString(
                                                                  en: "Armor-piercing APHE.9",
                                                                  ko: "갑옷 - 피어싱 APHE.9을",
                                                                  ru: "Бронебойные Чекан-Кл.9",
                                                                  fr: "Anti-blindage APHE.9",
                                                                  de: "Panzerbrechende APHE.9",
                                                                  es: "Cartchos perforantes APHE.9",
                                                                  zh: "穿甲APHE.9",
                                                                  jp: "徹甲APHE.9を",
                                                                  tr: "Zırh delici APHE.9"
                                                                  ));
            // In the en, fr and de slots the word after Heavy contains a Cyrillic letter where a
            // Latin t would be expected, so a search or comparison using an all-Latin spelling
            // will not match these three slots.
            Dictionary.Add(LocalizationKey.ArmoryItemGunFire, new LocalizedString(
                                                              en: "Heavy Duтy Super-7",
                                                              ko: "헤비 듀티 슈퍼 7",
                                                              ru: "Сверхмощные СУПер-7",
                                                              fr: "Heavy Duтy Super-7", 
                                                              de: "Heavy Duтy Super-7",
                                                              es: "Cartuchos superpotentes Super-7",
                                                              zh: "重型超7",
                                                              jp: "ヘビーデューティスーパー7",
                                                              tr: "Ağır Süper-7"
                                                              ));

            // Rocket names begin. fr, de, es and tr keep the English word Rockets inside their
            // text, while the Short key below holds only the language's word for default.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketDefault, new LocalizedString(
                                                                  en: "Default Rockets",
                                                                  ko: "기본 로켓",
                                                                  ru: "Обычные НУР",
                                                                  fr: "Rockets par défaut",
                                                                  de: "Standard Rockets",
                                                                  es: "Rockets por defecto",
                                                                  zh: "默认情况下火箭",
                                                                  jp: "デフォルトのロケッツ",
                                                                  tr: "Standart Rockets"
                                                                  ));
            // The model code FOSfr2 is the same in every slot except ru, which writes it in
            // Cyrillic; the matching Short key repeats exactly that code per slot.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketFire, new LocalizedString(
                                                                 en: "Incendiary FOSfr2",
                                                                 ko: "소이 FOSfr2",
                                                                 ru: "Зажигательные ФОСфр2",
                                                                 fr: "Incendiaire FOSfr2",
                                                                 de: "Brandmunition FOSfr2",
                                                                 es: "Cohetes incendiarios FOSfr2",
                                                                 zh: "燃烧弹FOSfr2",
                                                                 jp: "焼夷弾FOSfr2",
                                                                 tr: "Yangın FOSfr2"
                                                                 ));
            // No model code in this name, so its Short form later on is just the adjective in most
            // slots.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketExplosive, new LocalizedString(
                                                                      en: "Explosive rocket",
                                                                      ko: "폭발 로켓",
                                                                      ru: "Фугасные НУР",
                                                                      fr: "Fusée explosive",
                                                                      de: "Explosivrakete",
                                                                      es: "Cohetes explosivos",
                                                                      zh: "爆炸火箭",
                                                                      jp: "爆発的ロケット",
                                                                      tr: "Patlayıcı roket"
                                                                      ));
            // Full name of the blinding rocket. Its description uses only the {1} format item, so
            // the arguments built for that description need at least two values.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketBlind, new LocalizedString(
                                                                  en: "Blinding rockets",
                                                                  ko: "로켓을 실명",
                                                                  ru: "Ослепляющие заряды",
                                                                  fr: "Aveuglante roquettes",
                                                                  de: "Blendraketen",
                                                                  es: "Cohetes deslumbrantes",
                                                                  zh: "黑暗火箭",
                                                                  jp: "ロケットをブラインド",
                                                                  tr: "Roketler körleme"
                                                                  ));

            // Missile names begin with the default entry; each weapon group in this region starts
            // with such a default or empty entry under its own key.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileDefault, new LocalizedString(
                                                                      en: "Default Missiles",
                                                                      ko: "기본 미사일",
                                                                      ru: "Обычные Ракеты",
                                                                      fr: "Missiles par défaut",
                                                                      de: "Standard Missiles",
                                                                      es: "Misiles defecto",
                                                                      zh: "默认导弹",
                                                                      jp: "デフォルトのミサイル",
                                                                      tr: "Standart Füze"
                                                                      ));
            // The model code SD-2020 appears in most slots, while ru uses УР-2020. The ko, jp and
            // tr slots write the code without its hyphen, so a text search for SD-2020 misses
            // those three long names but finds their Short forms.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileFast, new LocalizedString(
                                                                  en: "Intelligent SD-2020",
                                                                  ko: "지능형 SD 2020",
                                                                  ru: "Интеллектуальные УР-2020",
                                                                  fr: "Intelligent SD-2020",
                                                                  de: "Intelligent SD-2020",
                                                                  es: "Cohetes inteligentes SD-2020",
                                                                  zh: "智能SD-2020",
                                                                  jp: "インテリジェントSD2020",
                                                                  tr: "Akıllı SD 2020"
                                                                  ));
            // The plus sign after EA is part of the name, with a space before it; ru uses its own
            // designation in the same form.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileEM, new LocalizedString(
                                                                en: "Electronic warfare EA +",
                                                                ko: "전자 전쟁 EA +",
                                                                ru: "Импульсные УР-ЭМИ +",
                                                                fr: "Guerre électronique EA +",
                                                                de: "Elektronische Kriegsführung EA +",
                                                                es: "Guerra electrónica EA +",
                                                                zh: "电子战EA +",
                                                                jp: "電子戦EA +",
                                                                tr: "Elektronik harp EA +"
                                                                ));
            // Single quotes mark the nickname inside a double-quoted literal and need no escaping
            // in C#; zh and jp use their own quotation characters instead.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileNuclear, new LocalizedString(
                                                                     en: "Thermonuclear XGAR-96 'Falcon-2'",
                                                                     ko: "열핵 XGAR-96 '팔콘-2'",
                                                                     ru: "Термоядерная XGAR-96 'Falcon-2'",
                                                                     fr: "Thermonucléaire XGAR-96 'Falcon-2'",
                                                                     de: "Thermo XGAR-96 'Falcon-2'",
                                                                     es: "Cohetes termonucleares XGAR-96 'Falcon-2'",
                                                                     zh: "热核XGAR-96“猎鹰二号”",
                                                                     jp: "熱核XGAR-96「ファルコン-2」",
                                                                     tr: "Termonükleer XGAR-96 'Falcon-2'"
                                                                     ));
            // The quoted nickname is what the Short key keeps; in en, 'Spider's web' here becomes
            // Spider web there.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileSlow, new LocalizedString(
                                                                  en: "Suppress Missile 'Spider's web'",
                                                                  ko: "미사일 '거미의 웹을'억제",
                                                                  ru: "Подавляющие УР 'Паутина'",
                                                                  fr: "Supprimer la 'Toile d'araignée' de missiles",
                                                                  de: "Raketensystem 'Spinnennetz'",
                                                                  es: "Misil de supresión 'Tela de araña'",
                                                                  zh: "压制导弹“蜘蛛网”",
                                                                  jp: "ミサイル「蜘蛛の巣」を抑制します",
                                                                  tr: "Füze 'Spider web' bastır"
                                                                  ));
            // Last missile name; its Short form keeps only the quoted nickname, Whirlpool-wall in
            // en.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileStun, new LocalizedString(
                                                                  en: "Blocking rocket 'Whirlpool-wall'",
                                                                  ko: "차단 로켓 '월풀 벽'",
                                                                  ru: "Блокирующие ракеты 'Омут-стена'",
                                                                  fr: "Fusée blocage 'Whirlpool-mur'",
                                                                  de: "Sperrrakete 'Whirlpool-Wand'",
                                                                  es: "Cohetes bloqueadores 'Remolino'",
                                                                  zh: "阻止火箭“Whirlpool-wall”",
                                                                  jp: "ブロッキングロケット「ワールプール壁」",
                                                                  tr: "Engelleme roket 'Whirlpool-duvar'"
                                                                  ));



            // Name shown for an empty active slot. ArmoryItemActiveNone, ArmoryItemPassiveNone and
            // both of their Short keys hold the same nine texts under four distinct keys, so a
            // change to the wording for an empty slot has to be made in all four.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveNone, new LocalizedString(
                                                                 en: "None",
                                                                 ko: "빈",
                                                                 ru: "Пусто",
                                                                 fr: "Vide",
                                                                 de: "Leer",
                                                                 es: "Vacío",
                                                                 zh: "空",
                                                                 jp: "空の",
                                                                 tr: "Boş"
                                                                 ));
            // Name of the stealth item with its nickname in quotes; ko, ru, jp and tr translate or
            // transliterate the nickname, the other slots keep Rainbow-6X.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveStealth, new LocalizedString(
                                                                    en: "Stealth generator 'Rainbow-6X'",
                                                                    ko: "스텔스 생성기 '레인보우-6X'",
                                                                    ru: "Стелс-генератор 'Радуга-6X'",
                                                                    fr: "Générateur Furtif 'Rainbow-6X'",
                                                                    de: "Stealth-Generator 'Rainbow-6X'",
                                                                    es: "Generador Stealth 'Rainbow-6X'",
                                                                    zh: "隐形发生器“彩虹-6X”",
                                                                    jp: "ステルス発電機「レインボー6X",
                                                                    tr: "Stealth jeneratör 'Gökkuşağı-6X'"
                                                                    ));
            // Force-field item name. Its description later formats {0} as the amount of added
            // strength.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveShield, new LocalizedString(
                                                                   en: "Force shield 'Hero'",
                                                                   ko: "포스 실드 '영웅'",
                                                                   ru: "Силовой щит 'Витязь'",
                                                                   fr: "Bouclier de force 'Hero'",
                                                                   de: "Schutzschild 'Hero'",
                                                                   es: "Escudo de fuerza 'Héroe'",
                                                                   zh: "力盾“英雄”",
                                                                   jp: "フォースシールド'ヒーロー'",
                                                                   tr: "Kuvvet kalkan 'Kahraman'"
                                                                   ));
            // Repair kit name. The numbers inside the name are fixed text and are not linked to
            // the {0} and {1} values its description formats.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveRepair, new LocalizedString(
                                                                   en: "Kit Double-5x10",
                                                                   ko: "키트 두 번 5 ×",
                                                                   ru: "Ремкомплект Дубль-5х10",
                                                                   fr: "Kit Double-5x10",
                                                                   de: "Kit Doppel-5x10",
                                                                   es: "Kit Doble-5x10",
                                                                   zh: "双工具包-5x10",
                                                                   jp: "キットダブル5×10",
                                                                   tr: "Takımı Çift 5x10"
                                                                   ));
            // Ammunition item name; its description has no format items, so it needs no arguments.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveAmmo, new LocalizedString(
                                                                 en: "Unit of ammunition 'Citadel-100'",
                                                                 ko: "탄약의 단위 '요새-100'",
                                                                 ru: "Блок боеприпасов 'Цитадель-100'",
                                                                 fr: "Unité de munitions 'Citadelle-100'",
                                                                 de: "Munitionspack 'Citadel-100'",
                                                                 es: "Unidad de munición 'Ciudadela-100'",
                                                                 zh: "弹药“堡垒-100”",
                                                                 jp: "弾薬のユニット「シタデル-100」",
                                                                 tr: "Mühimmat Birimi 'Citadel-100'"
                                                                 ));
            // Flare countermeasure name. The same flares are the subject of ProtectHeli in the
            // controller prompts, but those keys are separate and share no text.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveIRCM, new LocalizedString(
                                                                 en: "Flares MJU",
                                                                 ko: "플레어 MJU",
                                                                 ru: "Тепловые ловушки",
                                                                 fr: "Fusées MJU", 
                                                                 de: "IR-Fakeln MJU",
                                                                 es: "Bengalas MJU",
                                                                 zh: "耀斑MJU",
                                                                 jp: "フレアMJU",
                                                                 tr: "Fişekleri MJU"
                                                                 ));

            // Empty passive slot name, with the same nine texts as ArmoryItemActiveNone.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveNone, new LocalizedString(
                                                                  en: "None",
                                                                  ko: "빈",
                                                                  ru: "Пусто",
                                                                  fr: "Vide", 
                                                                  de: "Leer",
                                                                  es: "Vacío",
                                                                  zh: "空",
                                                                  jp: "空の",
                                                                  tr: "Boş"
                                                                  ));
            // Armor item name; the quoted nickname becomes the Short name (Mirror in en).
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveArmor, new LocalizedString(
                                                                   en: "Keramic mail 'Mirror'",
                                                                   ko: "Keramic 메일 '거울'",
                                                                   ru: "Керамоброня 'Зерцало'",
                                                                   fr: "Courrier Keramic 'Miroir'",
                                                                   de: "Keramikpanzerung 'Mirror'",
                                                                   es: "Armadura cerámica 'Espejo'",
                                                                   zh: "Keramic mail '镜子'",
                                                                   jp: "Keramicメール「ミラー」",
                                                                   tr: "Keramic posta 'Ayna'"
                                                                   ));
            // The whole en name sits inside single quotes. Its Short form abbreviates it to
            // F&F-forte in every slot but ru; the ampersand is an ordinary character in a C#
            // string.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveSpeed, new LocalizedString(
                                                                   en: "'Fast and the Furious-forte'",
                                                                   ko: "'패스트 앤 퓨리어스 포르테'",
                                                                   ru: "Система 'Форсаж-форте'",
                                                                   fr: "'Fast and Furious-forte'",
                                                                   de: "'Fast and the Furious-forte'",
                                                                   es: "Set 'Fast and Furious'",
                                                                   zh: "“速度与激情 ”",
                                                                   jp: "「ワイルドスピード·フォルテ」",
                                                                   tr: "'Hızlı ve Öfkeli-forte'"
                                                                   ));
            // Last full item name, the magnetic hook; its description formats {0} as a percentage
            // of extra pick-up distance.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveLock, new LocalizedString(
                                                                  en: "Magnetic hook 'Kraken'",
                                                                  ko: "자석 후크 '크라켄'",
                                                                  ru: "Магнитный захват 'Кракен'",
                                                                  fr: "Crochet magnétique 'Kraken'",
                                                                  de: "Magnethaken 'Kraken'",
                                                                  es: "Gancho magnético 'Kraken'",
                                                                  zh: "磁性挂钩“海妖”",
                                                                  jp: "マグネティックフック」クラーケン」",
                                                                  tr: "Manyetik kanca 'Kraken'"
                                                                  ));

            // Short forms begin; they hold compact labels for the same items.
            // ArmoryItemGunDefaultShort, ArmoryItemRocketDefaultShort and
            // ArmoryItemMissileDefaultShort store identical texts under three keys.
            Dictionary.Add(LocalizationKey.ArmoryItemGunDefaultShort, new LocalizedString(
                                                                   en: "Default",
                                                                   ko: "기본",
                                                                   ru: "Обычный",
                                                                   fr: "Par défaut",
                                                                   de: "Default",
                                                                   es: "Por defecto",
                                                                   zh: "默认",
                                                                   jp: "デフォルト",
                                                                   tr: "Standart"
                                                                   ));

            // Model code only; equal in every slot to the code in the full name, with ru in
            // Cyrillic letters.
            Dictionary.Add(LocalizationKey.ArmoryItemGunTracerShort, new LocalizedString(
                                                              en: "PUB-3M",
                                                              ko: "PUB-3M",
                                                              ru: "ПУБ-3М",
                                                              fr: "PUB-3M",
                                                              de: "PUB-3M",
                                                              es: "PUB-3M",
                                                              zh: "PUB-3M",
                                                              jp: "PUB-3M",
                                                              tr: "PUB-3M"
                                                              ));
            // Short code; ru keeps its own name Чекан-Кл.9, as in the full name.
            Dictionary.Add(LocalizationKey.ArmoryItemGunPiercingShort, new LocalizedString(
                                                                  en: "APHE.9",
                                                                  ko: "APHE.9",
                                                                  ru: "Чекан-Кл.9",
                                                                  fr: "APHE.9",
                                                                  de: "APHE.9",
                                                                  es: "APHE.9",
                                                                  zh: "APHE.9",
                                                                  jp: "APHE.9",
                                                                  tr: "APHE.9"
                                                                  ));
            // Only the model code is kept; the ru slot writes it with Cyrillic capitals as in its
            // long name.
            Dictionary.Add(LocalizationKey.ArmoryItemGunFireShort, new LocalizedString(
                                                              en: "Super-7",
                                                              ko: "Super-7",
                                                              ru: "СУПер-7",
                                                              fr: "Super-77",
                                                              de: "Super-7",
                                                              es: "Super-7",
                                                              zh: "Super-7",
                                                              jp: "Super-7",
                                                              tr: "Super-7"
                                                              ));

            // Same nine texts as ArmoryItemGunDefaultShort and ArmoryItemMissileDefaultShort.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketDefaultShort, new LocalizedString(
                                                                  en: "Default",
                                                                  ko: "기본",
                                                                  ru: "Обычный",
                                                                  fr: "Par défaut",
                                                                  de: "Default",
                                                                  es: "Por defecto",
                                                                  zh: "默认",
                                                                  jp: "デフォルト",
                                                                  tr: "Standart"
                                                                  ));
            // Code only, copied from the full name in each slot, with ru again in Cyrillic.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketFireShort, new LocalizedString(
                                                                 en: "FOSfr2",
                                                                 ko: "FOSfr2",
                                                                 ru: "ФОСфр2",
                                                                 fr: "FOSfr2",
                                                                 de: "FOSfr2",
                                                                 es: "FOSfr2",
                                                                 zh: "FOSfr2",
                                                                 jp: "FOSfr2",
                                                                 tr: "FOSfr2"
                                                                 ));
            // fr and de hold the English word Explosive, while zh and jp keep a longer phrase that
            // includes their word for rocket.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketExplosiveShort, new LocalizedString(
                                                                      en: "Explosive",
                                                                      ko: "폭발",
                                                                      ru: "Фугасные",
                                                                      fr: "Explosive",
                                                                      de: "Explosive",
                                                                      es: "Explosivo",
                                                                      zh: "火箭爆炸",
                                                                      jp: "爆発的ロケット",
                                                                      tr: "Patlayıcı"
                                                                      ));
            // Short form of the blinding rocket name; in zh and jp it still includes the word for
            // rocket.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketBlindShort, new LocalizedString(
                                                                  en: "Blinding",
                                                                  ko: "로켓을",
                                                                  ru: "Ослепляющие",
                                                                  fr: "Aveuglante",
                                                                  de: "Blendende",
                                                                  es: "Cegamiento",
                                                                  zh: "火箭致盲",
                                                                  jp: "ロケットをブラインド",
                                                                  tr: "Körleme"
                                                                  ));

            // Third copy of the default short label, shared word for word with the gun and rocket
            // defaults.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileDefaultShort, new LocalizedString(
                                                                      en: "Default",
                                                                      ko: "기본",
                                                                      ru: "Обычный",
                                                                      fr: "Par défaut",
                                                                      de: "Default",
                                                                      es: "Por defecto",
                                                                      zh: "默认",
                                                                      jp: "デフォルト",
                                                                      tr: "Standart"
                                                                      ));
            // SD-2020 with a hyphen in every slot except ru, which uses УР-2020; these short forms
            // are therefore spelled differently from the ko, jp and tr long names.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileFastShort, new LocalizedString(
                                                                 en: "SD-2020",
                                                                 ko: "SD-2020",
                                                                 ru: "УР-2020",
                                                                 fr: "SD-2020", 
                                                                 de: "SD-2020",
                                                                 es: "SD-2020",
                                                                 zh: "SD-2020",
                                                                 jp: "SD-2020",
                                                                 tr: "SD-2020"
                                                                 ));
            // The jp slot writes EA+ without the space that the other Latin-script slots keep
            // before the plus sign.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileEMShort, new LocalizedString(
                                                                en: "EA +",
                                                                ko: "EA +",
                                                                ru: "УР-ЭМИ +",
                                                                fr: "EA +",
                                                                de: "EA +",
                                                                es: "EA +",
                                                                zh: "EA +",
                                                                jp: "EA+",
                                                                tr: "EA +"
                                                                ));
            Dictionary.Add(LocalizationKey.ArmoryItemMissileNuclearShort, new LocalizedString(
                                                                    en: "Falcon-2",
                                                                    ko: "팔콘-2",
                                                                    ru: "Falcon-2",
                                                                    fr: "Falcon-2",
                                                                    de: "Falcon-2",
                                                                    es: "Falcon-2",
                                                                    zh: "猎鹰二号",
                                                                    jp: "ファルコン-2",
                                                                    tr: "Falcon-2"
                                                                    ));
            // The ko short name keeps part of the long name's wording rather than matching the
            // other short forms; what is shown is whatever literal is stored in the slot.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileSlowShort, new LocalizedString(
                                                                  en: "Spider web",
                                                                  ko: "거미의 웹을'억제",
                                                                  ru: "Паутина",
                                                                  fr: "Toile d'araignée",
                                                                  de: "Spinnennetz",
                                                                  es: "Tela de araña",
                                                                  zh: "蜘蛛网",
                                                                  jp: "蜘蛛の巣",
                                                                  tr: "Spider web"
                                                                  ));
            // Nickname only; es uses a different second word than its long form, which is allowed
            // because each key stands alone.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileStunShort, new LocalizedString(
                                                                  en: "Whirlpool-wall",
                                                                  ko: "월풀 벽",
                                                                  ru: "Омут-стена",
                                                                  fr: "Whirlpool-mur",
                                                                  de: "Whirlpool-Wand",
                                                                  es: "Whirlpool-pared",
                                                                  zh: "惠而浦墙",
                                                                  jp: "ワールプール壁",
                                                                  tr: "Whirlpool-duvar"
                                                                  ));



            // Short label for an empty active slot; same texts as its long form and as both
            // passive empty-slot keys.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveNoneShort, new LocalizedString(
                                                                 en: "None",
                                                                 ko: "빈",
                                                                 ru: "Пусто",
                                                                 fr: "Vide",
                                                                 de: "Leer",
                                                                 es: "Vacío",
                                                                 zh: "空",
                                                                 jp: "空の",
                                                                 tr: "Boş"
                                                                 ));
            // Nickname only; de translates it to Regenbogen-6X, while the long de name keeps
            // Rainbow-6X.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveStealthShort, new LocalizedString(
                                                                    en: "Rainbow-6X",
                                                                    ko: "레인보우-6X",
                                                                    ru: "Радуга-6X",
                                                                    fr: "Rainbow-6X",
                                                                    de: "Regenbogen-6X",
                                                                    es: "Rainbow-6X",
                                                                    zh: "彩虹-6X",
                                                                    jp: "レインボー6X",
                                                                    tr: "Gökkuşağı-6X"
                                                                    ));
            // ko, ru, zh, jp and tr translate the nickname; the en, fr, de and es slots hold Hero.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveShieldShort, new LocalizedString(
                                                                   en: "Hero",
                                                                   ko: "영웅",
                                                                   ru: "Витязь",
                                                                   fr: "Hero",
                                                                   de: "Hero",
                                                                   es: "Hero",
                                                                   zh: "英雄",
                                                                   jp: "ヒーロー",
                                                                   tr: "Kahraman"
                                                                   ));
            // Drops the word for kit in most slots, jp keeps it; the numbers are name text only.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveRepairShort, new LocalizedString(
                                                                   en: "Double-5x10",
                                                                   ko: "두 번 5 ×",
                                                                   ru: "Дубль-5х10",
                                                                   fr: "Double-5x10",
                                                                   de: "Doppel-5x10",
                                                                   es: "Doble-5x10",
                                                                   zh: "包双5×10",
                                                                   jp: "キットダブル5×10",
                                                                   tr: "Çift 5x10"
                                                                   ));
            // Nickname with its number; the number is part of the name and is not a quantity used
            // anywhere in this method.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveAmmoShort, new LocalizedString(
                                                                 en: "Citadel-100",
                                                                 ko: "요새-100",
                                                                 ru: "Цитадель-100",
                                                                 fr: "Citadelle-100",
                                                                 de: "Citadel-100",
                                                                 es: "Ciudadela-100",
                                                                 zh: "堡垒-100",
                                                                 jp: "シタデル-100",
                                                                 tr: "Citadel-100"
                                                                 ));
            // The en short form starts with a lowercase f while the long form capitalises it;
            // lookups by key are unaffected, only the displayed text differs.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveIRCMShort, new LocalizedString(
                                                                 en: "flares MJU",
                                                                 ko: "플레어 MJU",
                                                                 ru: "Ловушки",
                                                                 fr: "Fusées MJU", 
                                                                 de: "Fackeln MJU",
                                                                 es: "Bengalas MJU", 
                                                                 zh: "耀斑MJU",
                                                                 jp: "フレアMJU",
                                                                 tr: "Fişekleri MJU"
                                                                 ));

            // Fourth key holding the empty-slot texts.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveNoneShort, new LocalizedString(
                                                                  en: "None",
                                                                  ko: "빈",
                                                                  ru: "Пусто",
                                                                  fr: "Vide",
                                                                  de: "Leer",
                                                                  es: "Vacío",
                                                                  zh: "空",
                                                                  jp: "空の",
                                                                  tr: "Boş"
                                                                  ));
            // es keeps the English nickname Mirror here, while its long name uses its own word for
            // it.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveArmorShort, new LocalizedString(
                                                                   en: "Mirror",
                                                                   ko: "거울",
                                                                   ru: "Зерцало",
                                                                   fr: "Miroir",
                                                                   de: "Mirror",
                                                                   es: "Mirror",
                                                                   zh: "镜报",
                                                                   jp: "ミラー",
                                                                   tr: "Ayna"
                                                                   ));
            // F&F-forte in every slot except ru.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveSpeedShort, new LocalizedString(
                                                                   en: "F&F-forte",
                                                                   ko: "F&F-forte",
                                                                   ru: "Форсаж-форте",
                                                                   fr: "F&F-forte",
                                                                   de: "F&F-forte",
                                                                   es: "F&F-forte",
                                                                   zh: "F&F-forte",
                                                                   jp: "F&F-forte",
                                                                   tr: "F&F-forte"
                                                                   ));
            // Last Short key; ko, ru, zh and jp transliterate or translate the nickname, the rest
            // keep Kraken.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveLockShort, new LocalizedString(
                                                                  en: "Kraken",
                                                                  ko: "크라켄",
                                                                  ru: "Кракен",
                                                                  fr: "Kraken",
                                                                  de: "Kraken",
                                                                  es: "Kraken",
                                                                  zh: "海妖",
                                                                  jp: "クラーケン",
                                                                  tr: "Kraken"
                                                                  ));
            #endregion

            #region ItemDescriptions

            // Descriptions begin. Some contain composite format items: {0} and {1} are replaced by
            // the first and second argument when the text goes through string.Format. Entries
            // without braces, like this one, come out unchanged whatever arguments are given.
            Dictionary.Add(LocalizationKey.ArmoryItemGunDefaultDescription, new LocalizedString(
                                                                            en: "An ordinary gun ammo",
                                                                            ko: "일반 기관총 탄약",
                                                                            ru: "Обычные патроны для пулемета",
                                                                            fr: "Un munitions de mitrailleuse ordinaire",
                                                                            de: "Ein gewöhnlicher Maschinengewehr Munition",
                                                                            es: "Una munición de ametralladora ordinaria",
                                                                            zh: "一个普通的机枪弹药",
                                                                            jp: "通常の機関銃の弾薬",
                                                                            tr: "Sıradan makineli cephane"
                                                                            ));

            // {0} is followed by a percent sign outside the braces, so an argument of 15 shows as
            // "15%". A percent format inside the braces, such as {0:P0}, would instead multiply
            // the value by 100. The tr slot places the sign before the number, as "% 15".
            Dictionary.Add(LocalizationKey.ArmoryItemGunTracerDescription, new LocalizedString(
                                                                       en: "High quality cartridges improved ballistics, reduce scatter when shooting at {0}%",
                                                                       ko: "{0} %에서 촬영할 때 높은 품질의 카트리지는 산란을 줄이고 탄도를 개선",
                                                                       ru: "Высококачественные патроны улучшенной баллистики, снижают разброс при стрельбе на {0}%",
                                                                       fr: "Cartouches de haute qualité avec une balistique améliorée. Elles réduisent la dispersion des tirs de {0}%",
                                                                       de: "Hochwertige Patronen mit verbesserter Ballistik, reduzieren Streuung beim feuern um {0}%",
                                                                       es: "Cartuchos de alta calidad y balística mejorada reducen la dispersión cuando se dispara a {0}%",
                                                                       zh: "高品质的子弹，改进的弹道，提高了{0}%的命中率。",
                                                                       jp: "{0}％の撮影時に高品質のカートリッジは、散乱を低減し、弾道を改善し",
                                                                       tr: "% {0} çekerken kaliteli kartuşları saçılım azaltmak, balistik geliştirilmiş"
                                                                       ));
            // One value, {0}, in every slot; with argument 25 the en text ends "increase the
            // damage by 25%". The tr slot writes "% {0}", so the sign comes first there.
            Dictionary.Add(LocalizationKey.ArmoryItemGunPiercingDescription, new LocalizedString(
                                                                         en: "Reinforced cartridges with tungsten cores high penetration capabilities, increase the damage by {0}%",
                                                                         ko: "텅스텐 코어 높은 침투 강화 카트리지는, {0} %만큼의 손상을 증대",
                                                                         ru: "Усиленные патроны с вольфрамовыми сердечниками повышенной пробиваемости, увеличивают урон на {0}%",
                                                                         fr: "Cartouches renforcées un noyau de tungstène de haute pénétration. Elles augmentent les dégâts de {0}%.",
                                                                         de: "Verbesserte Geschosse mit Wolframkern - hohe Durchschlagskraft. Schaden um {0} % erhöht.",
                                                                         es: "Cartuchos reforzados con núcleo de tungsteno de alta penetración aumentan el daño en un {0}%",
                                                                         zh: "超强的子弹穿透力，增加了{0}%的伤害。",
                                                                         jp: "タングステンコアを高浸透で補強カートリッジは、{0}％のダメージを増加させる",
                                                                         tr: "Tungsten çekirdek yüksek penetrasyon ile takviye kartuşları,% {0} hasar artacak"
                                                                         ));
            // The en text reads "{0} units", so the argument is expected to be a count of damage
            // points. The ko slot has no placeholder; string.Format ignores arguments whose index
            // does not appear, so that text formats without error and shows no number.
            Dictionary.Add(LocalizationKey.ArmoryItemGunFireDescription, new LocalizedString(
                                                                         en: "Cartridges with a core of depleted uranium increase the damage of any gun by {0} units.",
                                                                         ko: "열화 우라늄의 코어 카트리지는이 단위에 상관없이 총의 손상을 증가",
                                                                         ru: "Патрон с сердечником из обедненного урана, повышает урон из пулемета на {0} единиц",
                                                                         fr: "Cartouches avec un noyau d'uranium appauvri. Elles augmentent les dégâts de toute arme de {0} unités.",
                                                                         de: "Geschosse mit einem Kern aus abgereichertem Uran erhöhen den Schaden jeder Waffe um {0} Einheiten",
                                                                         es: "Cartuchos con núcleo de uranio empobrecido aumentan el daño de cualquier arma por {0} unidades",
                                                                         zh: "墨盒贫铀的核心由{0}个单位增加任何枪的伤害",
                                                                         jp: "劣化ウランの核を持つカートリッジは{0}単位だけあらゆる銃のダメージを増加させる",
                                                                         tr: "Tüketilmiş uranyum çekirdeği ile kartuşları {0} birimleri tarafından herhangi bir silahın hasarı artırır"
                                                                         ));

            // No format items; plain description of the default rocket.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketDefaultDescription, new LocalizedString(
                                                                         en: "An ordinary rocket",
                                                                         ko: "보통 로켓",
                                                                         ru: "Обычные НУР",
                                                                         fr: "Une fusée ordinaire",
                                                                         de: "Ein gewöhnlicher Raketen",
                                                                         es: "Un cohete ordinario",
                                                                         zh: "一个普通的火箭",
                                                                         jp: "普通のロケット",
                                                                         tr: "Sıradan roket"
                                                                         ));
            // In this text {1} (seconds) appears before {0} (damage per second). Placeholder
            // indices refer to argument positions, not to order in the sentence, so each
            // translation may place them anywhere. For example, with arguments 20 and 5 the en
            // text reads "burns 5 seconds ... deal 20 damage per second". The ko slot contains no
            // {1}, and string.Format then simply leaves that value out.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketFireDescription, new LocalizedString(
                                               en: "High-temperature mixture burns {1} seconds after the explosion, burning through any armor and deal {0} damage per second.",
                                               ko: "고온 혼합물 초당 어떤 갑옷과 거래 {0} 손상을 굽기, 폭발 후 오초 화상",
                                               ru: "Высокотемпературная смесь горит {1} секунд после подрыва, прожигая любую броню и наносит {0} урона в секунду",
                                               fr: "Mélange à haute température qui brûle {1} secondes après l'explosion. Elle pénètre toute armure et inflige {0} dégâts par seconde.",
                                               de: "Brandmunition brennt {1} Sekunden nach dem Aufschlag, brennt sich durch jede Panzerung und verursacht {0} Schaden pro Sekunde.",
                                               es: "Mezcla de alta temperatura se quema {1} segundos después de la explosión quemando cualquier armadura con {0} puntos de daño por segundo.",
                                               zh: "高温混合气燃烧{1}分钟后爆炸，燃烧目标物每秒{0}点伤害。",
                                               jp: "高温の混合物は、毎秒どんな鎧と{0}ダメージを燃やし、爆発の後に{1}秒を燃やす",
                                               tr: "Yüksek sıcaklık karışımı saniyede hiçbir zırh ve anlaşma {0} hasar yanma, patlamadan sonra {1} saniye yakar"
                                               ));
            // {0} units per warhead in every slot; an argument of 40 gives "by 40 units with each
            // warhead" in en.
            Dictionary.Add(LocalizationKey.ArmoryItemRocketExplosiveDescription, new LocalizedString(
                                                   en: "Block rockets with increased power, increases the damage done to the enemy by {0} units with each warhead.",
                                                   ko: "블록 로켓 전원이 각각의 탄두 {0} 유닛이 적에게 공격력이 증가 증가",
                                                   ru: "Блок неуправляемых ракет повышенной мощности увеличивающий урон по противнику на {0} единиц с каждой боеголовки",
                                                   fr: "Bloc de fusées non guidées avec une puissance accrue. Elles augmentent les dégâts infligés à l'ennemi de {0} unités par ogive.",
                                                   de: "Blockraketen mit erhöhtem Schaden - der Gegner nimmt {0} Schaden mehr pro Sprengkopf.",
                                                   es: "Cohetes bloqueadores de alta potencia aumentan el daño hecho al enemigo por {0} unidades con cada ojiva.",
                                                   zh: "火箭上升动力增加，每个火箭{0}个伤害。",
                                                   jp: "ブロックのロケットは、電源が各弾頭に{0}単位だけ敵にダメージを増加させる増加",
                                                   tr: "Blok roketler güç her savaş başlığı ile {0} birimleri tarafından düşmana yapılan hasarı arttırır arttı"
                                                   ));
            // Only {1} appears, in all nine slots. string.Format throws FormatException when a
            // format item's index is not below the number of arguments, so the caller must pass
            // two values even though the first is not shown; with (0, 3) the en text ends
            // "blinding the victim for 3 seconds".
            Dictionary.Add(LocalizationKey.ArmoryItemRocketBlindDescription, new LocalizedString(
                                                 en: "Magnesium-aluminum dust is scattered on detonation and ignited by a secondary charge, blinding the victim for {1} seconds.",
                                                 ko: "마그네슘 - 알루미늄 먼지를 {1} 초 동안 피해자를 멀게 보조 충전 폭발에 흩어져 점화",
                                                 ru: "Магний-алюминиевая пыль рассеивается при подрыве и поджигается вторичным зарядом, ослепляя жертву на {1} секунд",
                                                 fr: "Poussière de magnésium-aluminium est dispersée lors de la détonation et enflammée par une charge secondaire, aveuglant la victime pendant {1} secondes.",
                                                 de: "Magnesium-Aluminium-Staub wird bei der Detonation verstreut und gezündet - der Gegner ist für {1} Sekunden blind.",
                                                 es: "Polvo de magnesio-aluminio se dispersa al detonar cohete y se enciende una carga secundaria deslumbrando a la víctima durante {1} segundos.",
                                                 zh: "镁 - 铝粉尘散落在空气中二次点燃爆炸，致盲受害者，持续{1}秒。",
                                                 jp: "マグネシウム - アルミニウム粉が{1}秒間の犠牲者を盲目、二次電荷を爆発で散乱して点火される",
                                                 tr: "Magnezyum-alüminyum tozu {1} saniye boyunca kurbanını kör, ikincil bir ücret patlamada dağınık ve ateşlenir"
                                                 ));

            // No format items; plain description of the default missile.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileDefaultDescription, new LocalizedString(
                                                                           en: "Default Guided Missiles",
                                                                           ko: "기본 유도 미사일",
                                                                           ru: "Обычные Управляемые Ракеты",
                                                                           fr: "Missiles Guidés par défaut",
                                                                           de: "Standardlenkflugkörper",
                                                                           es: "Defecto Misiles guiados",
                                                                           zh: "默认制导导弹",
                                                                           jp: "デフォルト誘導ミサイル",
                                                                           tr: "Standart Güdümlü Füzeler"
                                                                           ));
            // en, ko, ru, fr, es, jp and tr use {0} as the speed-up factor; the de and zh slots
            // have no placeholder and state the factor in words, so in those two languages the
            // passed value never appears. With argument 2 the en text reads "2x time faster".
            Dictionary.Add(LocalizationKey.ArmoryItemMissileFastDescription, new LocalizedString(
                                                                       en: "Upgraded Go-Onto-Target guidance system missile can target either a moving or fixed target {0}x time faster then a ordinary one.",
                                                                       ko: "업그레이드 된 컴퓨터 인식 부 목적 {0} 배의 목적을 위해 필요한 시간을 단축",
                                                                       ru: "Модернизированный компьютерный блок распознавания целей в {0} раза сокращает время наведения на цель",
                                                                       fr: "Système numérique de détection des cibles. Il réduit le temps de pointage sur la cible de {0} fois.",
                                                                       de: "Verbesserte Zielaufschaltung - Ziele werden doppelt so schnell aufgeschaltet.",
                                                                       es: "Sistema de orientación actualizada reduce {0} veces el tiempo de orientación.",
                                                                       zh: "升级后的目标制导系统可以瞄准任何一个移动或静止的目标，减少两倍的时间。",
                                                                       jp: "アップグレードされたコンピュータ認識ユニットの目標を{0}回にする目的のために必要な時間を短縮",
                                                                       tr: "Yükseltilmiş bilgisayar tanıma birimi Hedeflerin {0} kere amacı için gerekli olan zamanı azaltır"
                                                                       ));
            // No format items; the electromagnetic effect is described in words only.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileEMDescription, new LocalizedString(
                                                       en: "Extremely powerful electromagnetic pulse destroys the enemy force shield and resets its missile guidance",
                                                       ko: "매우 강력한 전자기 펄스가 적군 실드를 파괴하고 미사일 지침을 재설정",
                                                       ru: "Сверхмощный электромагнитный импульс уничтожает силовой щит противника и выводит из строя все управляющие модули",
                                                       fr: "Une impulsion électromagnétique très puissante détruit le bouclier ennemi et perturbe tous les systèmes de guidage.",
                                                       de: "Extrem starker elektromagnetischer Impuls zerstört die feindlichen Schilde und setzt das feindlichen Raketenlenksystem zurück",
                                                       es: "Súper potente pulso electromagnético destruye el escudo de fuerza enemigo y restablece su guía de misiles.",
                                                       zh: "极其强大的电磁脉冲破坏敌军盾和重置其导弹制导系统。",
                                                       jp: "非常に強力な電磁パルスは、敵の力シールドを破壊し、そのミサイル誘導をリセット",
                                                       tr: "Son derece güçlü elektromanyetik darbe düşman kuvvet kalkanı yok ve füze rehberlik sıfırlar"
                                                       ));
            // The 1000 figure is literal and not a format item; the ru and ko slots mention the
            // area without any number.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileNuclearDescription, new LocalizedString(
                                                                             en: "Guided missile 'air-air' with a nuclear warhead. Destroys all targets within 1000 sq m and suppresses all the radars on the map.",
                                                                             ko: "핵 탄두 미사일 '공기 공기를'가이드. 내 모든 대상을 파기 해, 맵에있는 모든 레이더를 표시하지 않습니다.",
                                                                             ru: "Управляемая ракета класса 'воздух-воздух' с ядерной боеголовкой. Уничтожает все цели в радиусе и подавляет все радары на карте.",
                                                                             fr: "Missile guidé 'air-air' avec une ogive nucléaire. Détruit toutes les cibles dans un rayon de 1000 mètres et bloque tous les radars sur la carte.",
                                                                             de: "Luft-Luft Rakete mit einem Atomsprengkopf. Zerstört alle Ziele innerhalb vom 1000 m² und unterdrückt alle Radaranlagen auf der Karte.",
                                                                             es: "Misil guiado 'aire-aire' con una ojiva nuclear. Destruye todos los objetivos dentro de 1000 metros cuadrados y suprime todos los radares en el mapa.",
                                                                             zh: "空空导弹与核弹头。摧毁目标所在的1000平方米区域，抑制了该区域上所有的雷达工作。",
                                                                             jp: "核弾頭とミサイル「空気空気」をガイド付き。内のすべてのターゲットを破棄し、マップ上のすべてのレーダーを抑制します。",
                                                                             tr: "Bir nükleer savaş başlığı ile füze 'hava-hava' Güdümlü. Içindeki tüm hedefleri yok eder ve harita üzerinde tüm radarları bastırır."
                                                                             ));
            // Two values: {0} is the percentage and {1} the duration in seconds. ko, de, jp and tr
            // put {1} before {0}, which works because format items refer to argument positions,
            // not order in the sentence. With (30, 4) the en text reads "by 30% for 4 seconds".
            Dictionary.Add(LocalizationKey.ArmoryItemMissileSlowDescription, new LocalizedString(
                                                                        en: "Effectively paralyzes the maneuvering system, reducing the current and maximum speed of the victim by {0}% for {1} seconds",
                                                                        ko: "효율적으로 {1} 초 동안 {0} %의 환자는 현재 최대 속도를 줄여 기동 시스템을 마비",
                                                                        ru: "Эффективно парализует системы маневрирования, снижая текущую и максимальную скорость жертвы на {0}% на {1} секунд",
                                                                        fr: "Paralyse efficacement les systèmes de manœuvre, ce qui réduit la vitesse de la victime de {0}% pendant {1} secondes.",
                                                                        de: "Lähmt die aktuelle und maximale Geschwindigkeit des Zieles für {1} Sekunden um {0}%.",
                                                                        es: "Efectivamente paraliza el sistema de maniobra reduciendo la velocidad actual y máxima de la víctima en un {0}% durante {1} segundos.",
                                                                        zh: "有效地瘫痪了操纵系统，降低了受害者的电流和最大速度{0}％，持续{1}秒。",
                                                                        jp: "効果的に{1}秒間、{0}％被害者の現在の最高速度を低減し、操縦システムを麻痺させる",
                                                                        tr: "Etkili {1} saniye boyunca% {0} mağdurun mevcut ve maksimum hızını azaltarak, manevra sistemini felç"
                                                                        ));
            // Only {1} is used, so at least two arguments must be passed. The ko slot has no
            // placeholder at all, and formatting still succeeds on it.
            Dictionary.Add(LocalizationKey.ArmoryItemMissileStunDescription, new LocalizedString(
                                                                        en: "The explosion creates a shock wave with the ongoing wave of thin air, leading to silencing turbines for {1} seconds.",
                                                                        ko: "폭발 사초에 대한 터빈 dvinateley을 침묵으로 이어지는 그녀의 얇은 공기의 지속적인 파도와 충격파를 만듭니다.",
                                                                        ru: "Взрыв создает ударную волну с идущей за ней волной разреженного воздуха, приводя к заглушению турбин двигателей на {1} секунды.",
                                                                        fr: "L'explosion crée une onde de choc suivie d'une dépression ce qui arrête les turbines des moteurs pendant {1} secondes.",
                                                                        de: "Die Explosion erzeugt eine Druckwelle, gefolgt von einem Vakuum wodurch die feindlichen Triebwerke für {1} Sekunde aussetzen.",
                                                                        es: "La explosión crea una onda de choque con la onda de aire enrarecido, lo que silencia las turbinas del motor durante {1} segundos.",
                                                                        zh: "爆炸产生的持续波动使空气稀薄，导致涡轮机产生{1}秒的冲击波。",
                                                                        jp: "爆発は{1}秒間タービンをサイレンシングにつながる、薄い空気の継続的な波と衝撃波を作成します。",
                                                                        tr: "Patlama {1} saniye boyunca türbinleri susturmak için önde gelen, havadan devam eden dalga ile bir şok dalgası oluşturur."
                                                                        ));


            // Shown for an empty active slot; no format items.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveNoneDescription, new LocalizedString(
                                                                      en: "No Active item installed",
                                                                      ko: "비 활동 항목이 설치되지",
                                                                      ru: "Не установлено активное оборудование",
                                                                      fr: "Aucun actif installé",
                                                                      de: "Keine aktive Element installiert",
                                                                      es: "Ningún elemento activo instalado",
                                                                      zh: "未安装活动项目",
                                                                      jp: "いいえアクティブアイテムがインストールされていません",
                                                                      tr: "Hayır Aktif madde yüklü"
                                                                      ));
            // Only {1} is used, in all slots, so two arguments are needed as with the blinding
            // rocket; (0, 8) gives "for 8 seconds" in en.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveStealthDescription, new LocalizedString(
                                                         en: "Generates a stable disturbance over a wide field of radio frequency hiding helicopter for {1} seconds on all modern radars.",
                                                         ko: "모든 현대적인 레이더에서 {1} 초 동안 헬기를 숨기고 무선 주파수의 넓은 필드 위에 안정적으로 생성합니다.",
                                                         ru: "Генерирует устойчивое поле в широком радиодиапазоне, скрывая вертолет в течении {1} секунд на всех современных радарах.",
                                                         fr: "Génère une perturbation stable à large bande de fréquences qui cache l'hélicoptère pendant {1} secondes sur tous les radars.",
                                                         de: "Erzeugt eine elektronische Tarnkappe, wodurch der Hubschrauber  für {1} Sekunden von den Radarsystemen verschwindet.",
                                                         es: "Genera una perturbación estable en un amplio campo de radiofrecuencia ocultando el helicóptero durante {1} segundos en todos los radares modernos.",
                                                         zh: "在所有现代雷达广泛的领域，产生稳定的射频隐藏直升机{1}秒。",
                                                         jp: "すべての近代的なレーダー上で{1}秒間、ヘリコプターを隠して、高周波の広い分野にわたって安定した生成します。",
                                                         tr: "Tüm modern radarların üzerinde {1} saniye boyunca helikopter gizleme radyo frekansı geniş bir alan üzerinde kararlı üretir."
                                                         ));
            // {0} is the added strength, in every slot; with 200 the en text ends "adds 200
            // strength."
            Dictionary.Add(LocalizationKey.ArmoryItemActiveShieldDescription, new LocalizedString(
                                                       en: "Additional reinforcement of the outer skin of the helicopter made out of nanomaterials plates - adds {0} strength.",
                                                       ko: "나노 플레이트에서 만든 헬기의 외피를 추가 보강 - {0} 강도를 추가합니다.",
                                                       ru: "Дополнительное укрепление внешнего корпуса вертолета плитами композитных наноматериалов добавляет {0} прочности.",
                                                       fr: "Renforcement supplémentaire de la peau extérieure de l'hélicoptère fait de plaques composites en nanomatériaux - ajoute {0} points de force.",
                                                       de: "Die Außenhaut des Hubschraubers wird durch eine komplexe Nanohaut um {0} Einheiten Stärke verbessert.",
                                                       es: "Refuerzo adicional de la cáscara exterior del helicóptero con placas de nanomateriales añade {0} unidades de resistencia.",
                                                       zh: "纳米材料板的直升机外皮附加加固 - 增加{0}的强度。",
                                                       jp: "ナノ材料の板で作られたヘリコプターの外皮のさらなる強化が - {0}強度が追加されます。",
                                                       tr: "Nanomaddeler plakalar yapılmış helikopterin dış derinin ek takviye - {0} gücü ekler."
                                                       ));
            // {0} is units restored and {1} the duration; ru and de mention {1} first. With (50,
            // 10) the en text reads "regain of 50 units of strength for 10 seconds".
            Dictionary.Add(LocalizationKey.ArmoryItemActiveRepairDescription, new LocalizedString(
                                                     en: "Block backup equipment allows the regain of {0} units of strength for {1} seconds.",
                                                     ko: "블록 백업 장비는 강도의 {0} 단위로 {1} 초 동안 회복 할 수 있습니다.",
                                                     ru: "Блок дублирующего оборудования позволяет восстановливать в течении {1} секунд по {0} единиц прочности.",
                                                     fr: "Bloc d'équipements de secours qui permet un regain de {0} unités de force en {1} secondes.",
                                                     de: "Der Rüstsatz erzeugt für {1} Sekunden {0} zustätzliche Einheiten Stärke.",
                                                     es: "Equipo de respaldo restablece {0} unidades de resistencia durante {1} segundos.",
                                                     zh: "备份设备允许恢复{0}个单位的力量，持续{1}秒",
                                                     jp: "ブロックのバックアップ機器は、強さの{0}単位〜{1}秒取り戻すことができます。",
                                                     tr: "Blok yedek ekipman gücü {0} adet {1} saniye boyunca kavuşur sağlar."
                                                     ));
            // No format items; the resupply it describes is only words here.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveAmmoDescription, new LocalizedString(
                                                         en: "Universal hinged container contains a full set of ammunition for machine guns and rockets.",
                                                         ko: "유니버설 컨테이너가 기관총과 로켓 탄약의 전체 집합을 포함 힌지.",
                                                         ru: "Универсальный навесной контейнер содержит полный боекомплект для бортового вооружения пулеметов и ракет.",
                                                         fr: "Un conteneur universel articulé qui contient un ensemble complet de munitions pour mitrailleuses et roquettes.",
                                                         de: "Universal Munitionsbehälter mit einer vollen Ladung MG-Munition und Raketen.",
                                                         es: "Contenedor colgante universal contiene una munición para ametralladoras y cohetes.",
                                                         zh: "万向铰链容器包含一套完整的弹药的机枪和火箭弹。",
                                                         jp: "ユニバーサルは、コンテナが機関銃やロケット用弾薬のフルセットが含まれていますヒンジ付き。",
                                                         tr: "Evrensel konteyner makineli tüfek ve roketler için mühimmat tam bir set içerir menteşeli."
                                                         ));
            // No format items; the slash-separated list of materials is plain text, with its
            // spacing around the slashes kept as typed.
            Dictionary.Add(LocalizationKey.ArmoryItemActiveIRCMDescription, new LocalizedString(
                                     en: "Shoot packs (Magnesium / Teflon/ Viton) of infrared flares that effectively make the infrared-guided missile seek out the heat signature from the flare rather than the helicopter.",
                                     ko: "팩을 다시 촬영 (마그네슘 / 테프론 / 바이 톤)을 효과적으로 플레어 적외선 유도 미사일을 스펙트럼은 플레어보다는 헬리콥터에서 열 서명을 추구합니다.",
                                     ru: "Отстреливаемые пакеты (Магнезий/ Тефлон/ Витон) тепловых ловушек эффективно сбивают наведение запущенных управляемых ракет.",
                                     fr: "Les paquets de fusées (magnésium / Teflon / Viton) qui perturbent complètement le le guidage infrarouge des missiles qui suivent la signature thermique des leurres qu lieu de celle de l'hélicoptère.",
                                     de: "Infrarot-Fakeln die beim ausstoßen gegnerische Luft-Luft Raketen vom Ziel abbringen.",
                                     es: "Paquetes de disparo (Magnesio / Teflon / Viton) de bengalas efectivamente hacen que misiles guiados busquen una firma de calor de la bengala en vez de la del helicóptero.", 
                                     zh: "拍摄组红外照明弹，有效地使红外制导导弹（镁/聚四氟乙烯/氟橡胶）从火炬寻求热信号，而不是直升机。",
                                     jp: "パックをバックシュート（マグネシウムは、/テフロン/バイトン）を効果的にフレア赤外線誘導ミサイルを作るスペクトルは、フレアのではなく、ヘリコプターからの熱シグネチャを探し出す。",
                                     tr: "Paketlerini geri çekmek (Magnezyum / Teflon / Viton) etkin flare kızılötesi güdümlü füze yapmak spektral parlama yerine helikopterden ısı imza ararlar."
                                     ));


            // Counterpart of ArmoryItemActiveNoneDescription for the passive slot; no format
            // items.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveNoneDescription, new LocalizedString(
                                                                        en: "No Passive item installed",
                                                                        ko: "아니 수동 항목이 설치되지",
                                                                        ru: "Не установлено Пассивное оборудование",
                                                                        fr: "Aucun passif installé",
                                                                        de: "Kein Passive Artikel installiert",
                                                                        es: "Ningún elemento pasivo instalado",
                                                                        zh: "未安装无源项目",
                                                                        jp: "いいえパッシブ項目がインストールされていません",
                                                                        tr: "Hiçbir Pasif madde yüklü"
                                                                        ));
            // {0} is the share of damage blocked; with 20 the en text reads "blocks 20% of the
            // damage". tr writes "{0}%" here but "% {0}" in several other entries, so the sign's
            // position in tr varies by key.
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveArmorDescription, new LocalizedString(
                                                      en: "Unique nanomaterial volatile molecular layers upon detonation, blocks {0}% of the damage.",
                                                      ko: "폭발시 고유 나노 물질의 층 휘발성 분자 층, 블록 손상의 {0} %.",
                                                      ru: "Уникальный наноматериал испаряющихся молекулярых слоев, при детонации блокирует {0}% урона.",
                                                      fr: "C'est un nanomatériau unique composé de couches moléculaires qui se volatilisent lors de la détonation et bloquent {0}% des dommages.",
                                                      de: "Eine einzigartige Keramikpanzerung aus Nanotechnologie die {0}% Schaden beim Aufschlag blockt.",
                                                      es: "Nanomaterial único que bloquea un {0}% de daño.",
                                                      zh: "引爆独特的纳米材料的挥发性分子层，损伤{0}％。",
                                                      jp: "爆発時のユニークなナノ材料層の揮発性分子層、ブロックダメージの{0}％。",
                                                      tr: "Patlama üzerine benzersiz nano malzeme tabakaları uçucu moleküler tabakalar, bloklar hasar {0}%."
                                                      ));
            // {0} followed by " %" with a space in en; argument 10 gives "additional 10 % of
            // power".
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveSpeedDescription, new LocalizedString(
                                        en: "A set of technical features allows the engine to generate additional {0} % of power.",
                                        ko: "기술적 특징들의 세트는 엔진 파워의 추가 {0} %를 생성 할 수있다.",
                                        ru: "Комплекс действий на создание внештатного режима работы двигателей, увеличивающий на время боя скорость вертолета на {0}%.",
                                        fr: "Un ensemble de caractéristiques techniques permet au moteur de produire {0}% de puissance en plus.",
                                        de: "Eine Leistungssteigerung Ihrer Triebwerke die {0}% Geschwindigkeitszuwachs bietet.",
                                        es: "Un conjunto de características técnicas para que el motor genere un {0}% más de energía.",
                                        zh: "使发动机产生的功率增加{0}％。",
                                        jp: "技術的特徴の集合は、エンジン動力の追加の{0}％を生成することを可能にする。",
                                        tr: "Teknik özellikleri bir dizi motor gücüne {0}% oluşturmasına olanak sağlar."
                                        ));
            // {0} is the extra pick-up distance in percent; tr puts the sign first as "% {0}".
            // With 50 the en text reads "with 50% greater distance".
            Dictionary.Add(LocalizationKey.ArmoryItemPassiveLockDescription, new LocalizedString(
                                        en: "Innovative solenoid cybernetic arm 'Kraken' captures bonus ammo on the map with {0}% greater distance.",
                                        ko: "혁신적인 솔레노이드 진화 된 인공 두뇌 팔 '크라켄은'{0} % 더 먼 거리와지도를 보너스 탄약을 캡처합니다.",
                                        ru: "Новейший электромагнитный кибернетический манипулятор 'Кракен' подхватыват боеприпасы с расстояния увеличенного на {0}%.",
                                        fr: "Bras cybernétique solénoïde 'Kraken' qui capture les munitions se trouvant sur la carte à une distance {0}% plus grande.",
                                        de: "Eine cybernetischer Arm 'Kraken' hebt Munitionkisten aus einer {0}% größeren Entfernung auf.",
                                        es: "Innovador brazo cibernético electromagnético 'Kraken' captura munición de bono en el mapa con un {0}% más de distancia.",
                                        zh: "以超过{0}％的距离在地图上以创新的电磁控制论的挂钩“海妖”捕获奖金弹药。",
                                        jp: "革新的なソレノイドサイバネティックアームは「クラーケン」とは、{0}％より長い距離と地図上のボーナス弾薬をキャプチャします。",
                                        tr: "Yenilikçi selenoid sibernetik kol 'Kraken'% {0} daha fazla mesafe ile harita üzerinde Bonus cephane yakalar."
                                        ));
            #endregion

            #region buttons

            // Label for the install button; the zh slot includes a full stop inside its literal.
            Dictionary.Add(LocalizationKey.ArmoryItemInstall, new LocalizedString(
                                                              en: "Install",
                                                              ko: "설치",
                                                              ru: "Установить",
                                                              fr: "Installer",
                                                              de: "Installieren",
                                                              es: "Instalar",
                                                              zh: "安装.",
                                                              jp: "装着する",
                                                              tr: "Kur"
                                                              ));
            // Label for the resupply button; the fr slot keeps the English word.
            Dictionary.Add(LocalizationKey.ArmoryItemResupply, new LocalizedString(
                                                              en: "Resupply",
                                                              ko: "재 보급",
                                                              ru: "Перезарядить",
                                                              fr: "Resupply",
                                                              de: "Nachschub",
                                                              es: "Actualizar",
                                                              zh: "补给",
                                                              jp: "補給",
                                                              tr: "İkmâl"
                                                              ));
            #endregion

            #region upgrades
            // Upgrade labels come in five groups of three keys (Gun, Rocket, Missile, Active,
            // Passive, numbered 1 to 3). Each label is fixed text, and percentages such as the 5%
            // figures are typed, not computed.
            Dictionary.Add(LocalizationKey.HangarUpgradeGun1, new LocalizedString(
                                                              en: "Enhance rate of fire",
                                                              ko: "발사 속도 향상",
                                                              ru: "Увеличение выст/мин темпа стрельбы и повышение живучести пулемета",
                                                              fr: "Augmenter la cadence des tirs",
                                                              de: "Verbesserte Feuergeschwindighkeit",
                                                              es: "Aumento de la velocidad de disparo",
                                                              zh: "提高射速",
                                                              jp: "連射速度が強化",
                                                              tr: "Ateş oranını arttırmak"
                                                              ));
            // A literal 5% spread reduction in every slot; tr writes it as "% 5".
            Dictionary.Add(LocalizationKey.HangarUpgradeGun2, new LocalizedString(
                                                              en: "Decrease of the spread of bullets by 5%",
                                                              ko: "5 %만큼 총알의 확산의 감소",
                                                              ru: "Уменьшение разброса пуль на 5%",
                                                              fr: "Réduire la dispersion des balles de 5%",
                                                              de: "Geschossstreuung um 5% verringert",
                                                              es: "Disminución de la dispersión de balas en un 5%",
                                                              zh: "减少5％的子弹扩散",
                                                              jp: "5％の弾丸の広がりの減少",
                                                              tr: "% 5 mermi yayılması azalma"
                                                              ));
            // Again a literal 5%, typed separately in each slot.
            Dictionary.Add(LocalizationKey.HangarUpgradeGun3, new LocalizedString(
                                                              en: "Increase the Accurate firing range of 5%",
                                                              ko: "5 %의 정확도 소성 범위를 증가",
                                                              ru: "Увеличение прицельной дальности стрельбы на 5%",
                                                              fr: "Augmenter la portée des tirs de 5%",
                                                              de: "Zielgenauigkeit auf Entfernung um 5% erhöht",
                                                              es: "Aumento de la precisión de puntería en un 5%",
                                                              zh: "增加5％的子弹射击精度",
                                                              jp: "5％の正確な射撃を増やす",
                                                              tr: "% 5 Doğru atış aralığını artırmak"
                                                              ));

            // Rocket upgrades step through 3%, 4% and 5% across keys 1 to 3; each figure lives
            // only in its own nine literals.
            Dictionary.Add(LocalizationKey.HangarUpgradeRocket1, new LocalizedString(
                                                              en: "Increase warhead charge by 3%",
                                                              ko: "3 % 탄두 비용을 증가",
                                                              ru: "Увеличение боевой части заряда (БЧ) на 3%",
                                                              fr: "Augmenter la puissance de la charge de 3%",
                                                              de: "Sprengkopfstärke um 3% erhöht",
                                                              es: "Aumento de la carga de la ojiva en un 3%",
                                                              zh: "增加3%的弹药储备",
                                                              jp: "3％弾頭チャージを増やす",
                                                              tr: "% 3 savaş başlığı ücret artırın"
                                                              ));
            // The 4% step of the rocket sequence.
            Dictionary.Add(LocalizationKey.HangarUpgradeRocket2, new LocalizedString(
                                                              en: "Increase warhead charge by 4%",
                                                              ko: "4 % 탄두 비용을 증가",
                                                              ru: "Увеличение боевой части заряда (БЧ) на 4%",
                                                              fr: "Augmenter la puissance de la charge de 4%",
                                                              de: "Sprengkopfstärke um 4% erhöht",
                                                              es: "Aumento de la carga de la ojiva en un 4%",
                                                              zh: "增加4%的弹药储备",
                                                              jp: "4％弾頭チャージを増やす",
                                                              tr: "% 4 savaş başlığı ücret artırın"
                                                              ));
            // The 5% step; the same nine texts are stored again under HangarUpgradeMissile1.
            Dictionary.Add(LocalizationKey.HangarUpgradeRocket3, new LocalizedString(
                                                              en: "Increase warhead charge by 5%",
                                                              ko: "5 % 탄두 비용을 증가",
                                                              ru: "Увеличение боевой части заряда (БЧ) на 5%",
                                                              fr: "Augmenter la puissance de la charge de 5%",
                                                              de: "Sprengkopfstärke um 5% erhöht",
                                                              es: "Aumento de la carga de la ojiva en un 5%",
                                                              zh: "增加5%的弹药储备",
                                                              jp: "5％弾頭チャージを増やす",
                                                              tr: "% 5 savaş başlığı ücret artırın"
                                                              ));

            // Identical texts to HangarUpgradeRocket3 under a separate key, so editing one leaves
            // the other unchanged.
            Dictionary.Add(LocalizationKey.HangarUpgradeMissile1, new LocalizedString(
                                                              en: "Increase warhead charge by 5%",
                                                              ko: "5 % 탄두 비용을 증가",
                                                              ru: "Увеличение боевой части заряда (БЧ) на 5%",
                                                              fr: "Augmenter la puissance de la charge de 5%",
                                                              de: "Sprengkopfstärke um 5% erhöht",
                                                              es: "Aumento de la carga de la ojiva en un 5%",
                                                              zh: "增加5%的弹药储备",
                                                              jp: "5％弾頭チャージを増やす",
                                                              tr: "% 5 savaş başlığı ücret artırın"
                                                              ));
            // The de slot has no percentage and is the same text as the de slot of
            // HangarUpgradeMissile3.
            Dictionary.Add(LocalizationKey.HangarUpgradeMissile2, new LocalizedString(
                                                              en: "Increased range of target lock by 4%",
                                                              ko: "4 %의 로크 대상 범위를 증대",
                                                              ru: "Увеличение дальности захвата цели на 4%",
                                                              fr: "Augmenter la portée du repérage de 4%",
                                                              de: "Verbesserte Zielerfassung",
                                                              es: "Aumento del alcance de la captura del objetivo en un 4%",
                                                              zh: "上升4％的目标锁定范围",
                                                              jp: "4％の目標ロックの範囲を増加",
                                                              tr: "% 4 oranında hedef kilit dizi arttı"
                                                              ));
            // ru and es state 5%, while the other slots carry no figure; each slot's content
            // stands alone.
            Dictionary.Add(LocalizationKey.HangarUpgradeMissile3, new LocalizedString(
                                                              en: "Improved system of Target on the Air (TOA)",
                                                              ko: "공기에 대상의 향상된 시스템",
                                                              ru: "Улучшение блока распознавания целей - помех на 5%",
                                                              fr: "Système amélioré de la Cible sur l' Air (TOA)",
                                                              de: "Verbesserte Zielerfassung",
                                                              es: "Mejora de la unidad del reconocimiento del objetivo en un 5%",
                                                              zh: "提高目标识别",
                                                              jp: "空気上のターゲットの改良されたシステム",
                                                              tr: "Air Hedef geliştirilmiş sistem"
                                                              ));

            // The en, ko, jp and tr slots here are word for word the same as in
            // HangarUpgradeActive2, while ru, fr, de, es and zh differ between the two keys; each
            // key's slots are stored independently.
            Dictionary.Add(LocalizationKey.HangarUpgradeActive1, new LocalizedString(
                                                              en: "New efficient allocation of gas turbine system",
                                                              ko: "가스 터빈 시스템의 새로운 효과적인 할당",
                                                              ru: "Использование композитных материалов несущего винта ",
                                                              fr: "Rotor amélioré - l'utilisation de matériaux composites",
                                                              de: "Verbesserter Rotor - Es werden Verbundwerkstoffe eingesetzt",
                                                              es: "Uso de los materiales compuestos del rotor",
                                                              zh: "使用复合材料的螺旋桨",
                                                              jp: "ガスタービンシステムの新効率的配分",
                                                              tr: "Gaz türbini sisteminin yeni verimli tahsisi"
                                                              ));
            // Second active upgrade; its texts are independent of HangarUpgradeActive1 even where
            // they coincide.
            Dictionary.Add(LocalizationKey.HangarUpgradeActive2, new LocalizedString(
                                                              en: "New efficient allocation of gas turbine system",
                                                              ko: "가스 터빈 시스템의 새로운 효과적인 할당",
                                                              ru: "Cистема эффективного распределения газа из турбины",
                                                              fr: "Nouveau système d' allocation efficace de turbine à gaz",
                                                              de: "Erhöhte Antriebsleistung - verbesserte Gasturbine",
                                                              es: "Sistema de la efectiva distribución de gas de la turbina",
                                                              zh: "燃气涡轮机的有效分配系统",
                                                              jp: "ガスタービンシステムの新効率的配分",
                                                              tr: "Gaz türbini sisteminin yeni verimli tahsisi"
                                                              ));
            // The en value ends with a trailing space inside the quotes; the space after the fr
            // literal's closing quote lies outside the string and is ignored.
            Dictionary.Add(LocalizationKey.HangarUpgradeActive3, new LocalizedString(
                                                              en: "Upgrade of Air stability system ",
                                                              ko: "에어 안정성 시스템의 업그레이드",
                                                              ru: "Cистема стабилизации взлета-посадки",
                                                              fr: "Mise à niveau du système de stabilité de l'air", 
                                                              de: "Verbesserte Steuerungsstabilisierung",
                                                              es: "Sistema de estabilización de despegue y aterrizaje",
                                                              zh: "稳定的起飞和着陆系统",
                                                              jp: "エア安定システムのアップグレード",
                                                              tr: "Hava denge sisteminin yükseltme"
                                                              ));

            // Passive upgrade labels carry no numbers, so nothing in them depends on game values.
            Dictionary.Add(LocalizationKey.HangarUpgradePassive1, new LocalizedString(
                                                              en: "Armoring of the cockpit",
                                                              ko: "조종석의 무장화",
                                                              ru: "Бронирование остекленения кабины пилота",
                                                              fr: "Blindage de l'habitacle",
                                                              de: "Gepanzertes Cockpit",
                                                              es: "Blindaje de cabina",
                                                              zh: "装甲驾驶舱",
                                                              jp: "コックピットの外装",
                                                              tr: "Kokpitin Armoring"
                                                              ));
            // Second passive upgrade label, fixed text in all slots.
            Dictionary.Add(LocalizationKey.HangarUpgradePassive2, new LocalizedString(
                                                              en: "Titanium plates on the vital nodes",
                                                              ko: "중요한 노드에서 티타늄 판",
                                                              ru: "Титановые пластины на жизненноважных узлах",
                                                              fr: "Plaques de titane sur les nœuds vitaux",
                                                              de: "Titanpanzer an kritischen Punkten",
                                                              es: "Placas de titanio en las partes más importantes",
                                                              zh: "钛板上的重要节点",
                                                              jp: "重要なノード上のチタン板",
                                                              tr: "Hayati düğümlerinde Titanyum plakalar"
                                                              ));
            // The en value ends with a trailing space inside the quotes.
            Dictionary.Add(LocalizationKey.HangarUpgradePassive3, new LocalizedString(
                                                              en: "Armored capsule of Pilot's survival ",
                                                              ko: "파일럿 생존의 기갑 캡슐",
                                                              ru: "Капсула выживания пилота",
                                                              fr: "Capsule blindée de la survie de pilote",
                                                              de: "Verstärkte Panzerung um den Piloten",
                                                              es: "Cápsula de supervivencia del piloto",
                                                              zh: "飞行员的生存胶囊",
                                                              jp: "パイロット生存の装甲カプセル",
                                                              tr: "Pilot hayatta kalma Zırhlı kapsül"
                                                              ));

            // Announcement text for an ammo drop, paired by name with ParashuteAquiredMessage. It
            // has no format items, so it cannot name a player or location.
            Dictionary.Add(LocalizationKey.ParashuteSpawnMessage, new LocalizedString(
                                                                  en: "New ammo's dropped on the map. Hurry up to get it first",
                                                                  ko: "새로운 탄약지도에 떨어졌다. 먼저 얻기 위해 서둘러",
                                                                  ru: "На карту сбросили бонус. Поторопитесь собрать его первыми",
                                                                  fr: "Nouvelle récompense, sont devenus les premières personnes qui ont à la fois.",
                                                                  de: "Neue Munition wurde auf der Karte gelöscht. Beeilen Sie sich, es zuerst zu bekommen",
                                                                  es: "Han dejado caer una nueva munición en el mapa. Date prisa para ser el primero en conseguirla.",
                                                                  zh: "最新弹药，成为第一个拥有它的人吧。",
                                                                  jp: "新しい弾薬はマップ上に落とした。最初にそれを取得するために急いで",
                                                                  tr: "Yeni cephane harita üzerinde düştü. Ilk önce almak için acele et"
                                                                  ));
            // Text for collecting the drop; no format items.
            Dictionary.Add(LocalizationKey.ParashuteAquiredMessage, new LocalizedString(
                                                                    en: "Congratulations, you get a package of ammo",
                                                                    ko: "축하합니다, 당신은 탄약의 패키지를 얻을",
                                                                    ru: "Поздравляю, вы получаете пакет боеприпасов",
                                                                    fr: "Félicitations, vous obtenez un paquet de munitions",
                                                                    de: "Herzlichen Glückwunsch, Sie erhalten ein Paket von Munition",
                                                                    es: "¡Felicidades! Vas a recibir un paquete de munición",
                                                                    zh: "恭喜你，你活得一个弹药包",
                                                                    jp: "おめでとう、あなたは弾薬のパッケージを取得",
                                                                    tr: "Tebrikler, cephane paketi almak"
                                                                    ));


            // The text speaks of social networks in general and names no service.
            Dictionary.Add(LocalizationKey.Connect2Google, new LocalizedString(
                                                           en: "Share your achievements with friends on social networks!",
                                                           ko: "소셜 네트워크에 친구들과 성과를 공유!",
                                                           ru: "Делись своими достижения с друзьями в социальных сетях!",
                                                           fr: "Partagez vos réalisations avec vos amis sur les réseaux sociaux!",
                                                           de: "Teile deine Erfolge mit Freunden in sozialen Netzwerken!",
                                                           es: "¡Comparte tus logros con tus amigos en las redes sociales!",
                                                           zh: "将你的成就分享给你的好友吧",
                                                           jp: "ソーシャルネットワーク上の友人とあなたの成果を共有！",
                                                           tr: "Sosyal ağlarda arkadaşlarınızla başarılarınızı paylaşın!"
                                                           ));
            // {0} is the gold amount in every slot; with 500 the en text ends "all bets 500 gold."
            // A number format could be added inside the braces, for example {0:N0}, without
            // changing the arguments callers pass.
            Dictionary.Add(LocalizationKey.YouWinPaidGame, new LocalizedString(
                                                               en: "You are winner， get the all bets {0} gold.",
                                                               ko: "당신은 모든 베팅 {0} 금을 얻을 승자 입니다.",
                                                               ru: "Вы выиграли банк {0} золота.",
                                                               fr: "Us êtes gagnant, obtenir le tous les paris {0} or.",
                                                               de: "Sie sind Gewinner , bekommen die alle Wetten {0} Gold.",
                                                               es: "Has ganado la banca de {0} oro.",
                                                               zh: "该局获胜了，赢得本局所有赌注 {0} 金币。",
                                                               jp: "あなたはすべてのベット{0}金を得る、勝者である。",
                                                               tr: "Senbütün bahisler {0} altın olsun , kazanan vardır ."
                                                               ));

            // One long paragraph per slot, with the named arguments starting at a shallower
            // indent, which has no effect. The ru and zh slots describe a different subject from
            // en; whatever is typed in a slot is what that language shows.
            Dictionary.Add(LocalizationKey.MessagePrePurchaseZ10, new LocalizedString(
                en: "Newest model of Chinese attack helicopter WZ10 Haitun relies on grants and donations from people like you. If everyone reading this donates some money, we can insert this model in one of future updates.In case we'll not collect enough to finish construction, all the participants will get compensation in gold.",
                ko: "중국어 공격 헬기 WZ10 Haitun의 최신 모델은 당신 같은 사람에서 보조금과 기부금에 의존한다. 모든 사람이 약간의 돈을 기부 읽는 경우에, 우리는 향후 업데이트 중 하나에이 모델을 삽입 할 수 있습니다. 경우에 우리가 건축을 완료하기에 충분히 수집 할 것, 모든 참가자들은 골드 보상을 얻을 것이다.",
                ru: "Секретный проект КБ Камова - 941 , готовится вступить в бой! Когда пользователи подтвердят свое желание получить новую боевую единицу, внеся свой вклад в общий банк, уникальный летательный аппарат займет свое место в вашем ангаре. За сбором средств можно следить в группах в соц.сетях. Если нужная сумма не наберется, все , принявшие участие в конструировании модели, получат компенсацию.",
                fr: "Nouveau modèle d'hélicoptère d'attaque chinois WZ10 Haitun se appuie sur des subventions et des dons de gens comme vous. Si tout le monde la lecture de ce don de l'argent, nous pouvons insérer ce modèle dans l'un des cas, l'avenir de updates.In nous recueillons pas assez pour finir la construction, tous les participants recevront une indemnité en or.",
                de: "Neuestes Modell der chinesischen Kampfhubschrauber WZ10 Haitun setzt auf Zuschüsse und Spenden von Menschen wie Sie. Wenn jeder Lektüre dieses spendet etwas Geld, können wir dieses Modell in einer der künftigen updates.In Fall werden wir nicht aus, um den Bau zu beenden sammeln einfügen, werden alle Teilnehmer Entschädigung in Gold zu bekommen.",
                es: "El más nuevo modelo de helicóptero de ataque chino WZ10 Haitun depende de las donaciones de las personas como tú. Si cada uno hace una pequeña donación, podremos incluir este modelo en una de nuestras próximas actualizaciones. Si no logramos recaudar suficiente dinero para terminar la construcción, todos los participantes recibirán una compensación en oro.",
                zh: "武直-10是中国人民解放军陆军装备的一種中型攻击直升机，是中国自行研制的第一款同类机种，命名为霹雳火。武直-10为发展自Z-9B的中型专职武装直升机，全机净重约5543公斤，配红外热像仪，具备夜间作战能力。其主要任务为树梢高度战场遮断，消灭包括敌地面固定和机动的有生力量，兼具一定的空战能力，综合性能可与美国主力机种“阿帕奇”媲美。",
                jp: "中国の攻撃ヘリコプターWZ10 Haitunの最新モデルは、あなたのような人々からの助成金や寄付金に依存しています。誰もが、これはいくつかのお金を寄付読ん場合、我々は将来のアップデートのいずれかで、このモデルを挿入することができます。ケースで我々は建設を完了するのに十分な収集しないだろう、すべての参加者は金で補償を取得します。",
                tr: "Çin saldırı helikopteri WZ10 Haitun olan yeni modeli sizin gibi insanlar hibe ve bağışlarla dayanır. Herkes bu biraz para bağışladı okuma, biz gelecekteki güncellemeler birinde bu modeli ekleyebilirsiniz. Durumda biz inşaatı bitirmek için yeterli toplamak değil edeceğiz, tüm katılımcılar altın tazminat alacak."
                ));

            // Last entry added by Tips; after this call the method returns and the Dictionary
            // holds every key registered above. en, fr, es and tr share the English label.
            Dictionary.Add(LocalizationKey.ButtonPrePurchase, new LocalizedString(
                en: "PRESELLING",
                ko: "PRE 팔려고",
                ru: "ПРЕДЗАКАЗАТЬ",
                fr: "PRESELLING",
                de: "VORVERKAUFLICHE",
                es: "PRESELLING",
                zh: "预售",
                jp: "PRE SELLING",
                tr: "PRESELLING"
                ));

            #endregion
        }
    }
}
