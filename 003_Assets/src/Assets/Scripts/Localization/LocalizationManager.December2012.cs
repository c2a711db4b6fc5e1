/*
 * Registers four localized texts in the shared static Dictionary of the partial
 * LocalizationManager class: a long tournament-rules text, a short "Get" label, and two prompts
 * about linking a Facebook account, one of which takes a value to insert. Each entry pairs a
 * LocalizationKey with a LocalizedString built from nine positional strings, one for each language
 * that the trailing comments name. InitializeDecember2012 only adds entries and reads nothing
 * back. Dictionary must already hold a non-null instance before it runs, or the first Add fails
 * with a NullReferenceException.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Being private and static, this method can only be called from code inside
        /// LocalizationManager, including its other partial files, and it works only through the
        /// shared static Dictionary. It adds its four keys one after another, in source order. With
        /// the generic Dictionary from System.Collections.Generic, Add throws ArgumentException for
        /// a key that is already present. In that case a second call, or an earlier registration of
        /// any of these keys, stops the method at that entry and leaves the later entries unadded.
        /// </summary>
        private static void InitializeDecember2012()
        {
            // The values here are verbatim @ strings. Their line breaks and the spaces or tabs at
            // the start of each source line are part of the displayed text, so re-indenting this
            // block changes what players see. Inside them, a doubled quote ("") stands for one
            // quote character, as in the German and Spanish league names. Most start with a line
            // break right after @", but the Japanese and Turkish ones do not. The fourth argument,
            // the French slot going by the labels on later entries, is string.Empty, so this key
            // has no French text.
            Dictionary.Add(LocalizationKey.TournamentInstructions, new LocalizedString(
                //english
@"
    CHAOS ARENA Tournaments Regulations
    
    Description 
    CHAOS Tournament - this is your opportunity to go through the new military adventure in the sky, but in an even more rigorous and competitive environment. If you are an experienced pilot - test your fighting skills, fighting on the rigid rules of our tournaments with those who already have significant experience in the management of helicopter gunships. If you're new - prove that you are a rising star, or ... or fall from the sky. The motto of the CHAOS Tournament: In the sky, there will be only one!.
    
    Who can participate
    In tournaments, Regular class - any pilot who has registered a profile in the game. In tournaments, Elite class participation can take only a pilot with a rank not lower than the Colonel.
    Fighters are piloting the machines available to them at the time of the tournament, or at the discretion of the organizers on the specific model of helicopter.
    
    Time  
    Regular tournaments (all 3 Leagues) are held once a week on Saturdays, beginning at: Europe - 16.00 (League 3), 18.00 (League 2), 20.00 (Liga1) GMT;
    USA - 16.00 (League 3), 18.00 (League 2), 20.00 (Liga1) EST;
    Elite tournaments are held once a month, on Sunday, beginning at: 
    Europe - 16.00 GMT
    USA - 18.00 EST

    Detailed schedule of the tournaments can be found on the website game-portal.example – watch for updates of the schedule.

    Registration 
    Registration interface is integrated into the MENU of CHAOS ARENA.
    Registration begins 72 hour before the next tournament and ends 1 hour before the start of the tournament. 
    After registration, before the end of the registration procedure, the amount deposited can be returned in the following cases: participation refusal, or in case of the tournament cancellation.

    Battle regulations
    Tournament duration - 60 minutes (minor time deviations due to technical reasons are possible).
    The minimum number of participants per tournament - 16 people.
    The tournament begins with qualifying rounds.  After two rounds of qualifications best scoring 16 pilots fall directly into the 1/8 final.
    In the first round participate 16 men, forming four gaming zones of 4 players each. In the 1/4 final go 2 pilots with the highest score from each game zone.
    As a result 8 pilots participate in ¼: two gaming zones with 4 participants in each.
    In 1/2 go 2 best fighters from each gaming zone, in total - 4 pilots.
    1/2 final is carried out on one gaming zone, with four pilot fighting.
    The two pilots with the highest score go to the final.
    In the final battle fight 2 people, the winner is ONE!

    Virtual prizes
    Getting into to the 1/8 finals brings to the player a bonus: players bet x 1.
    Getting into to the 1/4 finals brings to the player a bonus: players bet x 3.
    Getting into to the 1/2 final brings to the player a bonus: players bet x 5.
    The second place player gets a bonus: players bet x 10.
    First-place player gets a bonus: players bet x 15.

    Tangible awards
    A list of tangible awards is specified every month. Follow the tournament schedule.

    Additional features
    All fights at all zones are video-logged. After the game the players can review any recorded fight or episode with any player. Use this opportunity to learn the tactics of the enemy and to prepare for the tournament.

    Disqualification 
    Participants can be disqualified by the game administration:
    A. For incorrect and rude remarks towards the players or the administration
    B. For any fact of cheating. Passive behaviour, attempts to avoid combat unreasonably long time and loss of communication simulation are equal to cheating.

    Appeal 
    Appeal against the tournament results or validity of disqualification is held through tech support of CHAOS. Cost of appeal - 10 gold. The administration of the game is obliged to take a decision on the appeal within 2 hours upon filing of the complaint. Subsequent decision of the game administration is final and not subject to further appeal

    Tournament results
    The results of each tournament are placed on the game site. There is a rating of the tournament. Rating - position relative to all the other participants on the number of on-line frags for all-time participation in the tournament, on all gaming zones and all stages.

    Notes:
    To improve the quality of services provided, the game administration reserves the right at any time to revise prices, terms, schedule and the tournament regulations.

    Staff of the development company, associated companies, their relatives, and other affiliates are not eligible to participate in the tournament.",
                //korean
@"
    카오스 아레나 토터먼트 룰

    카오스 토너먼트- 하늘의 새로운 전투의 모험의 기회가 찾아 왔습니다.  더더욱 엄격한 규칙과 경쟁적 환경을 제공할 것입니다.  당신이 능숙한  조종사라면 당신의 전투능력을 테스트해보십시오,  공정한 룰이 적용되는 환경 속에서 당신의 조종 기술을 사용해보십시오. 

    새로운 조종사라면- 떠오르는 별이 되어보십시오, 아니면 반대로 하늘에서 떨어져보십시오(^^)

    이번 카오스 토너먼트의 주제는: 하늘엔 오직 한 명뿐이다.

    누가 참가할 수 있나요?
    토너먼트, 레귤러 클라스: 현재 게임에 등록이 되어 프로파일을 가지고 있는 조종사가 참가 할 수 있습니다.
    토너먼트,엘리트 클라스: colonel  등급보다 높은 조종사가 참가 할 수 있습니다.
    전투에 참가하는 조종사는 자신이 소유하고 있는 헬기를 가지고 토너먼트에 참가 할 수 있습니다. 혹은 주최측에서 특정 모델의 헬리콥터에 한해서 제한할 수 있는 재량권이 있습니다.
    
    시간
    레귤러 토너먼트(총 3 리그) 매주 토요일, 시작시간: 유럽16:00(리그3), 18:00(리그2), 20:00(리그1) GMT 
    미국-16:00(리그3), 180:00(리그2),20:00(리그1) EST;
    엘리트 토너먼트는 한달에 한번 일요일날 실시 됩니다. 
    시작시간
    유럽
    미국
    토너먼트의 자세한 스케줄은 카오스 게임 공식 웹사이트 game-portal.example 에서 업데이트를 확인해주십시오.
    등록
    등록 공간은  카오스아레나 메뉴에 만들어 질 것입니다.
    등록은 토너먼트 시작 72 시간 전부터 시작하여 시작하기 1 시간 전까지 가능합니다.
    등록 후 혹은  등록 과정 중,다음과 같은 이유가 있을 때 환불 받을 수 있습니다. :참가 취소, 혹은 합당한 이유의 취소 시.

    전투 룰
    토너먼트 시간-60분(기술적 이유로 인한 약간의 시간적 편차가 발생 할 수 있습니다.)
    토너먼트 최소 참가인원 수-16명
    토너먼트는 예선전부터 시작됩니다. 두번의 예선전을 거쳐 최고 점수의 16명을 선발한 후 8강전이 진행됩니다.
    첫번째 라운드의 16명의 참가자는 4개의 게임 존에서 4명씩 경기를 하게 됩니다. 4강전을 위해 각게임존에서 최고의 점수를 얻은 두명씩만 남게 됩니다. 
    살아 남은 8명의 참가자는 4강진출자를 가리기 위해  다시 두개의 게임존에서 4명씩 경기를 하게됩니다.
    각 게임존에서 2명씩의 생존자, 즉 4명의 승리자가 다음 라운드에 진출합니다.
    4강전에는 한 개의 게임존 안에서 4명이 서로 싸우게 됩니다.
    점수가 제일 높은 두명이 결승에 진출하게 됩니다.
    마지막 남은 두명중 결국 한명이 최종 승자가 됩니다.

    가상 상금
    16강 진출자 보너스: 베팅한 수 X 1
    8강 진출자 보너스: 베팅한수 X 3
    4강 진출자 보너스: 베팅한 수 X 5
    2등  베팅한수 X 10
    1등 베팅한 수 X 15

    구체적 상금
    구체적 상금은 매달 발표됩니다. 토너먼트 스케줄을 참고하십시오.

    부가 설명
    모든 전투는 녹화가 됩니다. 게임 후 녹화된 동영상을 통해 리뷰해 볼 수 있습니다.  동영상을 통하여 전술과 적의 작전 등을 연구하여 토너먼트를 준비할 수 있는 기회가 될 것입니다.

    실격
    주최측에 의하여 참가자는 실격 될 수 있습니다.
    참가자들에게나 혹은 주최측에 무례하거나 부적절한 언행을 한 선수는 실격 처리됩니다. 
    어떠한 부정행위- 수동적인 행위,오랜 시간 동안 이유 없이 전투를 회피하는 행위 등은  부정행위로 간주됩니다. 

    소청
    토너먼트 결과에 관한 것이나 정당한 사유에 의해 실격된 경우 소청을 받지 않습니다.  소청에 발생 하는 비용은 10 골드입니다. 소청은 사유가 발생한 후 2시간 안에 주최측에 제출하여야 합니다.  주최측의 최종 결정은 번복되지 않습니다.
    토너먼트 결과
    모든 토너먼트의 결과는 게임사이트에 올라갑니다.  토너먼트 결과 순위가 발표됩니다. 
    순위-참가자들의 온라인 킬수, 모든 게임 존의 결과가 반영됩니다. 
    첨부 사항
    더 다은 게임의 환경을 제공하기 위하여 게임비용이나, 조건 및 스케줄 그리고 토너먼트 룰은 변경 될 수  있습니다.

    개발자 및 게임 스태프 및 관련 종사자들은 토너먼트에 참가하지 않습니다.",
                //russian
@"
    Регламент проведения Турниров CHAOS ARENA:

    Описание
    Турниры CHAOS – это Ваша возможность пройти через новые боевые приключения в небе, но в еще более жесткой и конкурентной  среде.  Если Вы опытный пилот - проверьте свои боевые навыки, сражаясь по жестким правилам наших турниров с теми, кто уже имеет серьезный опыт в управлении боевым вертолетом.  Если Вы новичок – докажите, что Вы восходящая звезда, или... или упадите с неба. Девиз турниров CHAOS: В небе останется только один! 

    Кто может участвовать
    В турнирах класса Регулярный - любой пилот, имеющий зарегистрированный профиль в игре.  В турнирах класса Элита участие может принять только пилот со званием не ниже Полковника. 
    Пилоты сражаются на машинах, имеющихся у них на момент турнира, либо по усмотрению организаторов на конкретной модели вертолета.
    
    Время проведения
    Регулярные турниры (все 3 Лиги) проводятся 1 раз в неделю по субботам, начало: Европа – 16.00 (Лига 3), 18.00 (Лига 2), 20.00 (Лига1) GMT; 
    Америка – 16.00 (Лига 3), 18.00 (Лига 2), 20.00 (Лига1) EST;
    Турниры Элита проводятся 1 раз в месяц в воскресенье, начало:
    Европа – 18.00 GMT
    Америка – 18.00 EST

    Подробный график проведения турниров можно увидеть на сайте game-portal.example – следите за обновлениями графика.

    Регистрация 
    Интерфейс регистрации интегрирован в МЕНЮ CHAOS ARENA.
    Регистрация начинается за 72 часа до очередного турнира и заканчивается за 1 час до начала турнира. 
    После  регистрации, до момента окончания процедуры регистрации внесенная сумма может возвращаться в случаях отказа от участия или в случае отмены турнира. 

    Регламент боя
    Продолжительность турнира – 60 минут (возможны небольшие отклонения по техническим причинам).
    Минимальное  количество участников одного турнира – 16 человек.
    Турнир начинается с отборочных туров в которых за два раунда отбирается по очкам 16 сильнейших, которые и попадают сразу в 1/8 финала.
    На первом этапе участвует 16 бойцов, формирующих 4 игровые зоны по 4 игрока в каждом. В 1/4 выходят 2 пилота из каждой игровой зоны, набравшие наибольшее количество очков.
    Итого 8 пилотов принимают участие в 1/4: 2 игровые зоны по 4 участника в каждой.
    В 1/2 выходят по 2 лучших бойца с каждой игровой зоны, итого 4 чел.
    1/2 финала проводится на 1 игровой площадке, на которой сражается 4 пилота. 
    Двое пилотов, набравших большее количество очков, выходят в финал. 
    В финале сражаются 2 человека, победитель – ОДИН!

    Виртуальные призы
    За выход в в 1/8 финала игрок получает бонус в размере: собственная ставка x 1. 
    За выход в в 1/4 финала игрок получает бонус в размере: собственная ставка x 3. 
    За выход в в 1/2 финала игрок получает бонус в размере: собственная ставка x 5. 
    За второе место игрок получает бонус в размере: собственная ставка x 10. 
    За первое место игрок получает бонус в размере: собственная ставка x 15. 

    Материальные призы
    Список материальных призов уточняется каждый месяц. Следите за графиками турниров.

    Дополнительные возможности
    Все бои на всех площадках видео-логируются. По окончании игры игрокам предоставляется возможность просмотреть любой записанный  бой от лица любого игрока. Используйте эту возможность для изучения тактики противника и подготовки к турнирам.

    Дисквалификация
    Участники могут быть дисквалифицированы Администрацией игры:
    А. за некорректные и грубые высказывания в адрес игроков или администрации
    Б. за факт читинга. Пассивность, попытки уклониться от боя необоснованно длительное время и имитация потери связи приравниваются к читингу.

    Обжалование
    Обжалование результатов турнира или правомерности дисквалификации проводится через обращение в Техподдержку CHAOS. Стоимость обжалования – 10 золота. Администрация игры обязана принять решение по обжалованию в течение 2-х дней с момента подачи жалобы. Последующее решение администрации игры является окончательным и дальнейшему обжалованию не подлежит.

    Результаты турниров
    Результаты каждого турнира размещаются на сайте игры. Там же ведется рейтинг всех участников турнира. Рейтинг  - положение относительно всех других участников по количеству он-лайн фрагов за все время участия в турнирах, по всем игровым зонам и всем этапам.

    Примечания: 
    Для улучшения качества предоставляемых услуг, администрация игры оставляет за собой право в любое время пересматривать цены, условия, расписание и регламент турниров.
    Не имеют права принимать участие в турнирах работники компании-разработчика, компаний-партнеров, их родственники.",
                string.Empty,
                //german
@"
    CHAOS ARENA Turnier Vorschriften

    Beschreibung
    Turniere CHAOS ist Ihre Möglichkeit die neuen Schlachtabenteuer in den Wolken zu erleben, aber unter harten und wettbewerbsfähigen Konditionen. Falls Sie einen erfahrenen Pilot sind, überprüfen Sie Ihre fliegerischen Kampffähigkeiten durch unsere harten Turniere mit den erfahrensten Piloten. Falls Sie ein Anfänger sind, beweisen Sie Ihr fliegerisches Talent und zeigen Sei allen, dass Sie ein aufsteigender Stern sind, oder…oder fallen Sie vom Himmel herunter. Das Motto der CHAOS Turniere: nur einer kann in der Luft bleiben
    
    Wer kann teilnehmen
    In den Turnieren der Klasse ""Regulär"" – jeder Pilot, mit dem registrierten Profil im Spiel. In den Turnieren der Klasse ""Elite"" ist die Teilnahme nur für Piloten ab dem Rang eines Obersten möglich. 
    Im Kampf benutzen die Piloten die eigenen Hubschrauber oder ein bestimmtes Modell des Hubschraubers nach Ermessen der Organisatoren.
    
    Turnierzeitraum
    Die reguläre Turniere (alle 3 Ligen) werden 1 Mal pro Woche am Samstag durchgeführt, der Beginn: Europa 16.00 (Liga 3), 18.00 (Liga 2), 20.00 (Liga 1) GMT
    Amerika - 16.00 (Liga 3), 18.00 (Liga 2), 20.00 (Liga) EST;
    Die Turniere Elite werden 1 Mal pro Monat am Sontag durchgeführt:
    Europa – 18.00 GMT
    Amerika – 18.00 EST

    Der ausführliche Turnier-Zeitplan finden Sie unter: game-portal.example. Bitte achten Sie auf mögliche Veränderungen des Zeitplanes!

    Registrierung
    Der Zugang zur Registrierung erfolgt über das Menü von CHAOS ARENA.

    Die Registrierung beginnt 72 Stunden vor dem nächsten Turnier und endet eine Stunde vor dem Turnierbeginn.
    Nach der Registrierung kann der einbezahlte Betrag nur in folgenden Fällen und vor dem Ablauf der Registrierungszeit erstattet werden: 
    - Beteiligungsabsage des Teilnehmers
    - Stornierung des Turniers

    Vorschriften der Schlacht
    Dauer der Turniere – 60 Minuten (geringe Abweichungen aus technischen Gründen sind möglich).
    Mindestteilnehmerzahl ist 16 Personen.
    Das Turnier beginnt mit den Qualifikationsrunden, in denen über zwei Runden die 16 besten Piloten ausgewählt werden, die dann direkt ins 1/8-Finale kommen.
    In der ersten Phase beteiligen sich 16 Piloten, die 4 Spielzonen bilden mit je 4 Spielern pro Spielzone.  Ins Viertelfinale kommen jeweils 2 Piloten aus jeder Spielzone mit dem höchsten Punktestand. Die 8 Piloten werden im Viertelfinale in 2 Spielzonen mit je 4 Spielern pro Spielzone aufgeteilt.

    Im Halbfinale wird eine Schlacht auf einer Spielzone mit 4 Piloten durchgeführt.  Die zwei besten Piloten, mit den meisten Punkten, erreichen das Finale. Im Finale kämpfen 2 Piloten, um den Sieger zu ermitteln. 

    Virtuelle Siegerpreise
    Für die 1/8 Finale Qualifikation bekommt der Pilot einen Bonus in der Höhe von: eigener Einsatz x 1
    Für die 1/4 Finale Qualifikation bekommt der Pilot einen Bonus in der Höhe von: eigener Einsatz x 3
    Für die 1/2 Finale Qualifikation bekommt der Pilot einen Bonus in der Höhe von: eigener Einsatz x 5
    Für den zweiten Platz bekommt der Pilot einen Bonus in der Höhe von: eigener Einsatz x 10
    Für den ersten Platz bekommt der Pilot einen Bonus in der Höhe von: eigener Einsatz x 15

    Sachpreise
    Die Liste der Sachpreise wird jeden Monat ausgeschrieben. Folgen sie dem Turnierplan. 

    Die zusätzlichen Möglichkeiten
    Alle Kämpfe werden auf Video protokolliert. Nach dem Ende des Spieles können die Piloten jeden Kampf aus der Sicht jedes Spielers nachschauen. Nutzen Sie diese Möglichkeit um die Taktik des Gegners zu erlernen und um sich auf die Turniere vorzubereiten.

    Disqualifizierung
    Zur Disqualifizierung der Teilnehmer kann das Folgende führen: 
    A.	Inkorrekte, grobe und unhöfliche Äußerungen an die Spieler und die Spielleitung;
    B.	Betrug. Passivität, der Versuch eine längere Zeit dem Kampf auszuweichen wird dem Betrug gleichgestellt.

    Berufung
    Berufung auf die Turnierergebnisse oder die Rechtmäßigkeit der Disqualifizierung werden durch Schreiben an den technischen Support CHAOS durchgeführt. Die Kosten einer Berufung betragen 10 Gold. Die Spielleitung ist verpflichtet, eine Berufungsentscheidung innerhalb von 2 Stunden ab Vorlage der Beschwerde zu treffen. Anschließendes Urteil der Spielleitung ist endgültig und nicht anfechtbar.

    Turnierergebnisse
    Die Ergebnisse jedes Turniers werden auf der Webseite des Spieles platziert. Dort wird auch die Ratingliste aller Teilnehmer geführt. Rating ist eine Position relativ zu allen anderen Teilnehmern über die Zahl der on-line Frags für die ganze Zeit der Teilnahme an dem Turnier in allen Bereichen und allen Stufen.

    Vermerke
    Um die Qualität der Dienstleistungen zu verbessern, behält sich die Spielleitung das Recht vor, jederzeit die Preise, Bedingungen und Bestimmungen des Turnierplans zu überarbeiten.

    Kein Recht zur Teilnahme an den Turnieren haben Arbeiter des Entwicklerunternehmens, Partnerunternehmens, seine Verwandten und andere affiliierte Personen.",
                //spanish
@"
    Reglamento de torneos CHAOS ARENA:

    Descripción
    Los torneos CHAOS son tu oportunidad de vivir nuevas aventuras militares en el cielo, pero en un ambiente aún más riguroso y competitivo. Si eres un piloto experimentado, pon a prueba tus habilidades de combate luchando según las reglas rígidas de torneos contra los que ya tienen experiencia en el manejo de helicópteros artillados. Si eres un principiante, demuestra que eres una futura estrella o…o cáete del cielo. El lema de los torneos CHAOS: En el cielo se quedará sólo uno!
 
    Quien puede participar
    El los torneos de clase Regular puede participar cualquier piloto que tiene un perfil registrado. Para los torneos de clase Élite son aptos sólo los pilotos de rango Coronel y superior.
    Los pilotos luchan en las máquinas que tienen disponibles o en un modelo específico de helicóptero determinado por los organizadores.

    Horarios
    Torneos de clase Regular (las 3 Ligas) se realizan una vez a la semana los sábados. 
    Europa: 16.00 (Liga 3), 18.00 (Liga 2), 20.00 (Liga 1) GMT
    América:  16.00 (Liga 3), 18.00 (Liga 2), 20.00 (Liga 1) EST;
    Torneos de clase Élite se realizan una vez al mes los domingos.
    Europa:  18.00 GMT
    América:  18.00 EST

    Los horarios detallados se puede ver en el sitio web game-portal.example. Seguid atentos a las novedades.

    Inscripción
    La inscripción se realiza en el menú de CHAOS ARENA.
    La inscripción empieza 72 horas antes del próximo torneo y termina 1 hora antes de su comienzo. 
    Costo de la inscripción:
    Título	Costo
    Torneos de clase Regular	Liga 3 ""Principiantes - Tenientes segundos"": 5 oros;
    Liga 2 ""Capitanes - Coroneles"": 10 oros;
    Liga 1 ""Generales y superior"": 15 oros
    Torneos de clase Élite	200 oros

    La suma pagada puede ser devuelta en los casos de retirada del torneo o cancelación del torneo. 

    Reglamento de combate
    El torneo dura 60 minutos (puede haber pequeñas desviaciones debido a razones técnicas).
    El número mínimo de participantes es 16.
    El torneo comienza con la fase de clasificación de dos rondas en la que según los puntos ganados se eligen los 16 mejores pilotos que entran directamente a octavos de final.
    En la primera fase participan 16 pilotos formando 4 zonas de juego de 4 jugadores en cada zona.  Dos pilotos de cada zona de juego con el mayor número de puntos clasifican a cuartos de final.
    Así 8 pilotos participan en curators de final: 2 zonas de juego de 4 jugadores en cada zona.
    Dos mejores pilotos de cada zona, 4 jugadores en total, clasifican a semifinales.
    Las semifinales se juegan en una sola zona donde luchan los 4 pilotos. Dos jugadores con el mayor número de puntos clasifican a la final. En la batalla final luchan 2 personas, sólo UNO será el ganador!

    Atención: cuanto mayor sea el rango del oponente caído, más puntos consigue el ganador.

    Premios virtuales
    Por clasificar a octavos de final el jugador recibirá un bono de: su propia puesta x 1
    Por clasificar a cuartos de final el jugador recibirá un bono de: su propia puesta x 3
    Por clasificar a semifinales el jugador recibirá un bono de: su propia puesta x 5
    Por segundo lugar el jugador recibirá un bono de: su propia puesta x 10
    Por primer lugar el jugador recibirá un bono de: su propia puesta x 15

    Premios materiales
    La lista se hace cada mes. Seguid el calendario de torneos.

    Posibilidades adicionales
    Todas las batallas se graban. Al final del torneo los jugadores tienen la posibilidad de ver el vídeo de cualquier batalla desde la vista de cualquier jugador. Aprovechad esta oportunidad para conocer las tácticas del enemigo y prepararse para los torneos.

    Descalificación
    Los participantes pueden ser descalificados por los administradores del juego.
    A.	por las declaraciones indelicadas y groseras sobre los jugadores o la administración
    B.	por una trampa. La inacción, los intentos de eludir el combate durante el tiempo excesivamente largo y la simulación de pérdida de comunicación son  equivalentes a una trampa.

    Apelación
    Para apelar los resultados de torneos o la legalidad de la descalificación hay que ponerse en contacto con el soporte técnico de CHAOS.  La apelación cuesta 10 oros. La administración del juego está obligada a tomar una decisión sobre la apelación durante los dos días siguientes a la presentación de la queja. La decisión de la administración del juego es final y no está sujeta a apelaciones.

    Resultados de torneos
    Los resultados de cada torneo se colocan en el sitio web del juego. También hay un rating de cada jugador del torneo. Un rating es la posición de un jugador  con respecto a todos los demás participantes según el número de on-line frags conseguidos en todas las zonas  de juego  y fases de torneo.

    Notas:
    Para mejorar la calidad de los servicios prestados, la administración del juego se reserva el derecho a revisar los precios, términos, horarios y reglamento de torneos en cualquier momento.

    No son elegibles para participar en los torneos los empleados de la empresa desarrolladora, los empleados de las  empresas asociadas, sus familiares y otros afiliados.",
                //chinese
@"
    CHAOS TOURNAMENT比赛规则

    说明
    CHAOS比赛提供给玩家们在激烈环境中超吸引人的空战机会.如果你已经是有经验的飞行员，你可以在空战中与经验相当的对手较量，检测你的实战技巧.要是你是新飞行员，那你可以证明你的天分.CHAOS比赛口号：在天空中，只会有一名飞行员.
    
    参加条件
    “定期比赛”每个有设定档的飞行员都可以参加.你的军衔应该超过Colonel可以参加“精英比赛”. 
    战斗时飞行员可以用他拥有的直升机，或在具体比赛指定的直升机.

    举行时间
    定期比赛（包括三级联赛）每个星期六举行，
    欧洲 16.00  （第三级）, 18.00 (第二级)，20.00 （第一级）开始（GMT）
    美国16.00  （第三级）, 18.00 (第二级)，20.00 （第一级）开始（EST）
    精华比赛每个月一次星期天举行，
    欧洲 18.00  开始（GMT）
    美国 18.00  开始（EST）
    
    详细比赛时间表可以看到在game-portal.example 网站，注意时间表更新.
    
    注册程序
    CHAOS TOURNAMENT菜单包括注册界面.
    注册在比赛72 小时前开始，在比赛开始1小时前结束.
    注册成功后，在注册还没结束的时候，飞行员决定不参加比赛或比赛取消了，可收回赌注. 

    空战规则
    全比赛延续时间是60分钟 （延续时间可以变化由于技术的问题）.
    参加者不得少于16位飞行员.
    比赛包括排位赛，排位赛最高的16飞行员可继续在八分之一决赛角逐.
    在八分之一决赛16飞行员分为4个房间，每个房间4位飞行员， 然后每个房间有两位最高的飞行员可进入到四分之一决赛,
    8位飞行员参加四分之一决赛， 他们分为2个游戏房间，一房间4位飞行员.从每个房间2位继续战斗在半决赛，共有4位最高的飞行员 .
    半决赛只有1个游戏房间，4位飞行员.
    2位最高的飞行员进入决赛.
    决赛只有2位玩家，冠军是1个人. 

    虚拟奖品
    进入八分之一决赛的玩家获得他赌注*1
    进入四分之一决赛的玩家获得他赌注*3
    进入半决赛的玩家获得他赌注*5
    第二飞行员获得他赌注*10
    冠军获得他赌注*15
    
    实物奖品
    实物奖品名单每个月变化.注意时间表更新.
    
    补充可能性
    每个空战在每个房间都录制视频. 比赛完成后，玩家可以观看任何空战视频.利用这个机会学习对手的战术，并为下一个比赛做好准备.
    
    取消资格
    游戏管理者有权取消玩家游戏资格.
    甲．	不得当或粗鲁的言论
    乙．	外挂欺诈，包括被动， 长时间不参战，离线等.
    
    上诉程序
    比赛成绩或取消资格的飞行员可以像CHAOS技术支持投诉.上诉价格是10金币.游戏管理者将在2天内作出相应决定. 这个决定是最终的，不可再次上诉.
    
    比赛成绩
    每个比赛成绩都在游戏网站刊登. 那儿还有参加者名单和评级.评级是相对于所有参加者的位置包括所有的游戏房间和比赛一段在线杀害的数量.
    
    附注
    为了改善提供的服务，游戏管理有权随时修改价格，条款，时间表，比赛规则等
    
游戏的制作商以及其他与公司有关的人无权参加比赛",
                //Japanese
@"カオス・アリーナ・トーナメント大会規約
	カオス・トーナメントは,空中での新しい軍事アドベンチャーの体験です.但しその環境はより過酷で敵も強くなっています.もし経験豊富なパイロットなら,戦闘テクニックを試し,このトーナメントの厳しい規則に従って,ヘリコプターの銃撃戦をくぐりぬける十分な経験を積んだ相手と戦ってください.もし新米パイロットなら,期待の星であることを示すか,駄目なら空から落ちてしまうことになります.カオス・トーナメントのモットーは,「空に残るのは一人だけ！」です.
	
	参加要件
	通常クラスのトーナメントには,ゲームにプロフィールを登録したパイロットなら誰でも参加できます.エリートクラスのトーナメントには,大佐Полковника級以上のパイロットのみが参加できます.
	各パイロットが使用する機種は,トーナメント時に所有しているものか,ゲーム管理者の判断による特定のモデルとします.
	
	実施時間
	通常のトーナメント（全３リーグ）は週一回,土曜日に行われます.開始時間は欧州ではGMT16:00（第３リーグ）,18:00（第２リーグ）,20:00（第１リーグ）,アメリカがEST16:00（第３リーグ）,18:00（第２リーグ）,20:00（第１リーグ）とします.
    エリートクラストーナメントは,月１回日曜に開催され,開始時間は欧州がGMT18:00,アメリカがEST18:00です.
	トーナメントの実施予定については,game-portal.exampleに掲載しますので,更新情報をご覧ください.
	
	登録
	登録は,カオス・アリーナのメインメニュー画面から行います.
	登録は次のトーナメント開始72時間前から１時間前まで受け付けます.
	登録後,受付時間以内であれば,参加が認められない場合,またはトーナメント中止の場合に限って,支払ったデポジットは返金されます.
	
	試合規則
	トーナメント実施：60分間（技術的な理由による若干のプラスマイナスがあり得る）
	一トーナメントの最小参加者数：16名
	トーナメントは予選から始まり,得点によって２ラウンドで上位16名が1/8決勝に進みます.
	16名は４名ずつ４つのゲームゾーンに分かれます.各ゾーンから得点上位２名のパイロットが準々決勝に進みます.
	準々決勝では計８名が４名ずつの２ゾーンに分かれて参加します.
	準決勝は一つのゲームエリアで４名のパイロットが戦います.
	このうち得点上位の２名が決勝に進みます.
	決勝で戦う２名のうち,勝利するのは一人だけです！
	
　バーチャル賞
	1/8ファイナルに進んだプレイヤーにはボーナスとして,賭け金１が与えられます.
	準々決勝に進んだプレイヤーにはボーナスとして,賭け金３が与えられます.
	準決勝に進んだプレイヤーにはボーナスとして,賭け金５が与えられます.
	準優勝したプレイヤーにはボーナスとして,賭け金10が与えられます.
	優勝したプレイヤーにはボーナスとして,賭け金15が与えられます.
	
    賞品
	賞品（物品）の内容は毎月更新されます.トーナメントの予告を参照してください. 
	
	その他
	各ゾーンでのすべての試合はビデオに記録されています.ゲーム後,プレイヤーは任意の試合記録を再生することができます.これを利用して敵の戦略を確認し,以後のトーナメントに備えてください.
	
	失格
	以下の場合につき,参加者はゲーム管理者により失格とされることがあります.
	A.他のプレイヤーや管理者に不適切な暴言を発した場合
	B.不正行為を行った場合.積極性の欠如,特段の理由なく長時間にわたり戦闘を避けること,通信不能を装う場合も不正行為と見なされます.
	
	意義申し立て
	トーナメントの結果や失格の妥当性についての異議申し立てはカオスのテクニカルサポートを通じて行われます.申し立て費用は金貨10枚分です.ゲーム管理者は申し立てから２時間以内に決定を下す義務を負います．管理者の決定は最終的なもので,さらに異議を表明することはできません.
	
	試合結果
	各トーナメントの結果はゲームのHPに掲示されます.トーナメントのランキングが発表され,過去のトーナメントでの参加を通じたすべてのゲームゾーン,すべてのステージにおけるオンライン殺傷数を他の全参加者と比較した順位が分かります.
	
	注：
	提供するサービスの質向上を目的として，ゲーム管理者は任意の機会に料金，条件，スケジュール，トーナメント規則を改訂する権利を有します.
	
	開発会社や関連会社の社員,親族や関係者がトーナメントに参加することはできません.
",
                //turkish
@"CHAOS ARENA Turnuvaların kuralları
				
    Tanım
	CHAOS Turnuvaları – yeni daha zor, daha sert gökyüzünde macera yaşama imkanı. Tecrübeli pilotsanız, yeteneklerinizi, zor kuralları olan turnuvalarımızda, tecrübeli oyuncularla savaşarak deneyin. Acemiyseniz, doğacak yeni yıldızın siz olduğunu ıspat ediniz, ya da... gökten düşünüz. CHAOS’un ilkesi: gökte sadece bir pilot kalabilir!
	
	Kim katılabilir
	Düzenli turnuvalara resmi profil sahibi olan herhangi pilot katılabilir. Elit turnuvalara katılmak için, bir pilot en azından Albay olmalıdır. Oyuncular, turnuva süresinde sahip oldukları helikopterleri kullanacaklardır. Oyunda, kullanıcılara belirli bir model helikopter verilecektir.
	
	Tarife
	Düzenli turnuva (3 lig) haftada bir defa, Cumartesi günü yapılır. Başlangıç zamanı: Америка – 16.00 (Лига 3), 18.00 (Лига 2), 20.00 (Лига1) EST; Amerika – 16.00 (lig 3), 18.00 (lig 2), 20.00 (lig 1) EST
	
	Elit turnuvalar ayda bir defa, Pazar günü düzenlenir. Başlangıç zamanı:
	Avrupa 18.00 GMT
	Amerika 18.00 EST
	
	Turnuvaların ayrıntılı programını game-portal.example sitesinde görebilirsiniz. Program değişebilir.
	
	Kayıt
	Turnuvaya katılmak için CHAOS ARENA’nın MENÜ’sünden kaydolabilirsiniz
	Kayıt, her turnuvadan 72 saat önce başlar ve turnava 1 saat başlamadan önce bitir.
	Kaydolduktan sonra, registre bitmeden önce, turnuvadan vazgeçerseniz ya da turnuva iptal olursa ödediğiniz para geri verilir.
	
	Savaşın kuralları
	Turnuvanın süresi 60 dakika (teknik sebeplerinden dolayı küçük farklılıklar olabilir).
	Her turnuvaya en az 16 oyuncu katılmalı.
	Turnuva eleme yarışmalarından başlıyor. Eleme yarışmalarında kazandıkları puanlara göre, 1/8 finale kalan 16 en iyi oyuncu seçilir.
	Birinci etaba 16 oyuncu katılır, 4 oyun alanı oluşturulur ve her alanda 4 kişi oynar. Her alandan en çok puan kazanan 2 pilot çeyrek finale kalır.
	1/4 finale toplam 8 pilot kalır. (her oyun alanından 4 kişi).
	1/2 finale her oyun alanından 2 en iyi savaşçı kalıyor, toplam 4 kişi.
	1/2 final 4 pilotun savaştığı alanda yapılır.
	En çok puan kazanan iki pilot finale kalır.
	Finalde iki kişi savaşacak, sadece BİRİ kazanabilir!
	
	Sanal hediyeler
	1/8 finale kalan oyuncu yatırdığı bahis tutarını geri alır
	1/4 finale yükselen oyuncu yatırdığı bahis tutarını 3 katını alır
	1/4 finale yükselen oyuncu yatırdığı bahis tutarını 5 katını alır
	İkinci olan oyuncu  bahis tutarını 10 katını alır
	Birlinci olan oyuncu  bahis tutarını 10 katını alır
	
	Maddi hediyeler
	Maddi hediyelerin listesi her ay yenilenir. Turnava programlarını takip edin.
	
	Ek fırsatlar
	Bütün noktalardaki savaşlar videoya kaydedilir. Oyun bitince oyuncular her savaşı herhangi oyuncunun görüntüsünden izleyebilirler. Düşman taktiğini öğrenip turnavalara hazırlanmak için bu imkanı kullanabilirsiniz.
	
	Diskalifiye etme
	Katılımcılar şu hareketlerden dolayı diskalifiye edilebilirler:
	A. oyunculara ya da yönetime karşı kaba konuşmalar 
	B. Hile. Pasiflik, sebepsizce savaştan kaçma girişimleri ve irtibat kaybetmiş gibi davranmak hile sayılır
	
	Temyiz etme
	Turnavanın sonuçlarını ya da diskalifiyeyi CHAOS’un servise başvurup temyiz edebilirsiniz. Temyiz ücreti – 10 altın. Oyun yönetimi, şikayeti aldıktan 2 gün sonra karar vermelidir. Verilen karar kesindir ve temyiz edilemez.
	
	Turnuvaların sonuçları
	Her turnuvanın sonuçları ve her oyuncunun reytingi oyunun sitesinde yerleştirilir. Reyting; başka oyunculara göre butün turnuvalar için aldığınız online frag sayınız.
	
	Not:
	Servis kalitesini geliştirmek için, oyun yönetimi, turnuvaların fiyatlarını, şartlarını, programını ve kurallarını her zaman değiştirebilir.
	Oyunu geliştiren firmanın çalıştığı, partner firmaların çalışanları ve akrabaları turnuvalara katılamaz."
            ));

            // This is a plain nine-value entry with no placeholders. By the trailing labels, the
            // order is English, Korean, Russian, French, German, Spanish, Chinese, Japanese,
            // Turkish. The labels are the only guide to which position is which language, so keep
            // a new translation in the same position as its label.
            Dictionary.Add(LocalizationKey.Get, new LocalizedString(
                "Get",  //ENGLISH
                "얻다", //KOREAN
                "Получить", //RUSSIAN
                "obtenir", //French
                "Bekommen", //German
                "Recibir", //Spanish
                "接受", //Chinese
                "受ける", //Japanese
                "Almak" //Turkish
                ));
            // Each translation contains {0}, a composite-format placeholder. If the caller fills
            // it through string.Format, it must supply at least one argument, and a literal brace
            // added to any translation would have to be doubled ({{ or }}) to avoid a
            // FormatException. The placeholder sits at different points in the sentence for
            // different languages; the caller need not care, because the formatter puts the value
            // wherever {0} appears.
            Dictionary.Add(LocalizationKey.WouldYouLikeToLinkYourFacebookAccountAndGet, new LocalizedString(
                "Would you like to link your Facebook account and get {0}?", //english
                "당신은 당신의 Facebook 계정을 연결하고 얻을시겠습니까 {0}?", //korean
                "Вы хотите привязать аккаунт с Facebook и получить {0}?", //russian
                "Voulez-vous lier votre compte Facebook et obtenir {0}?", //French
                "Möchten Sie Ihr Facebook-Profil verlinken und {0} Gold erhalten?", //German
                "Quieres vincular tu cuenta con Facebook y recibir {0}?", //Spanish
                "你是否想连接你Facebook与你游戏设定档,并收到 {0}?", //Chinese
                "あなたは、自分のFacebookのアカウントをリンクし、取得したいと思います {0}?", //Japanese
                "Profilinizi Facebook’a bağlayarak {0} almak ister misiniz?" //Turkish
                ));
            // This prompt is the one without a placeholder and is registered under a separate key.
            // Code that has no value to insert can show this text directly, without formatting it.
            Dictionary.Add(LocalizationKey.WouldYouLikeToLinkYourFacebookAccount, new LocalizedString(
                "Would you like to link your Facebook account?", //english
                "당신은 당신의 Facebook 계정을 연결 하시겠습니까?", //korean
                "Вы хотите привязать аккаунт с Facebook?", //russian
                "Voulez-vous lier votre compte Facebook?", //French
                "Möchten Sie Ihr Facebook-Profil verlinken?", //German
                "Quieres vincular tu cuenta con Facebook?", //Spanish
                "你是否想连接你的·Facebook与你游戏的设定档?", //Chinese
                "あなたは、自分のFacebookのアカウントをリンクし?", //Japanese
                "Eğer Facebook hesabınızı bağlamak ister misiniz?" //Turkish
                ));
        }
    }
}
