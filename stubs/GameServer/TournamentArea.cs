// Part of the game-server stand-in: the tournaments (tournaments.example/TournamentService.svc/Tournament/...)
// as the game's TournamentRequests asks for them, all GET with their values in the query:
//   GetServerUtcDateTime                                   -> the time, a JSON date (UTC)
//   GetUserTournaments?userId&pilotName                    -> the pilot's tournaments (short form)
//   GetAvailableTournaments?userId&pilotName&region        -> open for registration, not the pilot's, of the
//                                                             region (or of any: Region 0)
//   GetTournamentDetails?tournamentId                      -> one tournament with its Players and Games
//   GetAllFinishedTournaments?deviceId&pilotName           -> the finished ones (short form)
//   RegisterOnTournament / UnregisterFromTournament?tournamentId&userId&pilotName
//                                                          -> {"Error":"","Ok":true} or {"Error":"why","Id":0}
// A tournament is {Id, Name, Status, RegistrationTillTime, StartTime, Requirements{HelicopterModelType,
// IsHelicopterTestDrive}, Games, Players}; the short form leaves Games and Players out. Its status follows
// the clock: Registration (1) until RegistrationTillTime, Entered (2) until StartTime, then Playing (3) until
// its last round is over: Finished (4); Closed (5) only when added so. At the start the registered players
// are drawn into the first round (RoundLevel = log2 of the players, at most 5; 1 is the final), two a game
// (a lone player wins a bye); when every game of a round is over, the winners (Place 1) meet in the next
// round one minute after its last game ended. A game {Id, Status, RoundLevel, StartTime, Duration (minutes),
// Players, Results} is Progress (1) before its start, Running (2) while played and Processed (4) once its
// results are stored or its time is over (then without results: nobody of it goes on).
// Data added by a test or by hand (POST; an object or an array): /admin/tournaments takes tournaments
// ({Name, RegistrationTillTime, StartTime, Requirements, Region, GameDuration, Status, Players[{UserId,
// PilotName}], Games[{RoundLevel, StartTime, Duration, Players, Results}]}; missing times: registration open
// for 10 minutes, start 5 minutes later; given Games replace the draw) and answers them in full (GET lists
// them all); /admin/tournaments/results stores {TournamentId, GameId, Results[{UserId, Place, Rating, Frags,
// Deaths}]}; /admin/tournaments/clear empties. The same JSON given to the constructor adds tournaments at
// the start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace GameServer
{
    public sealed class TournamentArea : IArea
    {
        public const string Base = "/TournamentService.svc/Tournament/";
        public const int DefaultGameMinutes = 5;
        public const int MaxRoundLevel = 5;

        // The game's TournamentStatus and TournamentGameStatus.
        public const int Registration = 1, Entered = 2, Playing = 3, Finished = 4, Closed = 5;
        public const int GameProgress = 1, GameRunning = 2, GameProcessed = 4;

        private static readonly JsonSerializerOptions ReadOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        private readonly List<Entry> tournaments = new List<Entry>();
        private readonly Func<DateTime> utcNow;
        private int lastId;
        private int lastPlayerId;
        private int lastGameId;

        public TournamentArea()
            : this(null)
        {
        }

        /// <summary>
        /// tournaments: a JSON object or array as /admin/tournaments takes it (may be null); utcNow: the clock.
        /// </summary>
        public TournamentArea(string tournaments, Func<DateTime> utcNow = null)
        {
            this.utcNow = utcNow ?? (() => DateTime.UtcNow);
            if (!string.IsNullOrWhiteSpace(tournaments))
            {
                Add(tournaments);
            }
        }

        public void Map(Router router)
        {
            router.Map(Base + "GetServerUtcDateTime", request => Reply.Json(utcNow()));
            router.Map(Base + "GetUserTournaments", request =>
                Reply.Json(Select(t => HasPlayer(t, request.GetInt("userId"), request.Get("pilotName")), false)));
            router.Map(Base + "GetAvailableTournaments", request =>
            {
                var region = request.GetInt("region");
                return Reply.Json(Select(t => t.Status == Registration && (t.Entry.Region == 0 || t.Entry.Region == region)
                                              && !HasPlayer(t, request.GetInt("userId"), request.Get("pilotName")), false));
            });
            router.Map(Base + "GetAllFinishedTournaments", request => Reply.Json(Select(t => t.Status == Finished, false)));
            router.Map(Base + "GetTournamentDetails", request =>
            {
                var found = Select(t => t.Entry.Id == request.GetInt("tournamentId"), true);
                return found.Count > 0 ? Reply.Json(found[0]) : Reply.Json(new Ack { Error = "Tournament not found" });
            });
            router.Map(Base + "RegisterOnTournament", request =>
                Reply.Json(Register(request.GetInt("tournamentId"), request.GetInt("userId"), request.Get("pilotName"))));
            router.Map(Base + "UnregisterFromTournament", request =>
                Reply.Json(Unregister(request.GetInt("tournamentId"), request.GetInt("userId"), request.Get("pilotName"))));

            router.Map("/admin/tournaments", request =>
                Reply.Json(request.Method == "GET" || string.IsNullOrWhiteSpace(request.Body) ? Select(t => true, true) : Add(request.Body)));
            router.Map("/admin/tournaments/results", request => Reply.Json(StoreResults(request.Body)));
            router.Map("/admin/tournaments/clear", request =>
            {
                lock (tournaments)
                {
                    tournaments.Clear();
                }

                return Reply.Json(new Ack { Ok = true });
            });
        }

        /// <summary>
        /// Adds one tournament or an array of them; gives them in full (empty for JSON it cannot read).
        /// </summary>
        public List<TournamentReply> Add(string json)
        {
            List<TournamentInput> inputs;
            try
            {
                var trimmed = json.TrimStart();
                inputs = trimmed.StartsWith("[")
                    ? JsonSerializer.Deserialize<List<TournamentInput>>(json, ReadOptions)
                    : new List<TournamentInput> { JsonSerializer.Deserialize<TournamentInput>(json, ReadOptions) };
            }
            catch (JsonException)
            {
                return new List<TournamentReply>();
            }

            var ids = new List<int>();
            lock (tournaments)
            {
                var now = utcNow();
                foreach (var input in inputs.Where(i => i != null))
                {
                    var registrationTill = Utc(input.RegistrationTillTime) ?? now.AddMinutes(10);
                    var entry = new Entry
                    {
                        Id = ++lastId,
                        Name = string.IsNullOrEmpty(input.Name) ? "Tournament " + (lastId) : input.Name,
                        PinnedStatus = input.Status,
                        RegistrationTill = registrationTill,
                        Start = Utc(input.StartTime) ?? registrationTill.AddMinutes(5),
                        Requirements = input.Requirements,
                        Region = input.Region,
                        GameMinutes = input.GameDuration > 0 ? input.GameDuration.Value : DefaultGameMinutes,
                    };
                    foreach (var player in input.Players ?? new List<PlayerInput>())
                    {
                        PlayerOf(entry, player.UserId, player.PilotName);
                    }

                    foreach (var game in input.Games ?? new List<GameInput>())
                    {
                        entry.GamesGiven = true;
                        entry.Games.Add(new GameData
                        {
                            Id = ++lastGameId,
                            RoundLevel = game.RoundLevel,
                            Start = Utc(game.StartTime) ?? entry.Start,
                            Duration = game.Duration > 0 ? game.Duration.Value : entry.GameMinutes,
                            Players = (game.Players ?? new List<PlayerInput>()).Select(p => PlayerOf(entry, p.UserId, p.PilotName)).ToList(),
                            Results = game.Results,
                        });
                    }

                    tournaments.Add(entry);
                    ids.Add(entry.Id);
                }
            }

            return Select(t => ids.Contains(t.Entry.Id), true);
        }

        /// <summary>
        /// {TournamentId, GameId, Results[...]}: the results of one game, which ends it.
        /// </summary>
        public Ack StoreResults(string json)
        {
            ResultsInput input;
            try
            {
                input = JsonSerializer.Deserialize<ResultsInput>(json ?? string.Empty, ReadOptions);
            }
            catch (JsonException)
            {
                input = null;
            }

            lock (tournaments)
            {
                var game = input == null ? null : tournaments.Where(t => t.Id == input.TournamentId).SelectMany(t => t.Games).FirstOrDefault(g => g.Id == input.GameId);
                if (game == null)
                {
                    return new Ack { Error = "Game not found" };
                }

                game.Results = input.Results ?? new List<ResultReply>();
                return new Ack { Ok = true };
            }
        }

        public Ack Register(int tournamentId, int userId, string pilotName)
        {
            lock (tournaments)
            {
                var now = utcNow();
                var entry = tournaments.Find(t => t.Id == tournamentId);
                if (entry == null)
                {
                    return new Ack { Error = "Tournament not found" };
                }

                if (userId <= 0 || string.IsNullOrEmpty(pilotName))
                {
                    return new Ack { Error = "No pilot to register" };
                }

                if (StatusOf(entry, now) != Registration)
                {
                    return new Ack { Error = "Registration finished" };
                }

                var other = tournaments.Find(t => t != entry && FindPlayer(t, userId, pilotName) != null
                                                  && StatusOf(t, now) != Finished && StatusOf(t, now) != Closed);
                if (other != null)
                {
                    return new Ack { Error = "You are already registered in another tournament" };
                }

                PlayerOf(entry, userId, pilotName);
                return new Ack { Ok = true };
            }
        }

        public Ack Unregister(int tournamentId, int userId, string pilotName)
        {
            lock (tournaments)
            {
                var entry = tournaments.Find(t => t.Id == tournamentId);
                if (entry == null)
                {
                    return new Ack { Error = "Tournament not found" };
                }

                if (StatusOf(entry, utcNow()) != Registration)
                {
                    return new Ack { Error = "Registration finished" };
                }

                entry.Players.RemoveAll(p => p.UserId == userId && p.PilotName == pilotName);
                return new Ack { Ok = true };
            }
        }

        private static DateTime? Utc(DateTime? value)
        {
            if (value == null)
            {
                return null;
            }

            return value.Value.Kind == DateTimeKind.Local ? value.Value.ToUniversalTime() : DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
        }

        private static PlayerReply FindPlayer(Entry entry, int userId, string pilotName)
        {
            return entry.Players.Find(p => p.UserId == userId && p.PilotName == pilotName);
        }

        private static bool HasPlayer(View view, int userId, string pilotName)
        {
            return FindPlayer(view.Entry, userId, pilotName) != null;
        }

        private PlayerReply PlayerOf(Entry entry, int userId, string pilotName)
        {
            var player = FindPlayer(entry, userId, pilotName ?? string.Empty);
            if (player == null)
            {
                player = new PlayerReply { Id = ++lastPlayerId, UserId = userId, PilotName = pilotName ?? string.Empty };
                entry.Players.Add(player);
            }

            return player;
        }

        /// <summary>
        /// The tournaments that match, by start time, as replies.
        /// </summary>
        private List<TournamentReply> Select(Func<View, bool> match, bool full)
        {
            lock (tournaments)
            {
                var now = utcNow();
                return tournaments.Select(t => new View { Entry = t, Status = StatusOf(t, now) }).Where(match)
                    .OrderBy(v => v.Entry.Start).ThenBy(v => v.Entry.Id).Select(v => ToReply(v, now, full)).ToList();
            }
        }

        private static TournamentReply ToReply(View view, DateTime now, bool full)
        {
            var entry = view.Entry;
            return new TournamentReply
            {
                Id = entry.Id,
                Name = entry.Name,
                Status = view.Status,
                RegistrationTillTime = entry.RegistrationTill,
                StartTime = entry.Start,
                Requirements = entry.Requirements,
                Players = full ? entry.Players.ToList() : null,
                Games = full
                    ? entry.Games.OrderByDescending(g => g.RoundLevel).ThenBy(g => g.Id).Select(g => new GameReply
                    {
                        Id = g.Id,
                        Status = GameStatusOf(g, now),
                        RoundLevel = g.RoundLevel,
                        StartTime = g.Start,
                        Duration = g.Duration,
                        Players = g.Players.ToList(),
                        Results = GameStatusOf(g, now) == GameProcessed ? (g.Results ?? new List<ResultReply>()).ToList() : null,
                    }).ToList()
                    : null,
            };
        }

        private static int GameStatusOf(GameData game, DateTime now)
        {
            if (game.Results != null || now >= game.Start.AddMinutes(game.Duration))
            {
                return GameProcessed;
            }

            return now >= game.Start ? GameRunning : GameProgress;
        }

        private int StatusOf(Entry entry, DateTime now)
        {
            if (entry.PinnedStatus != null)
            {
                return entry.PinnedStatus.Value;
            }

            if (now < entry.RegistrationTill)
            {
                return Registration;
            }

            if (now < entry.Start)
            {
                return Entered;
            }

            return Advance(entry, now) ? Finished : Playing;
        }

        /// <summary>
        /// Draws the rounds that are due; true when the last one is over.
        /// </summary>
        private bool Advance(Entry entry, DateTime now)
        {
            if (entry.Games.Count == 0)
            {
                if (entry.GamesGiven || entry.Players.Count < 2)
                {
                    return true;
                }

                var level = Math.Min(MaxRoundLevel, (int)Math.Ceiling(Math.Log(entry.Players.Count, 2)));
                Draw(entry, entry.Players, Math.Max(1, level), entry.Start);
            }

            while (true)
            {
                var round = entry.Games.Min(g => g.RoundLevel);
                var games = entry.Games.Where(g => g.RoundLevel == round).ToList();
                if (games.Any(g => GameStatusOf(g, now) != GameProcessed))
                {
                    return false;
                }

                var winners = games.Select(g => Winner(g)).Where(p => p != null).ToList();
                if (round <= 1 || winners.Count < 2 || entry.GamesGiven)
                {
                    return true;
                }

                var ended = games.Max(g => g.Start.AddMinutes(g.Duration));
                Draw(entry, winners, round - 1, ended.AddMinutes(1));
            }
        }

        private static PlayerReply Winner(GameData game)
        {
            var first = (game.Results ?? new List<ResultReply>()).Where(r => r.Place == 1).Select(r => r.UserId).ToList();
            return game.Players.FirstOrDefault(p => first.Contains(p.UserId));
        }

        /// <summary>
        /// A round of 2^(level-1) games (fewer when the players are fewer), the players dealt in turn.
        /// </summary>
        private void Draw(Entry entry, List<PlayerReply> players, int level, DateTime start)
        {
            var count = Math.Max(1, Math.Min(1 << (level - 1), (players.Count + 1) / 2));
            var games = Enumerable.Range(0, count).Select(i => new GameData
            {
                Id = ++lastGameId,
                RoundLevel = level,
                Start = start,
                Duration = entry.GameMinutes,
                Players = new List<PlayerReply>(),
            }).ToList();
            for (var i = 0; i < players.Count; i++)
            {
                games[i % count].Players.Add(players[i]);
            }

            foreach (var game in games.Where(g => g.Players.Count == 1))
            {
                game.Results = new List<ResultReply> { new ResultReply { UserId = game.Players[0].UserId, Place = 1 } };
            }

            entry.Games.AddRange(games);
        }

        public sealed class Ack
        {
            public string Error { get; set; } = string.Empty;

            public bool? Ok { get; set; }

            public int? Id { get; set; }
        }

        public sealed class TournamentReply
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public int Status { get; set; }

            public DateTime RegistrationTillTime { get; set; }

            public DateTime StartTime { get; set; }

            public RequirementsReply Requirements { get; set; }

            public List<GameReply> Games { get; set; }

            public List<PlayerReply> Players { get; set; }
        }

        public sealed class RequirementsReply
        {
            public int? HelicopterModelType { get; set; }

            public bool IsHelicopterTestDrive { get; set; }
        }

        public sealed class GameReply
        {
            public int Id { get; set; }

            public int Status { get; set; }

            public int RoundLevel { get; set; }

            public DateTime StartTime { get; set; }

            public int Duration { get; set; }

            public List<PlayerReply> Players { get; set; }

            public List<ResultReply> Results { get; set; }
        }

        public sealed class PlayerReply
        {
            public int Id { get; set; }

            public int UserId { get; set; }

            public string PilotName { get; set; }
        }

        public sealed class ResultReply
        {
            public int UserId { get; set; }

            public int Place { get; set; }

            public float Rating { get; set; }

            public int Frags { get; set; }

            public int Deaths { get; set; }
        }

        public sealed class TournamentInput
        {
            public string Name { get; set; }

            public int? Status { get; set; }

            public DateTime? RegistrationTillTime { get; set; }

            public DateTime? StartTime { get; set; }

            public RequirementsReply Requirements { get; set; }

            public int Region { get; set; }

            public int? GameDuration { get; set; }

            public List<PlayerInput> Players { get; set; }

            public List<GameInput> Games { get; set; }
        }

        public sealed class PlayerInput
        {
            public int UserId { get; set; }

            public string PilotName { get; set; }
        }

        public sealed class GameInput
        {
            public int RoundLevel { get; set; }

            public DateTime? StartTime { get; set; }

            public int? Duration { get; set; }

            public List<PlayerInput> Players { get; set; }

            public List<ResultReply> Results { get; set; }
        }

        public sealed class ResultsInput
        {
            public int TournamentId { get; set; }

            public int GameId { get; set; }

            public List<ResultReply> Results { get; set; }
        }

        private sealed class View
        {
            public Entry Entry { get; set; }

            public int Status { get; set; }
        }

        private sealed class Entry
        {
            public int Id { get; set; }

            public string Name { get; set; }

            public int? PinnedStatus { get; set; }

            public DateTime RegistrationTill { get; set; }

            public DateTime Start { get; set; }

            public RequirementsReply Requirements { get; set; }

            public int Region { get; set; }

            public int GameMinutes { get; set; }

            public bool GamesGiven { get; set; }

            public List<PlayerReply> Players { get; } = new List<PlayerReply>();

            public List<GameData> Games { get; } = new List<GameData>();
        }

        private sealed class GameData
        {
            public int Id { get; set; }

            public int RoundLevel { get; set; }

            public DateTime Start { get; set; }

            public int Duration { get; set; }

            public List<PlayerReply> Players { get; set; }

            public List<ResultReply> Results { get; set; }
        }
    }
}
