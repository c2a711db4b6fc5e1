/*
 * Registers the tournament menu's display strings in the shared localization Dictionary of the
 * static LocalizationManager class. Each entry pairs a LocalizationKey with a LocalizedString that
 * holds nine translations in a fixed positional order: English, Korean, Russian, French, German,
 * Spanish, Chinese, Japanese, Turkish. TournamentMenuInit does all of the registration, so it must
 * run before any of these keys are looked up.
 */
using System.Collections.Generic;
using Assets.Scripts;
using UnityEngine;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Private, so only code inside LocalizationManager can call it, and all its partial files
        /// share the one Dictionary. Calling it a second time would try to add every key again.
        /// </summary>
        private static void TournamentMenuInit()
        {
            // Each translation has a single {0} placeholder, and its position differs by language.
            // Callers should therefore format the chosen variant with the value rather than
            // concatenating text around it.
            Dictionary.Add(LocalizationKey.CongratsYouHaveReached, new LocalizedString("Congratulations! You’ve reached {0}", "축하합니다! 당신은에 도달했습니다{0}", "Поздравляем, Вы прошли в {0}", "Félicitations! Vous avez passé à {0}", "Unsere Glückwunsche! Sie haben {0} erreicht", "Felicidades! Has pasado a {0}", "恭喜! 你到达{0}", "おめでとうございます.あなたは{0}位に入りました ", "Tebrikler, {0} kaldınız." ));
            Dictionary.Add(LocalizationKey.YouHaventReached, new LocalizedString("You haven’t reached {0}", "당신은 도달하지 않은{0}", "Вы сражались достойно, но к нашему общему сожалению не прошли в {0}", "Vous n’avez pas passé à {0}", "Sie haben nicht {0} erreicht", "No has pasado a {0}", "你未到达到{0}", "敢闘しましたが,{0}位には入りませんでした", "Çok iyi savaştınız, ama maalesef {0} kalamadınız." ));
            // Both {0} and {1} appear in the same order in every variant, so one argument list
            // formats any language.
            Dictionary.Add(LocalizationKey.YouDontHaveEnough, new LocalizedString("You don't have enough {0} {1}.", "잔액 부족합니다{0} {1}.", "Вам не хватает {0} {1}.", "Vous n'avez pas assez de {0} {1}.", "You don't have enough {0} {1}.", "Te faltan {0} {1}.","您的金额不足{0} {1}.","あなたの金額不足{0} {1}.","You don't have enough {0} {1}."));
            // Entries without placeholders are meant to be displayed as stored. Literal braces
            // would break composite formatting if they were ever passed through string.Format.
            Dictionary.Add(LocalizationKey.DoYouWantToRechargeIt, new LocalizedString("Do you want to recharge it?", "충전하시겠습니까?", "Хотите докупить?", "Vous voulez recharger?", "Do you want to recharge it?", "Quieres recargar?","您想充值吗？","おチャージするのですか？","Do you want to recharge it?" ));
            Dictionary.Add(LocalizationKey.TheNextStageOfQualifying, new LocalizedString("The next qualification stage", "다음 자격 단계", "Следующий этап квалификации", "Étape suivante de la qualification", "Die nächste Qualifikationsstufe", "La siguiente etapa de calificación","下一排位赛阶段","次の順位決定ステージ", "Uzmanlıktan sonraki etap" ));
            Dictionary.Add(LocalizationKey.QualificationsCompletedWatchForTheResults, new LocalizedString("Qualifications completed. Follow the results ", "자격이 완료되었습니다. 결과에 따라", "Квалификация завершена. Следите за результатами.", "Qualification est terminée. Voir les résultats.", "Die Qualifikation ist beendet. Achten Sie auf Ergebnisse", "Calificación completada.  Siga los resultados.","排位赛结束了. 查看成绩..", " 順位決定戦は終了しました.結果を確認してください", "Uzman kademesini geçtiniz. Sonuçlara bakabilirsiniz." ));
            
            // Tournament and Tournaments are separate keys even though some translations use
            // identical text for both, so lookups must go by key, not by the displayed words.
            Dictionary.Add(LocalizationKey.Tournament, new LocalizedString("Tournament", "토너먼트", "Турнир", "Tournoi", "Turnier", "Torneo","比赛","トーナメント","Turnuva"));
            Dictionary.Add(LocalizationKey.Tournaments, new LocalizedString("Tournaments", "대회", "Турниры", "Tournois", "Turniere", "Torneos","比赛","トーナメント", "Turnuvalar"));
            Dictionary.Add(LocalizationKey.TournamentChangeRegion, new LocalizedString("To take part in Tournament you must play on server in Region {0}", "To take part in Tournament you must play on server in Region {0}", "Для участия в этом турнире вы должны играть насервере в регионе {0}", "Pour participer à des tournois, vous devez jouer sur le serveur dans la région {0}", "An diesem Turnier teilnehmen zu können, müssen Sie auf einem Server in der Region {0} spielen", "Para participar en este torneo tienes que jugar en el servidor de la región {0}","{0} 为了参加这次比赛，您必须登陆{0}的服务器","To take part in Tournament you must play on server in Region {0}","To take part in Tournament you must play on server in Region {0}"));
            // The single quotes around {0} are part of the message, so the formatted round name
            // shows up quoted.
            Dictionary.Add(LocalizationKey.TournamentRoundFihish, new LocalizedString("Round '{0}'is finished", "Round '{0}'is finished", "Раунд '{0}' завешен", "Round '{0}' est fini", "Die Runde '{0}' ist beendet", "La ronda '{0}' se ha terminado","该回合'{0}结束","Round '{0}'is finished","Round '{0}'is finished"));
            Dictionary.Add(LocalizationKey.TournamentStartSoon, new LocalizedString("Tournament starts soon!", "Tournament starts soon!", "Турнир скоро начнется!", "Le tournoi commence bientôt!", "Das Turnier wird bald beginnen!", "¡El torneo está a punto de empezar!","比赛即将开始！","Tournament starts soon!","Tournament starts soon!"));
            // The text is positional like every other entry, so inserting or reordering a language
            // argument would shift every later translation.
            Dictionary.Add(LocalizationKey.TournamentStartNextRound, new LocalizedString("Pls wait for the next round", "Pls wait for the next round", "Ожидайте начала раунда", "Attendre pour le  tour", "Erwarten die nächste Runde", "Espera la siguiente ronda","请等待下一回合","Pls wait for the next round","Pls wait for the next round"));
        }
    }
}
