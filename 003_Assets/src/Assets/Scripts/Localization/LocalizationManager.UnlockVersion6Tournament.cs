/*
 * Fills the static Dictionary of the partial LocalizationManager class with localized UI text for
 * three areas: the offer that unlocks all content, connection and access warnings, and the
 * tournament screens. Each of the three methods only makes Dictionary.Add calls. Each call pairs a
 * LocalizationKey with a LocalizedString built from nine strings, and their positions follow one
 * language order: English, Korean, Russian, French, German, Spanish, Chinese, Japanese, Turkish.
 * The methods keep no state of their own and none calls another, so their keys exist only after
 * whatever code runs them has done so. Many texts carry a {0} placeholder, placed wherever each
 * language's word order needs it.
 */
namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Adds three entries: the offer title, a shorter button caption and the long multi-line
        /// description. These are plain Add calls with no check for existing keys. Running the
        /// method twice against the same Dictionary therefore tries to insert keys that are already
        /// present, and a System.Collections.Generic.Dictionary answers that by throwing
        /// ArgumentException.
        /// </summary>
        static void InitializeUnlockAllContent()
        {
            // The position of an argument, not any tag, decides which language it belongs to.
            // Swapping two arguments therefore shows one language's text to another language's
            // players without any error. By that order, the third slot here is the Russian 'Взойти
            // на ПАМИР'. Leading and trailing spaces inside a slot are stored as part of the text.
            Dictionary.Add(LocalizationKey.UnlockAll, new LocalizedString("Climb PAMIR", "파미르 오르기", "Взойти на ПАМИР", "Grimper sur le PAMIR", "PAMIR ersteigern", "Subir a los PAMIR", "登上帕米尔", " PAMIRを登る", "Climb PAMIR"));
            // Unlock is a separate key from UnlockAll, so the button caption and the offer title
            // can be reworded independently. Both are fixed texts with no placeholder and need no
            // formatting before display.
            Dictionary.Add(LocalizationKey.Unlock, new LocalizedString("Unlock", "해제", "Разблокировать", "Débloquer", "Freigeben", "Desbloquear", "解锁帕米尔", "ロック解除", "Kilidi açmak"));
            // Each language's description is joined with + from literal pieces only, so it is
            // still one fixed string. Lines are split by CRLF ('\r\n'), and most slots also start
            // with one, so the text opens on an empty line. Indentation is four spaces in some
            // languages and tabs in others, and it is shown exactly as written. Where a sentence
            // is split across pieces, as in '... that will ' + 'be max upgraded', no space is
            // inserted by the join, so the space must stay at the end of the first piece.
            Dictionary.Add(
                    LocalizationKey.UnlockAllDescription,
                    new LocalizedString(
                            "\r\nEverything you need for a memorable game:\r\n" +
                            "    In order to create the most favorable conditions for the game, especially for you, we open the following possibilities:\r\n" +
                            "    Improvement of PAMIR\r\n" +
                            "    * You will be given the highest rank of Marshal.\r\n" +
                            "    * You will get all the helicopters ( gold and silver) that will " + "be max upgraded and with all skins.\r\n" +
                            "    * All game missions will be unlocked with the possibility of further playing.\r\n" +
                            "    * All boosts will be purchased for a year.\r\n" +
                            "     * You will be credited with 1,000,000,000 of gold and 1,000,000 " + "of silver.",
                            "\r\n\t게임에 관해 당신이 기억해야할 모든 것:\r\n" +
                            "    게임에 가장 적합한 조건을 만들기 위해, 우리는 아래의 가능성을 만들어 놓았습니다:\r\n" +
                            "    파미르 향상\r\n" +
                            "    * 가장 높은 등급인 마샬을 받게됩니다.\r\n" +
                            "    * 모든 스킨이 있고 최대로 업그레이드된 모든 헬리콥터(골드와 실버)를 얻을 수 " + "있습니다.\r\n" +
                            "    * 모든 게임 미션은 이후의 플레이를 위해 잠겨있습니다.\r\n" +
                            "    * 모든 부스트는 일년 동안 구매됩니다.\r\n" +
                            "    * 당신은 1,000,000,000 골드와 1,000,000 실버를 받게 됩니다.",
                            "\r\n\tВсе что нужно для незабываемой игры:\r\n" +
                            "    С целью создания наиболее благоприятных условий для игры, специально для Вас, мы открываем следующую возможность:\r\n" +
                            "    Усовершенствование PAMIR\r\n" +
                            "    * Вам будет присвоено наивысшее звание МАРШАЛ.\r\n" +
                            "    * Вы получите все вертолёты (золотые и серебрянные), которые будут максимально укомплектованы и со всеми скинами.\r\n" +
                            "    * Все игровые миссии будут разблокированы с возможностью их дальнейшего прохождения.\r\n" +
                            "    * Все улучшения будут куплены на целый год.\r\n" +
                            "    * Будет начислено 1,000,000,000 золота и 1,000,000,000 серебра. ",
                            "\r\n\tTout ce que est nécessaire pour un jeu inoubliable:\r\n" +
                            "\tPour créer le meilleur jeu pour vous, nous vous ouvrons l'option suivante:\r\n" +
                            "\tAmélioration PAMIR\r\n" +
                            "\t* Nous vous attribuons le grade le plus élevé de Marechal\r\n" +
                            "\t* Vous recevrez tous les hélicoptères (or et argent) qui seront " +
                            "totalement équipés avec tous les habillages.\r\n" +
                            "\t* Toutes les missions seront débloquées avec la possibilité d'aller plus loin.\r\n" +
                            "\t* Toutes les options seront achetées pour un an.\r\n" +
                            "\t* Vous serez crédité de 1,000,000,000 de pièces d'or et  1,000,000,000 de pièces d'argent\r\n\t",
                            "\r\n     Hier finden Sie alles was Sie für ein unvergeßliches Spiel brauchen.\r\n     Speziell für Sie öffnen wir, um für das Spiel maximal günstige Bedingungen zu schaffen, die folgende Gelegenheit:\r\n     Verbesserung von PAMIR\r\n" +
                            "    * Sie werden den höchsten Rang MARSCHALL verliehen. \r\n    * Sie bekommen alle Hubschrauber (goldene und silberne), die maximal vervollständigt sind und mit alle Skins.\r\n    * Alle Spielmissionen sind freigegeben mit der Möglichkeit des weiteren Duchgangs.\r\n" +
                            "    * Alle Upgrades werden bis zu einem ganzen Jahr gekauft.\r\n    * Auf Ihr Spielkonto wird 1,000,000,000 Gold und 1,000,000,000 Silber zugerechnet.\r\n",
                            "\r\n    Todo lo que necesitas para un juego inolvidable:\r\n" +
                            "    Para crear las condiciones más favorables para el juego, especialmente para tí abrimos una nueva oportunidad:\r\n" +
                            "    Actualización PAMIR\r\n" +
                            "    * Serás promovido al rango de MARISCAL.\r\n" +
                            "    * Recibirás todos los helicópteros (de oro y de plata) completamente equipados y con todos los skins.\r\n" +
                            "    * Todas las misiones de juego serán desbloqueadas.\r\n" +
                            "    * Todas las aumentos estarán a tu disposición durante un año.\r\n\t* Recibirás 1,000,000,000 de oro y 1,000,000,000 de plata.    \r\n",
                            "\r\n\t为了创造最有利的条件比赛,我们有以下几种选择:\r\n" +
                            "\t帕米尔升级\r\n" +
                            "\t*你会获得最高级别军衔:空军元帅 - MARSHAL\r\n" +
                            "\t*您将得到所有的直升机（金币和银币）与所有的皮肤，这将是最大升级，。\r\n" +
                            "\t*所有的游戏任务都将解锁.\r\n    * 所有升级的有效期限 – 1年.\r\n    *你会获得1,000,000,000 金币 与 1,000,000,000 银币.    \r\n",
                            "\r\n\t PAMIRを改良\r\n" +
                            "\t *最高位の称号「元帥」が贈られます\r\n\t *フル装備しスキンも各種取り揃えたすべてのヘリコプター（シルバー／ゴールドクラス）を与えられます.\r\n" +
                            "\t *すべてのミッションがブロック解除され,今後の参加が可能となります\r\n\t *すべてのバージョンアップは{1}年間無料です.\r\n\t *金貨1,000,000,000枚と銀貨1,000,000,000枚が支払われます.",
                            "\r\nEverything you need for a memorable game:\r\n" +
                            "    In order to create the most favorable conditions for the game, especially for you, we open the following possibilities:\r\n" +
                            "    Improvement of PAMIR\r\n" +
                            "    * You will be given the highest rank of Marshal.\r\n" +
                            "    * You will get all the helicopters ( gold and silver) that will be max upgraded and with all skins.\r\n" +
                            "    * All game missions will be unlocked with the possibility of further playing.\r\n" +
                            "    * All boosts will be purchased for a year.\r\n" +
                            "     * You will be credited with 1,000,000,000 of gold and 1,000,000 of silver.")
                );
        }

        /// <summary>
        /// Adds the poor-connection warning and the message shown when tournament access is
        /// refused. Like the other initializers it only writes into the shared Dictionary and
        /// returns nothing, so these two keys can be looked up only after it has run.
        /// </summary>
        static void InitializeVersion6()
        {
            // Each text holds one {0} for the ping value, followed by a unit: 'ms', 'мс', '毫秒' or
            // 'milisaniye'. The many ' ' pieces are separators between literals. Joined, the
            // English slot reads 'Oops :( Apply to ... your internet connection. Bad ping: {0}ms',
            // so formatting it with 250 ends in 'Bad ping: 250ms'. The Spanish slot puts spaces
            // around the number, giving 'ping: 250 ms'. The Japanese slot ends with a trailing
            // space.
            Dictionary.Add(
                    LocalizationKey.BadPing,
                    new LocalizedString(
                            "Oops :(" + " " + "Apply to your Internet Service Provider to maximize the speed of your " +
                            "internet connection." + " " + "Bad" + " " + "ping:" + " " + "{0}ms",
                            "Oops :(" + " " + "(네트워크 연결 속도를 ..." + " " + "당신의 공급자에게" + " " + "참조," + " " + "핑" + " " + "Bad" +
                            " " + "Ping:" + " " + "{0}ms",
                            "Оппа :(" + " " + ".." + " " + "Обратитесь к провайдеру чтобы ускорить ваше сетевое соединение, пинг:" + " " +
                            "{0}мс",
                            "Oops :(" + " " + "Consultez votre provider pour accélérer votre connexion réseau, ping: {0}ms",
                            "Oops :("
                                    + " "
                                    + "Wenden Sie sich bitte an den Internet-Dienstleister um Ihre Netzverbindung zu beschleunigen, ping: {0}ms",
                            "Oops :(" + " " + "Consulta con su proveedor de Internet para acelerar tu conexión, ping:" + " " + "{0}"
                                    + " " + "ms",
                            "提示!" + " " + "请与您的服务提供商联系，以加快您的网络连接," + " " + "ping:" + " " + "{0}"
                                    + " " + "毫秒",
                            "おっと :(" + " " + "ネット接続を速くするにはプロバイダーに相談してください.PING{0}ms" + " ",
                            "Oops" + " " + ":(" + " "
                                    + "İnternetinizi hızlandırmak için, providere başvurun, ping:" + " " + "{0}" + " " + "milisaniye"
                        )
                );

            // A fixed text with no placeholder, so it can be shown without formatting. The German
            // slot begins with a space that belongs to the stored value; trimming it changes only
            // German.
            Dictionary.Add(
                    LocalizationKey.TournamentAccesDenied,
                    new LocalizedString(
                            "Access denied",
                            "접근 불가",
                            "Доступ запрещен",
                            "Accès interdit",
                            " Zugriff verweigert",
                            "Acceso denegado",
                            "拒绝访问",
                            "アクセスが拒否されました",
                            "Erişim reddedildi"
                        )
                );
        }

        /// <summary>
        /// Adds the texts for the tournament screens: tab and window titles, status lines, action
        /// captions, confirmation prompts, requirement labels, round names, timers, video download
        /// messages and the result summary. The entries take three shapes. Some are fixed captions,
        /// some hold a single {0} placeholder, and some are label fragments ending in ': ' or a
        /// space, so a value appended right after them stays set apart. Keys are added in one
        /// straight sequence, and the order matters only in that a repeated key would fail at the
        /// Add that repeats it.
        /// </summary>
        static void TournamentInit()
        {
            // History, AvailableTournaments and ActiveTournaments are short tab-style captions
            // with no placeholder. Each is a separate key, so renaming one tab leaves the others
            // unchanged.
            Dictionary.Add(
                    LocalizationKey.History,
                    new LocalizedString("History", "이야기", "История", "Histoire", "Geschichte", "Historial", "经过", "ヒストリー", "Tarih")
                );

            // The French and Spanish slots both use the plural 'Disponibles', in line with the
            // plural key name. Like its neighbours, this text has no {0} and needs no formatting.
            Dictionary.Add(
                    LocalizationKey.AvailableTournaments,
                    new LocalizedString(
                            "Available", string.Empty, "Доступные", "Disponibles", "Verfügbar", "Disponibles", "可进入", "使用可", "Uygun"
                        )
                );

            // In the French and Spanish slots, 'Actifs' and 'Activos' are plural forms that pair
            // with the available-tournaments caption above.
            Dictionary.Add(
                    LocalizationKey.ActiveTournaments,
                    new LocalizedString("Active", "가능", "Активные", "Actifs", "Aktiv", "Activos", "活动", "作動中", "Aktif")
                );

            // Texts are stored verbatim, including the leading space in the German slot. Any
            // length or equality check on German therefore sees ' Lobby' with 6 characters, where
            // English 'Lobby' has 5.
            Dictionary.Add(
                LocalizationKey.LobbyTitle,
                new LocalizedString("Lobby", "로비", "Лобби", "Lobby", " Lobby", "Vestíbulo", "前厅", "ロビー", "Lobi"));

            // The English slot ends with the single ellipsis character '…', so 'Status update…' is
            // 14 characters long. The Russian slot uses three separate periods instead. Both are
            // plain text, so the two languages differ in length even though they show the same
            // mark.
            Dictionary.Add(
                    LocalizationKey.StatusUpdating,
                    new LocalizedString("Status update…", "상태 업데이트 ...", "Обновление статуса...", "Actualisation du statut", "Aktualisierung des Status", "Actualización de estado", "身分升级", "ステータス更新中", "İleti değiştirmek")
                );

            // The text reports unmet entry requirements in general terms. The individual
            // conditions (helicopter, rank, flight time, cost) have their own label keys further
            // down and are not named in this message.
            Dictionary.Add(
                    LocalizationKey.MessageCheckRequirements,
                    new LocalizedString(
                            "Requirements for participating in the tournament are not  satisfied",
                            "대회에 참여 요건이 충족되지 않습니다",
                            "Требования для участия в турнире не выполнены",
                            "Exigences pour participer au tournoi ne sont pas respectés",
                            "die Forderungen für die Turnierbeteiligung sind nicht erfüllt worden",
                            "Los requisitos para participar en el torneo no están cumplidos",
                            "不符合比赛的要求",
                            "トーナメント参加の要件が満たされていません",
                            "Turnuvanın şartları tamamlanmadı"
                        )
                );

            // The Japanese slot uses the full-width letters 'ＯＫ' (U+FF2F, U+FF2B). Each of them
            // takes the width of a CJK character rather than a narrow Latin letter. The French
            // slot carries a leading space.
            Dictionary.Add(LocalizationKey.Ok, new LocalizedString("Ok", "삭제", "ОК", " Ok", "Ok", "OK", "好", "ＯＫ", "TAMAM"));

            // This and the next entry are paired yes/no questions, one to join a tournament and
            // one to leave it. Neither has a placeholder, so the tournament itself is not named in
            // the prompt. The Chinese slot ends with a space after the question mark.
            Dictionary.Add(
                    LocalizationKey.MessageRegistrationConfirm,
                    new LocalizedString(
                            "Do you really want to register for the tournament?",
                            "정말로 토너먼트에 등록 하시겠습니까?",
                            "Вы действительно хотите участвовать в турнире?",
                            "Voulez-vous vous inscrire pour participer au tournoi?",
                            "Wollen Sie sich wirklich für das betreffende Turnier registrieren?",
                            "Realmente quieres inscribirte en el torneo?",
                            "你确定要加入该比赛吗? ",
                            "トーナメントに登録しますか？",
                            "Bu turnuvaya katılmak istediğinızdan emin misiniz?"
                        )
                );

            // The English, French and German slots begin with a space, and the Chinese slot ends
            // with one. All of these spaces are stored as part of the prompt.
            Dictionary.Add(
                    LocalizationKey.MessageUnregistrationConfirm,
                    new LocalizedString(
                            " Do you really want to abandon the tournament?",
                            "당신은 정말 대회에서 탈퇴 하시겠습니까?",
                            "Вы действительно хотите отказаться от участия в турнире?",
                            " Voulez-vous quitter le tournoi?",
                            " Wollen Sie wirklich Ihre Beteiligung an das Turnier absagen?",
                            "Realmente quieres retirarse del torneo?",
                            "你确定你要退出该比赛吗? ",
                            "トーナメント参加を中止しますか？",
                            "Bu turnuvadan vazgeçmek istediğinizden emin misiniz?"
                        )
                );

            // {0} takes the thing the player is registered for. Japanese and Turkish put it first.
            // With a value X, English reads 'You are registered for X' and Turkish 'X için
            // kaydoldunuz'. The Korean pieces join with two spaces into '너에게  {0}', and the
            // Spanish slot ends with a trailing space.
            Dictionary.Add(
                    LocalizationKey.StatusRegistered,
                    new LocalizedString(
                            "You are registered for {0}",
                            "너에게" + "  " + "{0}",
                            "Вы зарегистрированы на" + " " + "{0}",
                            "Vous êtes inscris en" + " " + "{0}",
                            "Sie sind registriert an" + " " + "{0}",
                            "Estás inscrito en" + " " + "{0}" + " ",
                            "你注册的" + " " + "{0}",
                            "{0}" + " " + "に登録されました",
                            "{0}" + " " + "için kaydoldunuz"
                        )
                );

            // A fixed status line with no placeholder, unlike the registration lines around it, so
            // it can be shown without formatting. The French slot is padded with a space on both
            // ends.
            Dictionary.Add(
                    LocalizationKey.StatusCanceled,
                    new LocalizedString(
                            "The tournament is cancelled",
                            "대회가 취소되었습니다",
                            "Турнир отменён",
                            " Tournoi est annulé ",
                            "das Turnier ist abgesagt",
                            "El torneo está cancelado",
                            "比赛已取消",
                            "トーナメントが中止となりました",
                            "Turnuva iptal oldu"
                        )
                );

            // The StatusAction keys hold short command captions. Several keep spaces that remain
            // in the stored value, such as the English 'Move to the tournament ' with a trailing
            // space.
            Dictionary.Add(
                    LocalizationKey.StatusActionGoToTournament,
                    new LocalizedString(
                            "Move to the tournament ", "대회로 이동", "Перейти к турниру", "Passer au tournoi", "zum Turnier übergehen", "Pasar al torneo", "进入比赛", "トーナメントに移る", "Turnuvaya geç"
                        )
                );

            // The French slot 'Récupérer la mise ' ends with a space kept in the value. Apart from
            // that, all nine are fixed captions with no placeholder.
            Dictionary.Add(
                    LocalizationKey.StatusActionMoneyBack,
                    new LocalizedString(
                            "Refund", "반환 속도", "Вернуть ставку", "Récupérer la mise ", "den Einsatz zurückgeben", "Recuperar la puesta", "收回赌注", "賭け金を返す", "Bahsi geri almak"
                        )
                );

            // The French slot ' Ne pas participer ' is padded with a space on both ends. This
            // caption is a separate key from the MessageUnregistrationConfirm prompt, so the two
            // are reworded independently.
            Dictionary.Add(
                    LocalizationKey.StatusActionUnregister,
                    new LocalizedString(
                            "Do not participate", "참여하지", "Не участвовать", " Ne pas participer ", "Teilnahme absagen", "No participar", "不参加", "参加しない", "Katılmamak"
                        )
                );

            // The French slot uses the typographic apostrophe U+2019 in 'S’inscrire'. An equality
            // test against the same word typed with the plain apostrophe U+0027 would not match.
            Dictionary.Add(
                    LocalizationKey.StatusActionRegister,
                    new LocalizedString("Register", "가입", "Зарегистрироваться", "S’inscrire", "Sich registrieren lassen", "Inscribirse", "注册", "登録", "Kaydolmak")
                );

            // GameInfo further down holds nearly the same texts under a separate key. Changing
            // this caption does not change that one, and the reverse is also true.
            Dictionary.Add(
                    LocalizationKey.StatusActionGameInfo,
                    new LocalizedString(
                            "Game information",
                            "게임 정보",
                            "Информация об игре",
                            " Informations sur le jeu ",
                            "Spielauskunft",
                            "Información del juego",
                            "游戏信息",
                            "ゲーム情報",
                            "Oyun hakkında"
                        )
                );

            // GameResults further down has the same English words without the trailing space. The
            // two keys are independent entries, so their texts can drift apart.
            Dictionary.Add(
                    LocalizationKey.StatusActionGameResults,
                    new LocalizedString(
                            "Game results ", "경기 결과", "Результаты", "Résultats du jeu", "Spielergebnisse", "Resultados del juego", "游戏成绩", "成績", "Sonuçlar"
                        )
                );

            // Only the English slot says 'Play'. The Korean, Russian, German and Chinese slots use
            // battle wording, and StatusGameStartedMessage reuses the same words, for example
            // Russian 'В бой'. A wording change here may need the same change there.
            Dictionary.Add(
                    LocalizationKey.StatusActionPlay,
                    new LocalizedString(
                            "Play", "전투에서", "В бой", "Aller au combat", "In die Schlacht", "A jugar", "进入空战", "戦闘開始", "Başlayın!"
                        )
                );

            // This and the next entries describe successive game states (waiting for the start,
            // started, finished, announced). Each is a fixed text with no placeholder.
            Dictionary.Add(
                    LocalizationKey.StatusWaitStart,
                    new LocalizedString(
                            "Please, wait for the game to start",
                            "게임을 기대",
                            "Ожидайте начала игры",
                            "Patientez s'il vous plaît, le jeu va commencer",
                            "Warten Sie auf Spielbeginn",
                            "Por favor espera a que empiece el juego",
                            "请等待游戏开始",
                            "ゲーム開始までお待ちください",
                            "Oyunun başladığını bekleyiniz"
                        )
                );

            // A fixed status line. StatusGameStartedMessage below covers the same event with a
            // longer text.
            Dictionary.Add(
                    LocalizationKey.StatusGameStarted,
                    new LocalizedString(
                            "Your game has already started",
                            "게임이 시작되었습니다",
                            "Ваша игра началась",
                            "Votre jeu a commencé",
                            "Ihr Spiel hat begonnen",
                            "Tu juego ha comenzado",
                            "你的比赛开始了",
                            "ゲームが開始しました",
                            "Oyununuz başladı"
                        )
                );

            // The Korean pieces join with a single space into '대회가시작되었습니다. 전투에서'. Only the English
            // slot is phrased as a question. The French, German and Spanish slots begin with a
            // space, and several slots end with one. All of these are part of the stored text.
            Dictionary.Add(
                    LocalizationKey.StatusGameStartedMessage,
                    new LocalizedString(
                            "Tournament has already started. Join now?",
                            "대회가시작되었습니다." + " " + "전투에서",
                            "Турнир начался. В бой! ",
                            " Tournoi a commence. Aller au combat!",
                            " Das Turnier  hat begonnen. In die Schlacht! ",
                            " Torneo  ha comenzado. A jugar! ",
                            "你的比赛开始了! 进入空战! ",
                            "トーナメントが始まった. 戦闘開始",
                            "Turnuva başladı. Savaş zamanı!"
                        )
                );

            // This text and StatusRegistrationNotAvailable below are parallel texts that differ
            // only in the subject, the game versus registration.
            Dictionary.Add(
                    LocalizationKey.StatusPlayNotAvailable,
                    new LocalizedString(
                            "The game is not avaliable",
                            "게임은 사용할 수 없습니다",
                            "Игра не доступна",
                            "Jeu n’est pas disponible",
                            "Das Spiel ist zur Zeit nicht verfügbar",
                            "El juego no está disponible",
                            "比赛不可用",
                            "ゲームが開始できません",
                            "Oyun uygun değil"
                        )
                );

            // A short result line with no placeholder. The final place reached is reported by the
            // TournamentGain and ordinal entries near the end.
            Dictionary.Add(
                    LocalizationKey.StatusLose,
                    new LocalizedString("You lost", "당신은 졌어요", "Вы проиграли", "Vous avez perdu", "Sie haben verloren", "Has perdido", "你输了", "あなたの負けです", "Yenildiniz")
                );

            // Spanish begins with a space that is stored with the text. Otherwise this is a fixed
            // line with no placeholder.
            Dictionary.Add(
                    LocalizationKey.StatusGameFinished,
                    new LocalizedString(
                            "Your game is over",
                            "게임이 끝났습니다",
                            "Ваша игра завершилась",
                            "Votre jeu est terminé",
                            "Ihr Spiel ist zu Ende gekommen",
                            " Tu juego ha terminado",
                            "你的比赛结束了",
                            "ゲーム終了です",
                            "Oyununuz bitti"
                        )
                );

            // A fixed status line with no placeholder, so the announced game is not named in the
            // text.
            Dictionary.Add(
                    LocalizationKey.StatusGameAnnounced,
                    new LocalizedString(
                            "The next game is announced", "다음 게임 발표", "Следующая игра анонсирована", "Le prochain jeu est annoncé", "Das nächste Spiel ist angekündigt worden", "El próximo juego está anunciado", "下一场比赛已揭晓", "次のゲームをお知らせします", "Sonraki oyun anons edildi"
                        )
                );

            // {0} again takes the item being registered for. Korean and Japanese attach it with no
            // space: with X, Korean gives '등록X' and Japanese 'Xに登録'. Chinese adds a space on both
            // sides of it, giving '注册 X '.
            Dictionary.Add(
                    LocalizationKey.StatusRegistration,
                    new LocalizedString(
                            "Registration for {0}",
                            "등록" + "{0}",
                            "Регистрация на" + " " + "{0}",
                            "Inscription pour" + " " + "{0}",
                            "Registrierung für {0}",
                            "Inscripción para" + " " + "{0}",
                            "注册" + " " + "{0}" + " ",
                            "{0}" + "に登録",
                            "Kayıt" + " " + "{0}"
                        )
                );

            // French uses the typographic apostrophe U+2019 in 'L’inscription', so the text
            // matches only that character, not the plain apostrophe.
            Dictionary.Add(
                    LocalizationKey.StatusRegistrationNotAvailable,
                    new LocalizedString(
                            "Registration is not available",
                            "등록을 사용할 수 없습니다",
                            "Регистрация недоступна",
                            "L’inscription n’est pas disponible",
                            "Registrierung ist nicht verfügbar",
                            "Inscripción no está disponible",
                            "注册不可用",
                            "登録できません",
                            "Kayıt uygun değil"
                        )
                );

            // A fixed line with no placeholder, so the finished tournament is not named in it.
            Dictionary.Add(
                    LocalizationKey.StatusTournamentFinished,
                    new LocalizedString(
                            "The tournament is finished", "대회가 끝난", "Данный турнир завершен", "Tournoi est terminé", "Das Turnier ist beendet", "Este torneo ha terminado", "这场比赛已经结束了", "トーナメントは終了しました", "Turnuva bitti"
                        )
                );

            // This covers the zero case. The two keys that follow cover one tournament and a count
            // of tournaments. They are three separate keys, and nothing in this method picks
            // between them.
            Dictionary.Add(
                    LocalizationKey.StatusNoAvailableTournaments,
                    new LocalizedString(
                            "No available tournaments",
                            "사용 가능한 대회 없습니다",
                            "Нет доступных турниров",
                            "Il n’y a pas de tournois disponibles",
                            "Keine Turniere sind verfügbar",
                            "No hay torneos disponibles",
                            "没有可注册的比赛了",
                            "参加可能なトーナメントはありません",
                            "Uygun turnuva yok"
                        )
                );

            // With {0} set to X, English gives 'Tournament X is available', and the Korean pieces
            // give '대회 X이 (가) 이용하실 수 있습니다'. The French slot has no placeholder. Because
            // string.Format accepts more arguments than the format uses, formatting the French
            // slot with a name returns 'Tournoi est disponible' unchanged.
            Dictionary.Add(
                    LocalizationKey.StatusAvailableTournament,
                    new LocalizedString(
                            "Tournament {0} is available",
                            "대회" + " " + "{0}" + "이 (가) 이용하실 수 있습니다",
                            "Доступен турнир:" + " " + "{0}",
                            "Tournoi est disponible",
                            "{0} Turnier ist verfügbar",
                            "Está disponible el torneo {0}",
                            "可注册:" + " " + "{0}",
                            "トーナメント{0}に参加可能です",
                            "{0} turnuva uygundur"
                        )
                );

            // {0} is a count. With 3, English gives 'There are 3 available tournaments ' with a
            // trailing space, and Russian gives 'Количество доступных турниров: 3'. The Korean
            // slot starts with '' + ' ', so its joined text begins with a space: ' {0} 사용 가능한 대회가
            // 있습니다'. The French slot has no placeholder, so the count does not appear in it.
            Dictionary.Add(
                    LocalizationKey.StatusAvailableTournaments,
                    new LocalizedString(
                            "There are {0} available tournaments ",
                            "" + " " + "{0}" + " " + "사용 가능한 대회가 있습니다",
                            "Количество доступных турниров:" + " " + "{0}",
                            "Nombre de tournois disponibles",
                            "Es sind {0} Turnier verfügbar",
                            "Hay {0} torneos disponibles",
                            "{0} 场可注册的比赛",
                            "参加可能なトーナメントは{0}件です",
                            "{0} uygun turnuva sayısı"
                        )
                );

            // A fixed caption. The column headers PlayerName and PlayerRating are separate keys
            // further down.
            Dictionary.Add(
                    LocalizationKey.PlayersList,
                    new LocalizedString(
                            "Players list", "플레이어 목록", "Список участников", "Participants", "Teilnehmerliste", "Participantes", "参加者名单", "プレーヤー一覧", "Oyuncuların listesi"
                        )
                );

            // A fixed caption for the tournament bracket view. The round names it may be shown
            // with are the RoundFinal and RoundSelection keys below.
            Dictionary.Add(
                    LocalizationKey.TournamentTree,
                    new LocalizedString(
                            "Tournament tree", "대회 트리", "Турнирная сетка", "Tournois en réseau ", "Turnierbaum", "Árbol del torneo", "积分榜", "トーナメント表", "Turnuvalar"
                        )
                );

            // A fixed caption, paired with the Requirements caption that follows.
            Dictionary.Add(
                    LocalizationKey.Description,
                    new LocalizedString("Description", "기술", "Описание", "Description", "Beschreibung", "Descripción", "说明", "解説", "Tanım")
                );

            // The English slot ends with a space, so 'Requirements ' is 13 characters long. No
            // other slot carries that space.
            Dictionary.Add(
                    LocalizationKey.Requirements,
                    new LocalizedString("Requirements ", "요구 사항", "Требования", "Exigences", "Anforderungen", "Requisitos", "要求", "要件", "Talepler")
                );

            // {0} takes the start time. The Korean pieces join into '에서 시작: {0}', and Turkish puts
            // the value first: with a value T it reads 'T başlıyor'.
            Dictionary.Add(
                    LocalizationKey.StartTime,
                    new LocalizedString("Begins at: {0}", "에서" + " " + "시작:" + " " + "{0}", "Начало в: {0}", "Le début à: {0}", "Start um: {0}", "Empieza a las: {0}", "开始在 {0}", "開始時間：{0}", "{0} başlıyor")
                );

            // The Korean pieces join into '등록까지: {0} ', with a space on both sides of the
            // placeholder. The English and Chinese slots also end with a trailing space.
            Dictionary.Add(
                    LocalizationKey.RegistrationTime,
                    new LocalizedString(
                            "Registration till: {0} ", "등록" + "까지:" + " {0} ", "Регистрация до: {0}", "Inscription jusqu’au: {0}", "Registrierung bis: {0}", "Inscripción hasta las: {0}", "注册到: {0} ", "登録終了時間：{0}", "{0} kadar kayıt"
                        )
                );

            // {0} is a number of minutes. With 5, English gives '5 minutes left', the Korean
            // pieces give '5 분 남음', and Turkish gives '5 dakika kaldı'. Russian and French put the
            // number in the middle: 'Осталось 5 минут'.
            Dictionary.Add(
                    LocalizationKey.LeftTime,
                    new LocalizedString(
                            "{0} minutes left", "{0}" + " " + "분 남음", "Осталось {0} минут", "Il reste {0} minutes", "{0} Minuten sind geblieben", "Quedan {0} minutos", "还有{0} 分钟", "残り時間{0}分です", "{0}" + " " + "dakika kaldı"
                        )
                );

            // A bare word with no placeholder. LeftTime above carries the full formatted text
            // including the number.
            Dictionary.Add(
                    LocalizationKey.Left,
                    new LocalizedString("Left", "남았습니다", "Осталось", "Il reste", "Blieb", "Quedan", "还剩", "残っています", "Kaldı")
                );

            // The German slot ends with a space that is stored with the text.
            Dictionary.Add(
                    LocalizationKey.InProgress,
                    new LocalizedString("In progress", "진행중", "В процессе", "En cours", "Im Vorgang ", "En curso", "进行中", "進行中", "İşleniyor")
                );

            // Requirement labels end with ': ' or a space in most languages, so a value appended
            // directly stays separated: 'Helicopter: ' + X gives 'Helicopter: X'. The Turkish slot
            // 'Helikopter:' has no trailing space, so the same join gives 'Helikopter:X'.
            Dictionary.Add(
                    LocalizationKey.RequirementsHelicopter,
                    new LocalizedString(
                            "Helicopter: ", "헬리콥터 ", "Вертолёт: ", "Hélicoptère: ", "Hubschrauber: ", "Helicóptero: ", "直升机: ", "ヘリコプター ", "Helikopter:"
                        )
                );

            // The Korean pieces join into '최소 순위 ' with a trailing space. Russian uses 'from' and
            // 'to' wording ('Звание от: ' here, 'Звание до: ' in the max label), so the two labels
            // read as the two ends of a rank range.
            Dictionary.Add(
                    LocalizationKey.RequirementsMinRank,
                    new LocalizedString(
                            "Min rank: ", "최소" + " " + "순위" + " ", "Звание от: ", "Grade de: ", "der Rang von: ", "Rango desde: ", "军衔从 ", "階級（最低位）: ", "Gereken rütbe ile:"
                        )
                );

            // This label is the upper end of the range started by RequirementsMinRank. The Korean
            // pieces give '최대 순위 '.
            Dictionary.Add(
                    LocalizationKey.RequirementsMaxRank,
                    new LocalizedString(
                            "Max rank: ", "최대" + " " + "순위" + " ", "Звание до: ", "Grade à: ", "der Rang bis: ", "Rango hasta: ", "军衔到: ", "階級（最高位）: ", "Gereken rütbe  arasındakiler:"
                        )
                );

            // The rank label used when no range applies. The Korean slot joins into '순위 ', with a
            // trailing space and no colon.
            Dictionary.Add(
                    LocalizationKey.RequirementsRank,
                    new LocalizedString("Rank: ", "순위" + " ", "Звание: ", "Grade: ", "Rang: ", "Rango: ", "军衔: ", "階級: ", "Rütbe: ")
                );

            // The Korean pieces join into '최소 비행 시간 '. The Japanese slot '最短飛行時間:' ends in a colon
            // with no space, so an appended value follows the colon directly.
            Dictionary.Add(
                    LocalizationKey.RequirementsMinFlightTime,
                    new LocalizedString(
                            "Min flight time: ",
                            "최소" + " " + "비행" + " " + "시간" + " ",
                            "Налёт от: ",
                            "Temps de vol minimum: ",
                            "Minimale Flugzeit von: ",
                            "Tiempo de vuelo minimal: ",
                            "空袭从 ",
                            "最短飛行時間:",
                            "Toplam uçtuğu zaman  ile:"
                        )
                );

            // Unlike the min label, the Japanese slot here adds a space after the colon ('最長飛行時間:
            // '). The Korean pieces join into '최대 비행 시간 '.
            Dictionary.Add(
                    LocalizationKey.RequirementsMaxFlightTime,
                    new LocalizedString(
                            "Max flight time: ",
                            "최대" + " " + "비행" + " " + "시간" + " ",
                            "Налёт до: ",
                            "Temps de vol maximum: ",
                            "Maximale Flugzeit bis: ",
                            "Tiempo de vuelo maximal: ",
                            "空袭到 ",
                            "最長飛行時間:" + " ",
                            "Toplam uçtuğu zaman  arasındakiler:"
                        )
                );

            // The Chinese, Korean and Japanese slots end in a space with no colon ('价格 '). Turkish
            // 'Ücret' has neither, so an appended cost directly follows the word.
            Dictionary.Add(
                    LocalizationKey.RequirementsCost,
                    new LocalizedString("Cost: ", "비용" + " ", "Стоимость: ", "Coût: ", "Wert: ", "Costo: ", "价格" + " ", "料金" + " ", "Ücret")
                );

            // The number in each RoundFinal key matches the round's fraction of the final.
            // RoundFinal2 is the semifinal (1/2), RoundFinal4 the quarterfinal (1/4), RoundFinal8
            // '1/8 Finals' and RoundFinal16 '1/16 Finals'. This Final key carries no number.
            Dictionary.Add(
                    LocalizationKey.RoundFinal,
                    new LocalizedString("Final", "최후의", "Финал", "Finale", "Finale", "Final", "决赛", "決勝", "Final")
                );

            // A semifinal is the 1/2 final, the round just before the Final entry above.
            Dictionary.Add(
                    LocalizationKey.RoundFinal2,
                    new LocalizedString(
                            "Semifinal", "준결승", "Полуфинал", "Demi-finale", "Halbfinale", "Semifinal", "半决赛", "準決勝", "Yarı final"
                        )
                );

            // The English slot ends with a space. The other eight are bare words.
            Dictionary.Add(
                    LocalizationKey.RoundFinal4,
                    new LocalizedString(
                            "Quarterfinal ",
                            "준준결승",
                            "Четвертьфинал",
                            "Quart de finale",
                            "Viertelfinale",
                            "Cuartos de final",
                            "四分之一决赛",
                            "準々決勝",
                            "Çeyrek final"
                        )
                );

            Dictionary.Add(
                    LocalizationKey.RoundFinal8,
                    new LocalizedString(
                            "1/8 Finals", "1 / 8 결승", "1/8 Финала", "Huitième de finale", "1/8 des Finales", "Octavos de" + "\u00A0" + "final", "八分之一决赛", "1/8決勝", "1/8 final"
                        )
                );

            // As in RoundFinal8, the Spanish slot uses a no-break space, so '1/16 de final' does
            // not wrap between 'de' and 'final'.
            Dictionary.Add(
                    LocalizationKey.RoundFinal16,
                    new LocalizedString(
                            "1/16 Finals",
                            "1 / 16 결승",
                            "1/16 Финала",
                            "1/16 de finale",
                            "1/16 des Finales",
                            "1/16 de" + "\u00A0" + "final",
                            "一十六分之一决赛",
                            "1/16決勝",
                            "1/16 final"
                        )
                );

            // The qualifying stage before the numbered final rounds. It is a fixed text.
            Dictionary.Add(
                    LocalizationKey.RoundSelection,
                    new LocalizedString(
                            "Qualifying games",
                            "자격 게임",
                            "Отборочные игры",
                            "Qualifications",
                            "Ausscheidungsspiele",
                            "Juegos de clasificación",
                            "排位赛",
                            "予選",
                            "Oyunun eleme yarışmaları"
                        )
                );

            // Same English text as StatusActionGameResults without its trailing space. The two are
            // kept as separate keys.
            Dictionary.Add(
                    LocalizationKey.GameResults,
                    new LocalizedString(
                            "Game results", "경기 결과", "Результаты игры", "Résultats du jeu", "Spielergebnisse", "Resultados del juego", "比赛成绩", "ゲーム結果", "Oyunun sonuçları"
                        )
                );

            // Nearly the same texts as StatusActionGameInfo; a wording change must be made in both
            // entries to keep them alike.
            Dictionary.Add(
                    LocalizationKey.GameInfo,
                    new LocalizedString(
                            "Game info",
                            "게임 정보",
                            "Информация об игре",
                            "Information sur le jeu",
                            "Spielinfo",
                            "Información del juego",
                            "比赛信息",
                            "ゲーム情報",
                            "Oyun hakkında"
                        )
                );

            // {0} is minutes until the start. With 10, English gives '10 minutes till the game
            // start', French 'Le jeu commence dans 10 min' and Spanish 'El juego empieza dentro de
            // 10 minutos'. The Korean pieces join into '{0} 게임까지 분 시작'.
            Dictionary.Add(
                    LocalizationKey.TimeToStart,
                    new LocalizedString(
                            "{0} minutes till the game start",
                            "{0}" + " " + "게임까지" + " " + "분" + " " + "시작",
                            "До начала игры" + " " + "{0} минут",
                            "Le jeu commence dans" + " " + "{0}" + " " + "min",
                            "{0} Minuten bis zum Spielbeginn",
                            "El juego empieza dentro de" + " " + "{0}" + " " + "minutos",
                            "比赛开始从{0} 分钟",
                            "ゲーム開始まで{0}分",
                            "Oyunun başına kadar {0} kaldı"
                        )
                );

            // The counterpart to TimeToStart, measured to the end of the game. With 10, English
            // gives '10 minutes till the end of the game'. The Turkish slot has no space before
            // the placeholder, so it gives 'Oyunun sonuna kadar10 kaldı'.
            Dictionary.Add(
                    LocalizationKey.TimeToEnd,
                    new LocalizedString(
                            "{0} minutes till the end of the game",
                            "{0}" + " " + "게임의" + " " + "마지막까지" + " " + "분",
                            "До завершения игры" + " " + "{0} минут",
                            "Le jeu se termine dans" + " " + "{0}" + " " + "min",
                            "{0} Minuten bis zum Spielende",
                            "El juego termina dentro de" + " " + "{0}" + " " + "minutos",
                            "比赛结束为{0} 分钟",
                            "ゲーム終了まで{0}分",
                            "Oyunun sonuna kadar{0} kaldı"
                        )
                );

            // English uses the typographic apostrophe U+2019 in 'Player’s', so code that compares
            // or searches this text must use that character.
            Dictionary.Add(
                    LocalizationKey.PlayerName,
                    new LocalizedString(
                            "Player’s name", "플레이어의 이름", "Имя участника", "Nom de joueur", "Name des Teilnehmers", "Nombre del jugador", "参加者名字", "プレーヤー名", "Oyuncunun adı"
                        )
                );

            // Column header text. The English, German and Spanish slots are the same word,
            // 'Rating'.
            Dictionary.Add(
                    LocalizationKey.PlayerRating,
                    new LocalizedString(
                            "Rating", "평가", "Рейтинг", "Classement", "Rating", "Rating", "等级", "順位", "Reyting"
                        )
                );

            // A single-word caption in every slot, with no placeholder.
            Dictionary.Add(
                    LocalizationKey.Room,
                    new LocalizedString("Room", "방", "Комната", "Pièce", "Raum", "Sala", "房间", "ルーム", "Oda")
                );

            // The arguments are split across lines differently here, but the count is still nine.
            // The Korean slot ends with the single character '…', while English and Russian use
            // three periods. The Chinese slot ends with a trailing space.
            Dictionary.Add(
                    LocalizationKey.LobbyMessage,
                    new LocalizedString(
                        "Waiting for server initialization...", "서버 초기화를 기다리는 중…", "Идёт инициализация игрового сервера...", "Initialisation du serveur est en cours", "Initialisierung des Spielservers ist im Vorgang", "Esperando la inicialización del servidor", "等待服务器初始化... "
                        , "サーバーの初期化中です", "Oyun serveri açılıyor"
                    )
                );

            // A command caption. Downloading and DownloadVideoError below are the in-progress and
            // failure texts for the same action.
            Dictionary.Add(
                    LocalizationKey.DownloadVideo,
                    new LocalizedString(
                            "Download video",
                            "동영상을 다운로드",
                            "Скачать видео",
                            "Télécharger le vidéo",
                            "Video runterladen",
                            "Descargar el vídeo",
                            "下载视频",
                            "ビデオをダウンロードする",
                            "Videoyu indirmek"
                        )
                );

            // The caption for playing a downloaded video. PlayVideoError below covers a damaged
            // file.
            Dictionary.Add(
                    LocalizationKey.PlayVideo,
                    new LocalizedString("View", "전망", "Смотреть", "Regarder", "Schauen", "Ver", "观看", "見る", "Oynat")
                );

            // The English and Russian slots end with three periods, and the Spanish slot uses the
            // single ellipsis character '…'. Their lengths therefore differ by two characters for
            // the same mark.
            Dictionary.Add(
                    LocalizationKey.Downloading,
                    new LocalizedString("Downloading...", "다운로드", "Загрузка...", "Téléchargement est en cours", "Runterladen...", "Descargando…", "在下载", "ダウンロード中", "Yükleniyor")
                );

            // A multi-sentence message with no placeholder. The French slot starts with a space,
            // and the German slot has no final period.
            Dictionary.Add(
                    LocalizationKey.DownloadVideoError,
                    new LocalizedString(
                            "Download failed. Please, check your internet connection and try again later.",
                            "다운로드에 실패했습니다. 당신의 인터넷 연결을 확인하고 나중에 다시 시도하십시오.",
                            "Ох, ох. Ошибка при скачивании видео. Проверьте Ваше соединение с интернетом и попробуйте позже.",
                            " Le téléchargement a échoué. Vérifiez votre connexion Internet et réessayer plus tard.",
                            "Download fehlgeschlagen: Fehler beim Download des Videos. Prüfen Sie bitte die Internetverbindung und versuchen Sie es später noch einmal",
                            "La descarga ha fallado. Comprueba tu conexión a Internet e inténtalo más tarde.",
                            "视频下载错误. 请检查您的网络连接，然后再次试一次",
                            "ビデオをダウンロードできませんでした.ネット接続を確認して再度試みてください.",
                            "Of of! Video indirirken hata meydana gelmiş. İnternet bağlantısını kontrol edip bir daha deneyin."
                        )
                );

            // The English slot ends with a space, and the French and German slots begin with one.
            // All of these are kept in the displayed text.
            Dictionary.Add(
                    LocalizationKey.PlayVideoError,
                    new LocalizedString(
                            "Video file is corrupted. Try to download it again, please ",
                            "비디오 파일이 손상되었습니다. 다시 다운로드 해보 렴",
                            "Ох-хо-хо, Видео-файл повреждён. Попробуйте скачать снова.",
                            " Fichier vidéo est corrompu. S'il vous plaît, essayez le télécharger à nouveau, ",
                            " Video-file ist beschädigt. Versuchen Sie es später noch einmal.",
                            "El archivo de vídeo está dañado. Intenta descargarlo de nuevo.",
                            "视频文件已损坏.请尝试再次下载.",
                            "ビデオファイルが破損しています.再度ダウンロードしてください",
                            "Video dosyası bozuk. Tekrardan indirmeye çalışınız"
                        )
                );

            // The English, Korean and Spanish slots begin with a dash, so the text can follow a
            // result shown before it. The Chinese, Japanese and Turkish slots have no dash and are
            // the same as their TournamentGainHeader texts.
            Dictionary.Add(
                    LocalizationKey.TournamentGain,
                    new LocalizedString(
                            "- your achievement",
                            "-당신의 성과",
                            " - ваше достижение ",
                            "- votre résultat",
                            "- Ihre Leistung",
                            "- tu logro",
                            "你的成绩",
                            "あなたの成績",
                            "Başarınız"
                        )
                );

            // The header above the results. In the Chinese, Japanese and Turkish slots it is the
            // same as TournamentGain, so those languages show the same words in both places.
            Dictionary.Add(
                    LocalizationKey.TournamentGainHeader,
                    new LocalizedString(
                            "You achieved:",
                            "당신은 달성:",
                            "Ваше достижение: ",
                            "Votre résultat ",
                            " Ihre Leistung:",
                            "Has logrado:",
                            "你的成绩",
                            "あなたの成績",
                            "Başarınız"
                        )
                );

            // The Turkish slot is only '.'. It follows an ordinal like the other slots but adds no
            // word.
            Dictionary.Add(
                    LocalizationKey.Place,
                    new LocalizedString("place", "장소", "место", " place", "Ort", "puesto", "排位", "順位", ".")
                );

            // Together with First, Second or Third and Place, the English slots join in that order
            // into 'You took the 1st place'. The English slot ends with a space, so 'You took ' +
            // 'the 1st' needs no added separator.
            Dictionary.Add(
                    LocalizationKey.YouHave,
                    new LocalizedString(
                            "You took ", "당신은했습니다", "Вы заняли", "Vous êtes", "Sie haben…belegt ", "Has ocupado", "您获得", "あなたの獲得分は", "Oldunuz"
                        )
                );

            // English needs a space added before 'place', because neither 'the 1st' nor 'place'
            // carries one. The Turkish slot 'Birinci oldunuz.' is already a full sentence.
            Dictionary.Add(
                LocalizationKey.First,
                    new LocalizedString(
                            "the 1st", "처음으로", "1-ое", "le premier", "der erste", "el primer", "第一", "一位", "Birinci oldunuz."
                        )
                );

            // Same shape as First. The English 'the 2nd' has no surrounding spaces, and the
            // Turkish slot is a full sentence ending with a period.
            Dictionary.Add(
                    LocalizationKey.Second,
                    new LocalizedString(
                            "the 2nd", "두 번째", "2-ое", "le deuxième", "der zweite", "el segundo", "第二", "二位", "İkinci oldunuz."
                        )
                );

            // Same shape as First and Second. No key exists here for places after the third.
            Dictionary.Add(
                    LocalizationKey.Third,
                    new LocalizedString(
                            "the 3rd", "삼분의", "3-тье", "le troisième", "der dritte", "el tercer", "第三", "三位", "Üçüncü oldunuz."
                        )
                );

            // The header for players who were knocked out. The English, Korean, Japanese and
            // Turkish slots hold the same English sentence, so those four languages show identical
            // text.
            Dictionary.Add(
                    LocalizationKey.TournamentGainHeaderLose,
                    new LocalizedString(
                            "You dropped out of Tournament",
                            "You dropped out of Tournament",
                            "Вы выбыли из турнира",
                            "Vous avez laissé tomber hors de tournoi",
                            "Sie fielen dem Tunier aus",
                            "Has abandonado el juego.",
                            "您退出了比赛",
                            "You dropped out of Tournament",
                            "You dropped out of Tournament"
                        )
                );
        }
    }
}
