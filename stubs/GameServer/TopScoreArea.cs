// Part of the game-server stand-in: top scores (topscores.example and scores.example, both
// /GetTopScores.ashx), computed from the pilots in the profiles that the accounts stored. A pilot is a
// "pilot" element of the stored profile XML: its name in "n" and its counters in the attributes the
// game's Pilot writes (fs flight seconds, fb/fp frags on bots/players, d deaths, cr crashes, bs/bh,
// rs/rh, ars/arh shots/hits, dmj/tj/vj games joined, dmw/tw/vw games won).
//   ?ids=1,2,3&order=N  -> a JSON array of scores of those users' pilots, best first (at most 100)
//   ?id=1&name=P&order=N -> one JSON score, its Place among all stored pilots (0 when not stored)
// A score is {"ProfileUserId","PilotName","OrderBy","Value","Place"}; N is the game's OrderBy (0-14).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace GameServer
{
    public sealed class TopScoreArea : IArea
    {
        public const int Top = 100;

        private readonly AccountArea accounts;

        public TopScoreArea(AccountArea accounts)
        {
            this.accounts = accounts;
        }

        public void Map(Router router)
        {
            router.Map("/GetTopScores.ashx", request =>
            {
                var order = request.GetInt("order");
                if (request.Query["ids"] != null)
                {
                    var ids = request.Get("ids").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0)
                        .Select(s => int.TryParse(s, out var id) ? id : 0).ToList();
                    return Reply.Json(GetScores(ids, order));
                }

                return Reply.Json(GetScore(request.GetInt("id"), request.Get("name"), order));
            });
        }

        public List<Score> GetScores(IEnumerable<int> userIds, int order)
        {
            var ids = new HashSet<int>(userIds);
            return Rank(AllScores(order).Where(s => ids.Contains(s.ProfileUserId)), order).Take(Top).ToList();
        }

        public Score GetScore(int userId, string pilotName, int order)
        {
            return Rank(AllScores(order), order).FirstOrDefault(s => s.ProfileUserId == userId && s.PilotName == pilotName)
                   ?? new Score { ProfileUserId = userId, PilotName = pilotName, OrderBy = order };
        }

        private IEnumerable<Score> AllScores(int order)
        {
            foreach (var account in accounts.Snapshot().Where(a => !string.IsNullOrEmpty(a.Profile)))
            {
                var document = new XmlDocument();
                try
                {
                    document.LoadXml(account.Profile);
                }
                catch (XmlException)
                {
                    continue;
                }

                foreach (XmlElement pilot in document.GetElementsByTagName("pilot"))
                {
                    yield return new Score
                    {
                        ProfileUserId = account.Id,
                        PilotName = pilot.GetAttribute("n"),
                        OrderBy = order,
                        Value = Math.Round(Compute(pilot, order), 2),
                    };
                }
            }
        }

        private static List<Score> Rank(IEnumerable<Score> scores, int order)
        {
            // Deaths and crashes per hour: fewer is better.
            var ranked = order == 12 || order == 13
                ? scores.OrderBy(s => s.Value).ThenBy(s => s.ProfileUserId).ToList()
                : scores.OrderByDescending(s => s.Value).ThenBy(s => s.ProfileUserId).ToList();
            for (var i = 0; i < ranked.Count; i++)
            {
                ranked[i].Place = i + 1;
            }

            return ranked;
        }

        private static double Compute(XmlElement pilot, int order)
        {
            Func<string, double> c = name =>
            {
                double value;
                return double.TryParse(pilot.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
            };
            var hours = c("fs") / 3600.0;
            var games = c("dmj") + c("tj") + c("vj");
            Func<double, double, double> ratio = (a, b) => b > 0 ? a / b : 0;
            switch (order)
            {
                case 0: return c("fb");
                case 1: return c("fp");
                case 2: return 100 * ratio(c("bh"), c("bs"));
                case 3: return ratio(c("bh"), hours);
                case 4: return 100 * ratio(c("arh"), c("ars"));
                case 5: return ratio(c("arh"), hours);
                case 6: return 100 * ratio(c("rh"), c("rs"));
                case 7: return ratio(c("rh"), hours);
                case 8: return 100 * ratio(c("dmw") + c("tw") + c("vw"), games);
                case 9: return ratio(c("dmw") + c("tw") + c("vw"), hours);
                case 10: return ratio(c("fb") + c("fp"), games);
                case 11: return ratio(c("fb") + c("fp"), hours);
                case 12: return ratio(c("d"), hours);
                case 13: return ratio(c("cr"), hours);
                default: return c("fs");
            }
        }

        public sealed class Score
        {
            public int ProfileUserId { get; set; }

            public string PilotName { get; set; }

            public int OrderBy { get; set; }

            public double Value { get; set; }

            public int Place { get; set; }
        }
    }
}
