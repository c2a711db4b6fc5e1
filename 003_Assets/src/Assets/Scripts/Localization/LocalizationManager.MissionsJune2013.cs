/*
 * Fills the localization table with the text for a set of missions: radio messages, full mission
 * titles, short titles and briefing descriptions, each under its own LocalizationKey. The private
 * static method MissionsJune2013 makes one Dictionary.Add call per key on the class's static
 * Dictionary, in the order written, and does nothing else. Every entry is a LocalizedString built
 * from nine strings passed by position. All calls use one fixed language order: English, Korean,
 * Russian, French, German, Spanish, Chinese, Japanese, Turkish. Because the position alone decides
 * the language, adding, removing or swapping a string in any call moves the text into the wrong
 * language slots.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.Localization
{
public static partial class LocalizationManager
{
    //Missions June 2013
    #region

    private static void MissionsJune2013()
    {
        // Starts the RadioM2x group of radio lines, which cover the port defence against
        // helicopters. If Dictionary is a generic Dictionary, Add throws ArgumentException when a
        // key is already present. In that case each key here must be new to the table, and the
        // method must not run twice on the same table.
        Dictionary.Add(LocalizationKey.RadioM20, new LocalizedString(
          "Raptor-1, enemy helicopters are approaching, protect the port, reinforcement will arrive soon",
          "적 접근 랩터-1 헬기 포트를 보호, 보강 곧 도착할 것입니다",
          "Raptor-1, приближаются  вертолеты противника, защищайте порт, скоро прибудет подкрепление",
          "Raptor 1-hélicoptères qui s'approchent ennemi, protéger le port, les renforts arriveront bientôt",
          " Raptor-1 die feindlichen Hubschrauber nähern sich, schützen Sie den Hafen, bald wird die Verstärkung eintreffen",
          " Raptor-1, se nos están acercando los helicópteros enemigos, proteged el puerto,  pronto llegarán los refuerzos ",
          "RAPTOR-1敌人的直升机在接近，保护港口吧，援兵已在路上",
          "ラプターⅠ、敵のヘリコプター群が接近中．港を防衛せよ、間もなく援護も到着する． ",
          "Raptor-1, düşmanın helikopterleri yaklaşıyor, limanı savunun, birazdan takviye gelecek"
      ));

        // Every call has exactly nine arguments, and this one shows the order clearly: the first
        // is English and the ninth is Turkish. Leaving out one translation would not drop a single
        // language. It would shift every later string down by one slot, or fail to compile if the
        // constructor needs all nine.
        Dictionary.Add(LocalizationKey.RadioM21, new LocalizedString(
          "Raptor-1, enemy armed boats are coming from the sea",
          "가까운 바다 보트에 랩터-1, 무장 한 적",
          "Raptor-1, с моря приближаются вооруженные катера противника",
          "Raptor-1, à proximité des bateaux de mer ennemi armé",
          "Raptor-1, die bewaffneten Boote des Feindes nähern sich aus dem Meer",
          "Raptor-1, desde el mar se nos están acercando los barcos enemigos bien armados",
          "RAPTOR-1，敌人的军舰在靠近",
          "ラプターⅠ、海から敵の武装ボートが接近中． ",
          "Raptor-1, denizden düşmanın silahlı botları yaklaşıyor"
      ));

        // The call sign is written in Latin letters in most languages but changes form across
        // entries. Korean uses 랩터-1, Japanese uses ラプターⅠ, and the Chinese text of RadioM20–M22
        // uses RAPTOR-1 in capitals. A case-sensitive search for "Raptor-1" therefore misses
        // several strings when renaming the call sign.
        Dictionary.Add(LocalizationKey.RadioM22, new LocalizedString(
          "Raptor-1, destroy the remaining enemy forces",
          "랩터-1, 나머지 적군을 파괴",
          "Raptor-1, уничтожьте оставшиеся силы противника",
          "Raptor-1, détruire les forces ennemies restantes",
          "Raptor-1, zerstöre die restlichen feindlichen Kräfte",
          "Raptor-1, destruid las fuerzas enemigas restantes",
          "RAPTOR-1，将敌人的部队摧毁",
          "ラプターⅠ、敵の残存戦力を殲滅せよ．",
          "Raptor-1, kalan düşmanları imha ediniz"
      ));

        // This is the longest radio line in the group. The repeated "escort ship is destroyed" is
        // part of the radio phrasing and is kept in every language. The German version splits it
        // into separate sentences ending in exclamation marks. Any edit to the message has to be
        // made in all nine strings.
        Dictionary.Add(LocalizationKey.RadioM30, new LocalizedString(
        "Raptor-1, escort ship is destroyed, I repeat, escort ship is destroyed, the radar shows enemy helicopters approaching in the east, destroy them!",
          "랩터-1, 호위 선박이 파괴되고, 내가 반복, 호위 선박이 파괴되고, 레이더 동쪽에있는 적의 헬기의 접근 방식을 보여주고, 그들을 얻을!",
          "Raptor-1, корабль охранения уничтожен, повторяю, корабль охранения уничтожен, радар показывает приближение вертолетов противника с востока, займитесь ими!",
          "Raptor-1, navire d'escorte est détruit, je le répète, navire d'escorte est détruit, le radar montre l'approche des hélicoptères ennemis à l'est, les obtenir!",
        "Raptor-1 Das Schutzschiff wurde vernichtet! Ich wiederhole, das Schutzschiff wurde vernichtet! Das Radar zeigt an das die feindlichen Hubschrauber aus Osten anfliegen. Vernichten sie die feindlichen Hubschrauber!",
          "Raptor-1, buque patrulla destruido, repito, buque patrulla destruido, según el radar se están acercando los helicópteros enemigos desde el este, ¡encargaos de ellos!",
          "Raptor-1, 护卫舰已被消灭，我再说一遍，护卫舰已被消灭， 雷达确认敌人的直升机从东边接近！准备进攻！",
        "ラプターⅠ、護衛船が撃沈した、繰り返す、護衛船が撃沈した、レーダーが 東方より接近する敵のヘリコプター群をとらえている．対応せよ！",
        "Raptor-1, savunma gemisi imha edildi, tekrar ediyorum, savunma gemisi imha edildi, radar, düşmanın helikopterlerinin doğudan yaklaştığını gösteriyor, tedbir alınız"
      ));

        // The 30-second arrival time exists only as text. It appears in each of the nine strings,
        // as "30 seconds", "30초", "30 секунд" and so on. Changing the number means editing every
        // translation, and nothing in this method ties it to a game timer.
        Dictionary.Add(LocalizationKey.RadioM31, new LocalizedString(
            "Raptor-1, Echo-3 is coming, ETA 30 seconds",
            "랩터-1, 당신은 에코 3 분할로 전송 ETA됩니다 30초",
            "Raptor-1, к вам высылается подразделение Echo-3, расчетное время прибытия через 30 секунд",
            "Raptor-1, vous serez envoyé à la division de l'Echo-3, ETA 30 secondes",
            "Raptor-1 Die Einheit Echo-3 wird uns unterstützen , voraussichtliche Ankunftszeit ist in 30 Sekunden",
            "Raptor-1, le enviamos la división Echo-3, debe llegar en 30 segundos",
            "Raptor-1, Echo-3分队已派出你, 预计30秒后抵达",
            "ラプターⅠ、そちらへエコーⅢグループを送った．30秒後に到着予定である． ",
            "Raptor-1, size Echo-3 birliği gönderiyoruz, tahmini varış zamanı 30 saniye sonra"
        ));

        // Announces approaching enemy boats in the RadioM3x sequence. The M3x lines are added in
        // numeric order from M30 to M33. Each key is still a separate entry, so changing or
        // reordering one call does not affect the others.
        Dictionary.Add(LocalizationKey.RadioM32, new LocalizedString(
            "Raptor-1, enemy boats are approaching, destroy them!",
            "랩터-1, 적의 priblazhayutsya 보트가 검사됩니다",
            "Raptor-1, приближаются лодки противника, разберитесь",
            "Raptor-1, approchant les bateaux ennemis, beaucoup",
            "Raptor-1 Die feindlichen Boote nähern sich. Vernichten sie die Boote!",
            "Raptor-1, se están acercando los barcos enemigos, encargaos de esto",
            "Raptor-1, 敌人的军舰在接近！",
            "ラプターⅠ、敵のボートが接近している．対応願う．",
            "Raptor-1, düşmanın botları yaklaşıyor, işe başlayın"
        ));

        // Ends the RadioM3x sequence with the escorted ship entering port. In the Korean string
        // the same sentence appears twice in a row, and it is stored that way. The constructor
        // receives it as a single argument in the Korean slot.
        Dictionary.Add(LocalizationKey.RadioM33, new LocalizedString(
        "Raptor-1, entering the port, thanks for support!",
        "랩터-1, 당신의 지원을 당신을 감사 포트를 입력!랩터-1, 당신의 지원을 당신을 감사 포트를 입력!",
            "Raptor-1, вхожу в порт, спасибо за поддержку!",
            "Raptor-1, entrer dans le port, je vous remercie pour votre soutien!",
            "Raptor-1 Ich treffe im Hafen ein. Ich bedanke mich für die Unterstützung!",
            "Raptor-1, estoy entrando en el puerto, ¡gracias por el apoyo!",
        "Raptor-1, 已进入港口, 多谢支持!",
            " ラプターⅠ、港へ入る．援護に感謝する！ ",
        "Raptor-1, limana giriyorum, desteğiniz için teşekkür ederim!"
      ));

        // Starts the first mission triple: a full title here, a short form under the key with the
        // S suffix, and a briefing under the key with the Description suffix. The other two
        // missions below use the same three-key pattern, so a new mission would need three Add
        // calls with matching keys.
        Dictionary.Add(LocalizationKey.MissionAugustProtectDesant, new LocalizedString(
        "Amphibious Force Protection",
        "착륙 보호",
        "Защита десанта",
        "Protéger l'atterrissage   ",
        "Landungstruppenschutz",
        "Protección de las tropas de desembarco",
        "两栖部队保护",
        "着陸の保護。",
        "Teçhizat savunması"
      ));

        // Keys ending in S hold the short title, here one word in each language. The English and
        // French strings are identical ("Protection"). Matching text across slots is expected, and
        // the position still decides which language each string belongs to.
        Dictionary.Add(LocalizationKey.MissionAugustProtectDesantS, new LocalizedString(
        "Protection",
        "보호",
        "Защита",
        "Protection",
        "Schutz",
        "Protección",
        "保护",
        "保護。",
        "savunma"
      ));

        // Holds the paragraph-length briefing for the protection mission. Here the LocalizedString
        // parenthesis closes on the Turkish line and the Add parenthesis on the next line. Other
        // calls close both together, but all forms produce the same single call with nine
        // arguments.
        Dictionary.Add(LocalizationKey.MissionAugustProtectDesantDescription, new LocalizedString(
        "As a result of the successful operation execution, amphibious carrier of the defense forces reached the destination (port). However, despite the enemy heavy losses, the offensive continues involving air and ground units. It is ordered to protect the assault troops.",
        "작업의 성공의 결과로, 수륙 양용 공격 선 방어 세력은 대상 (포트)를 기록했다. 그러나, 적의 큰 손실에도 불구하고, 그는 공기와 지상 유닛의 활성화와 발전을 계속하고 있습니다.군대를 보호하기 위해 주문을 받았다",
        "В результате успешного проведения операции, десантный корабль сил обороны достиг пункта назначения (порта). Однако, несмотря на значительные потери со стороны противника, он продолжает наступление с задействованием авиационных и наземных подразделений. Получен приказ защитить десант.",
                "À la suite du succès des opérations, l'agression des forces de défense de navires amphibies ont atteint la destination (port). Cependant, malgré les lourdes pertes de l'ennemi, il continue de progresser avec l'activation des unités aériennes et terrestres. Reçu l'ordre de protéger les troupes.",
                "Als Ergebnis der Erfolg der Operationen erreichte das Landungsschiff der Streitkräfte das Ziel (Port). Doch trotz der schweren Verluste des Feindes, fährt er den Angriff fort, unter Einsatz der Luft-und Bodeneinheiten. Den Befehl erhielt, die Truppen zu schützen.",
                "Tras la operación exitosa el barco de desembarco llegó a su destino (puerto). Sin embargo, a pesar de las fuertes pérdidas el enemigo sigue avanzando gracias a la activación de las unidades aéreas y terrestres. Hemos recibido la orden de proteger a las tropas.",
        "多亏有成效的进攻, 两栖舰船到达了目的地港口.  虽然敌人损失大量,  但是他们还是继续进攻, 并使用航空、陆地的分队.  我们接到命令要保护部队",
        "操作の成功の結果として、強襲揚陸艦の防衛軍は先（ポート）に達した。しかし、敵の大きな損失にもかかわらず、彼は空気と地面のユニットの活性化に前進し続けています。部隊を保護するために受注しました",
        "Operasyon başarıyla gerçekleştirildi. Savunma kuvvetlerinin çıkartma gemisi limana vardı. Düşman, büyük kayıplar vermesine rağmen havadan ve karadan saldırmaya devam ediyor. 6.... savunmalıyız.")
      );

        // MissionAugustEscortCaravan
        #region
        Dictionary.Add(LocalizationKey.MissionAugustEscortCaravan, new LocalizedString(
      "Column escort",
      "칼럼과 함께",
      "Сопровождение колонны",
      "Accompagnant la colonne",
      "Kolonnebegleitung",
      "Acompañamiento de la columna",
      "护送坦克纵队",
              "列を伴う。",
              "Tank refakatı"
      ));

        // The mission title just above sits inside a nested #region named after this mission,
        // which groups its three entries. A region directive only affects folding in the editor.
        // It has no effect on what is added or in what order.
        Dictionary.Add(LocalizationKey.MissionAugustEscortCaravanS, new LocalizedString(
      "Escort",
      "반주",
      "Сопровождение",
      "Accompagnement",
      "Begleitung",
      "Acompañamiento",
      "护送队",
              "伴奏。",
              "Refakat"
      ));

        // The escort briefing names the coalition in several spellings: "C.H.A.O.S" in English,
        // Korean, Japanese, French and German, "CHAOS" in Spanish, Chinese and Turkish, and "ХАОС"
        // in Russian. The name is plain text in each string, so a search or rename must cover
        // every one of these forms.
        Dictionary.Add(LocalizationKey.MissionAugustEscortCaravanDescription, new LocalizedString(
      "After successful landing and serious losses on the enemy side, it was decided to expand the offensive to the east in the direction of the enemy outpost. The path is controlled by the C.H.A.O.S coalition forces. Ensure safe moving of the foot-borne column.",
        "적 측면에 성공적으로 착륙하고 심각한 손실 후, 적의 전초 기지의 방향을 동쪽으로 공세를 확대하기로 결정했다.경로는 연합 C.H.A.O.S에 의해 제어됩니다.컬럼의 안전한 도보 승진을 제공합니다",
        "После успешной высадки десанта и серьезных потерь со стороны противника, решено развивать наступление на восток в сторону аванпоста противника. Путь  контролируется силами коалиции ХАОС.  Обеспечить безопасное продвижение пешей колонны.",
                "Après un atterrissage réussi et de lourdes pertes du côté de l'ennemi, décidé d'étendre l'offensive à l'est en direction de l'avant-poste ennemi. Le chemin est contrôlé par les forces de la coalition du C.H.A.O.S. Fournir sûre promotion de la marche de la colonne.",
                "Nach einer erfolgreichen Landung und schwere Verluste auf der feindlichen Seite, beschlossen, die Offensive im Osten zu erweitern in Richtung des Feindes Außenposten. Der Weg wird von den C.H.A.O.S Koalitionstruppen gesteuert. Gewähren Sie sicheres Geleit der Wanderkolonne.",
                "Después del exitoso desembarco de tropas y graves pérdidas del lado enemigo fue decidido ampliar la ofensiva hacia el este en dirección a la avanzada enemiga. El camino está controlado por las fuerzas de la coalición CHAOS. Proporcionar seguridad de la columna terrestre.",
        "登陆成功，敌人受重创后, 我们决定从东面向敌人的前哨展开进攻. 道路被CHAOS联军控制，护送队伍安全通过",
        "成功した着陸し、敵側の重大な損失の後、敵の前哨基地の方向に東へ攻勢を展開することを決めた。パスは連立C.H.A.O.Sによって制御されます。列の安全な歩行のプロモーションを提供します。",
        "Havadan indirme başarılı olduktan sonra, düşmana ciddi kayıp verdirip, doğu kesiminde, düşmanın ileri karakoluna doğru saldırmaya devam edeceğiz. CHAOS koalisyonun kuvvetleri yolu denetim altında tutuyor. Tanklarımızın güvenli şekilde ilerlemesini sağlayın."
        ));
        #endregion

        // Starts the third mission triple, the air base attack. It has the same title, short-title
        // and description keys as the two missions above. Its radio lines are the RadioAugustM3x
        // keys that follow the description.
        Dictionary.Add(LocalizationKey.MissionAugustBaseAttack, new LocalizedString(
        "Air base attack",
        "공군 기지에 대한 공격",
        "Нападение на авиабазу",
        "L'attaque sur la base aérienne",
        "Der Angriff auf die Luftbase",
        "Ataque a la base aérea",
        "空军基地遭受攻击",
        "空軍基地への攻撃。",
        "Hava üssüne saldırı"
      ));

        // The short title for the attack mission, one word or a short verb form per language. In
        // the Japanese string a full stop follows the katakana word. As with every other entry,
        // the text is passed on exactly as written.
        Dictionary.Add(LocalizationKey.MissionAugustBaseAttackS, new LocalizedString(
        "Attack",
        "공격한다",
        "Нападение",
        "Attaquer",
        "Angriff",
        "Ataque",
        "攻击",
        "アタック。",
        "Saldırı"
      ));

        // The briefing places the enemy air base east of the player's position. This matches the
        // eastward push described in the escort briefing above, and it is the target named in the
        // RadioAugustM30–M34 lines.
        Dictionary.Add(LocalizationKey.MissionAugustBaseAttackDescription, new LocalizedString(
     "According to intelligence sources, the enemy airbase is located to the east of our position. The Command decided to destroy the air base. It is ordered to carry out the attack to the complete destruction of enemy forces.",
     "탐사는 우리의 위치 적 공군 기지 동쪽을 발견했다. 명령은 공군 기지를 파괴하기로 결정했다",
     "Разведка обнаружила авиабазу противника восточнее наших позиций. Командованием принято решение уничтожить авиабазу. Атаку осуществлять до полного уничтожения сил противника.",
                "Exploration a découvert l'ennemi est la base aérienne de notre position. Commande a décidé de détruire la base aérienne.",
                "Das Geheimdienst entdeckt eine Luftbase des Feindes östlich von unserer Position. Befehl entschieden, die Luftbase zu zerstören. Den Angriff fortsetzen, bis die vollständige Zerstörung der feindlichen Kräfte.",
                "Según los datos de reconocimiento el enemigo tiene su base aérea al este de nuestra posición. El mando superior decidió destruir la base. Continuar el ataque hasta la destrucción total del enemigo.",
     "侦察到敌人的空军基地在我们的东边. 指挥部下令将敌军空军基地消灭. 继续攻击到敌人彻底被消灭为止",
     "探査は、我々の立場の敵空軍基地東側を発見した。コマンドは、空軍基地を破壊することを決めた。",
     "Radarlarımız,düşmanın hava üssü mevzilerimizin doğusunda olduğunu tespit etti. Komuta kademesi onları imha etmeye karar verdi"
      ));

        // Names the two friendly units Echo-3 and Delta-3. Most languages keep these names in
        // Latin letters, but Korean writes 에코 3 and Japanese エコー3. Renaming a unit therefore needs
        // edits to the native-script forms as well as the Latin ones.
        Dictionary.Add(LocalizationKey.RadioAugustM30, new LocalizedString(
            "Raptor-1, in cooperation with Echo-3 and Delta-3 destroy the enemy air base.",
            "싸움 세력 에코 3 델타 주문 공군 기지 적의 파괴와 협력합니다",
            " Raptor-1, Совместно с Echo-3 и Delta-3 уничтожить авиабазу противника.",
            " En coopération avec les forces combattantes Echo-3 et Delta 3 ordonne la destruction de l'ennemi base aérienne.",
            "Raptor-1, in Zusammenarbeit mit Echo-3 und Delta-3 ordne ich die Vernichtung der feindlichen Luftbase.",
                "Destruir la base aérea enemiga en cooperación con las unidades Echo-3 y Delta 3",
                " 联合Echo-3 和 Delta 3一起把敌人的空军基地消灭",
                "戦闘部隊エコー3、デルタ3受注空軍基地敵の破壊と協力。",
                "Raptor-1, Echo-3 ve Delta-3 ile beraber düşmanın hava üssünü imha edin"
      ));

        // Directs the player at enemy air defence. RadioAugustM34 below reports that defence as
        // destroyed, so the two entries form a request and its outcome in the radio text.
        Dictionary.Add(LocalizationKey.RadioAugustM31, new LocalizedString(
            " Raptor-1, focus on air defence.",
            "랩터-1, 노트, 대출 헬기를 적을 관찰합니다.",
            "Raptor-1, Сосредоточьтесь на ПВО.",
            "Raptor-1, note, d'observer l'ennemi, prêts hélicoptères.",
            " Raptor-1, zerstören Luftabwehr.",
                "Raptor-1, atención, enemigo localizado, encargaos de los helicópteros",
                " Raptor-1, 请注意, 已发现敌人, 直升机准备好防守",
                " ラプター-1は、敵を観察し、融資ヘリに注意してください。",
                "Raptor-1, hava savunması üzerinde toplayın"
      ));

        // Warns of approaching helicopters. Several translations begin with a space, as other
        // entries in this method do. Since the strings are passed unchanged to LocalizedString,
        // that space is part of the stored argument.
        Dictionary.Add(LocalizationKey.RadioAugustM32, new LocalizedString(
            " Raptor-1, watch the radar! Enemy helicopters are approaching.",
            " 랩터-1, 레이더를 주시하라! 적 헬기가 접근 중이다.",
            " Raptor-1, Cледите за радаром! Отмечаю приближение звена вертолетов противника.",
            " Raptor-1, surveillez le radar ! Des hélicoptères ennemis approchent.",
            " Raptor-1, beobachten das Radar! Feindliche Helikoptern nähen.",
                " Raptor-1, ¡mirad el radar! Se nos está acercando una escuadra de helicópteros del enemigo.",
                "Raptor-1, 注意雷达! 敌人的直升机正在靠近",
                "ラプターⅠ、レーダーを監視せよ！敵のヘリコプター群が接近中．",
                "Raptor-1, radarı izleyin! Raptor-1, düşmanın helikopter grubu yaklaşıyor"
      ));

        // Reports the base destroyed. It is the only line in the M3x August group with no call
        // sign, so renaming Raptor-1 or Overlord leaves it unchanged.
        Dictionary.Add(LocalizationKey.RadioAugustM33, new LocalizedString(
            " The enemy airbase destroyed.",
            "적의 기지 파괴",
            " База противника уничтожена.",
            "base de l'ennemi détruit.",
            "Die feindliche Luftbase ist zerstört.",
            " la base enemiga ha sido destruida",
            " 敌人的空军基地已被消灭",
            "破壊された敵の基地。",
            "Düşmanın üssü imha edildi"
      ));

        // Addressed to Overlord rather than Raptor-1. Korean and Japanese translate that name into
        // words (대군, 覇王), while the other languages keep "Overlord" in Latin letters. A rename has
        // to treat those two slots separately.
        Dictionary.Add(LocalizationKey.RadioAugustM34, new LocalizedString(
             " Overlord, enemy air defence in the air base area destroyed, I repeat, Enemy air defence destroyed!",
            " 대군, 공군 기지 주변으로 공기가 방어 다시 억제가 적 방공망을 억제!",
            "Overlord, ПВО противника в районе авиабазы подавлено, повторяю, ПВО противника подавлено!",
            "Overlord, la défense aérienne autour des bases aériennes supprimée, encore une fois, a supprimé les défenses aériennes de l'ennemi!",
            "Overlord, feindliche Luftabwehr im Bereich der Luftbase ist zerstört, ich wiederhole, die Luftabwehr ist zerstört!",
                "Overlord, las defensas aéreas enemigas han sido suprimidas, repito, defensas aéreas enemigas suprimidas",
                " Overlord, 空军基地方面敌人的防空被压制，再次重复，敌人的防空被压倒! ",
                " 覇王、空軍基地の周りの空気の防御は、敵の防空を抑制し、再び、抑制！",
                "Overlord, hava üssü bölgesindeki düşmanın hava savunması bastırıldı, tekrar ediyorum, düşmanın hava savunması bastırıldı!"
      ));

        // Starts the RadioAugustM2x group. Its text, about the safe advance of a foot-borne
        // column, matches the escort mission. The August radio keys are not added in numeric
        // order: M30–M34 come first, then M20–M23, then M10–M13. Each Add still registers its own
        // key.
        Dictionary.Add(LocalizationKey.RadioAugustM20, new LocalizedString(
            " Order to ensure safe advance of the foot-borne column, be ready to repel a surprise enemy attack from cover.",
            "작업 1 프레데터 : 나는 순서 덮개에서 기습 공격을 격퇴 할 준비가 될 수있는 컬럼의 안전한 보행 프로모션을 제공합니다",
            "Приказываю обеспечить безопасное продвижение пешей колонны, быть готовым к отражению внезапного нападения противника из укрытий.",
            "Je Afin de fournir une promotion de la sécurité des piétons de la colonne, d'être prêt à repousser une attaque surprise de la couverture.",
            "Ich bestelle die Förderung der sicheren Wanderkolonne zu gewährleisten, bereit zu sein, einen Überraschungsangriff aus der Deckung abzuwehren.",
                "Misión de Raptor-1: Proporcionar seguridad de la columna terrestre avanzando hacia el este, estar preparado para un ataque sorpresa del enemigo.",
                "猛兽1的目的:护送队伍在狭谷安全通过, 随时准备抗击敌人的突然袭击",
                "私がオーダーカバーから奇襲攻撃を撃退する準備ができて、列の安全な歩行のプロモーションを提供する。",
                "Yaya giden askerlerin güvenli şekilde ilerlemesini sağlayın. Düşmanın mevzilerinden ani saldırılara karşı hazırlıklı olun"
      ));

        // A short status line for leaving the tunnel. The Turkish text repeats the call sign at
        // both ends, and both copies are part of the single Turkish argument.
        Dictionary.Add(LocalizationKey.RadioAugustM21, new LocalizedString(
        "Raptor-1, coming out of the tunnel.",
        " 랩터 - 1 터널을 종료합니다",
        "Raptor-1, выходим из тоннеля.",
        "Raptor-1, la sortie du tunnel.",
        "Raptor-1, verlassen den Tunnel.",
                " Raptor-1, salimos del túnel",
                "Raptor-1, 驶出隧道",
                "ラプター-1は、トンネルを終了します。",
                "Raptor-1 tünelden çıkıyoruz Raptor-1"
      ));

        // Marks the start of contact with the enemy during the escort. In the German string the
        // sentence is followed by trailing spaces. That whitespace is kept in the argument passed
        // to LocalizedString.
        Dictionary.Add(LocalizationKey.RadioAugustM22, new LocalizedString(
        "Raptor-1, I see the enemy, start working.",
        "랩터-1, 적을 보는 작업이 시작됩니다 ",
        "Raptor-1, наблюдаю противника, начинаю работу.",
        " Raptor-1, en regardant l'ennemi, le travail commence",
        "Raptor-1, ich beobachte den Feind, beginne die Mission.   ",
                "Raptor-1, enemigo localizado,  ya empezamos",
                "Raptor-1, 发现了敌人,准备攻击",
                " ラプター-1、敵を見て、仕事が始まります。",
                "Raptor-1, düşmanı izliyorum, işe başlıyorum"
      ));

        // Closes the escort radio sequence with the column's arrival. It is the last of the four
        // RadioAugustM2x keys, and the M1x group for the protection mission follows.
        Dictionary.Add(LocalizationKey.RadioAugustM23, new LocalizedString(
        "we are in place, thanks for support, over.",
        "여기에 우리가 지원을위한 감사를 끊고있다",
        "мы на месте, спасибо за сопровождение, отбой.",
        " nous sommes ici, merci pour le soutien, raccrochez",
        "wir sind an Ort, Dank für die Unterstützung, Schluss.",
            " hemos llegado, gracias por acompañarnos, cambio y corto",
            "已到达指定地点了,感谢护送队",
            " ここでは、サポートへの感謝は、ハングアップしています。",
            "vardık, refakatınız için teşekkür ederiz, tamam!"
      ));

        // Starts the RadioAugustM1x group. Its order to repel the attack and inflict maximum
        // losses matches the protection mission triple added above.
        Dictionary.Add(LocalizationKey.RadioAugustM10, new LocalizedString(
        "Order to repel the enemy attack and to inflict maximum losses. Execute the order!",
        "나는 최대의 사상자를하는 적을 격퇴 할 주문한다. 구현하기 위해 진행!",
        "Приказываю отразить наступление противника, нанести ему максимальные потери. Приступайте к выполнению!",
        "Je vous ordonne de repousser l'ennemi pour infliger un maximum de pertes. Continuer à mettre en œuvre!",
        "Befehle, den Feind abzuwehren und ihm maximale Verluste zuzufügen. Führen Befehl aus!",
                "Repeler al enemigo haciendo el máximo daño a sus tropas.",
                "打退敌人的袭击, 让敌人遭受重大损失. 开始执行命令吧!",
                "私は最大の死傷者を与えるために敵を撃退することを命ずる。実装に進みます！",
                "Düşmanın saldırısını püskürtmeyi emrediyorum. Ona en yüksek zarar vermeye çalışın. Emri yerine getirin!"
      ));

        // Here both closing parentheses sit at the end of the Turkish line instead of on their own
        // line. The call still passes nine strings, with Turkish last.
        Dictionary.Add(LocalizationKey.RadioAugustM11, new LocalizedString(
        "Overlord, unloading is complete.",
        "하역이 완료",
        "Overlord, разгрузка завершена.",
        "Overlord, le déchargement est complet",
        "Overlord, Entladen abgeschlossen ist.",
        "Overlord, desembarco terminado",
        "卸载完成",
        "アンロードが完了しました",
        "Overlord, boşaltma tamamlandı"));

        // "Colt 2" stays in Latin letters in all nine strings, including Korean, Chinese and
        // Japanese. A rename of that unit can therefore use one exact-text search across this
        // entry.
        Dictionary.Add(LocalizationKey.RadioAugustM12, new LocalizedString(
        "Raptor-1, afford protection to Colt 2",
        "표지 확인 Colt 2",
        " Raptor-1, , обеспечьте прикрытие Colt 2",
        "Raptor-1, assurer une couverture Colt 2",
        "Raptor-1, decken Sie Colt 2",
        "Raptor-1, cubrid a Colt 2",
        " 提供Colt 2掩护",
        "カバーを確実 Colt 2",
        "Raptor-1, Colt 2’yi örtü ile temin edin"
      ));

        // The last entry added by the method, after which it returns. The #endregion after the
        // method closes the region opened before it. The inner region around the escort mission is
        // already closed before the base-attack entries.
        Dictionary.Add(LocalizationKey.RadioAugustM13, new LocalizedString(
        "Overlord, the enemy destroyed.",
        "적을 패배",
        "Overlord, противник уничтожен",
        "Overlord, vaincu l'ennemi",
        " Overlord, der Feind ist besiegt.",
        "Overlord, el enemigo ha sido derrotado",
        "敌人被击溃",
        "敵を破った。",
        "Overlord, düşman imha edildi"
      ));
    }

    #endregion
}
}
