/*
 * Turns mission script text into an MMission in two passes. First a small, forgiving parser builds
 * nested dictionaries and lists whose leaves are all strings. Then one reader per section turns
 * each record into model objects, using value helpers that fall back to a given default, a zero
 * vector or the identity rotation when a field is missing or does not parse. Link runs only after
 * every section is read, because a record may name one from a section that comes later in the
 * file, and it replaces those names with object references.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using GameEngine.Data;
using UnityEngine;

namespace Assets.Scripts.MManager {
	/// <summary>
	/// Reads a mission script in the form the mission editor exports (MEditorUtility): the sections
	/// of MSpecification.FILE by name ("PLAYER":{...}, "ACTORS":[{...},...], ...), each record a set
	/// of "field":"value" pairs with the editor's trailing or missing commas. Vectors are written as
	/// Unity prints them, "(x, y, z)". The records are then linked by name into an MMission.
	/// </summary>
	public static class MMissionReader {
		public static MMission Read(string text, MGameObjects library) {
			MMission mission = new MMission();

			// A section named twice keeps only its last value, because ParseMembers overwrites the
			// key; section names not listed below are skipped.
			foreach (KeyValuePair<string, object> section in ParseFile(text)) {
				switch (section.Key) {
					case "PLAYER":
						// PLAYER is normally one object; if it is written as a list, each record
						// replaces the one before, so the last one wins.
						foreach (Dictionary<string, object> record in Records(section.Value)) mission.PLAYER = ReadPlayer(record);
						break;
					case "ACTORS":
						foreach (Dictionary<string, object> record in Records(section.Value)) mission.ACTORS.Add(ReadActor(record));
						break;
					case "TASKS":
						foreach (Dictionary<string, object> record in Records(section.Value)) mission.TASKS.Add(ReadTask(record));
						break;
					case "RULES":
						foreach (Dictionary<string, object> record in Records(section.Value)) mission.RULES.Add(ReadRule(record));
						break;
					case "TRIGGERS":
						foreach (Dictionary<string, object> record in Records(section.Value)) mission.TRIGGERS.Add(ReadTrigger(record));
						break;
					case "BEHAVIORS":
						foreach (Dictionary<string, object> record in Records(section.Value)) mission.BEHAVIORS.Add(ReadBehavior(record));
						break;
					case "ROUTES":
						foreach (Dictionary<string, object> record in Records(section.Value)) mission.ROUTES.Add(ReadRoute(record));
						break;
					case "DIALOGES":
						List<MSpeech> speeches = new List<MSpeech>();
						// A speech without a group gets group 0; the array built here replaces the
						// empty one made by the MMission constructor.
						foreach (Dictionary<string, object> record in Records(section.Value)) speeches.Add(new MSpeech(Get(record, "name"), Get(record, "speech"), Int(record, "group", 0)));
						mission.DIALOG._speeches = speeches.ToArray();
						break;
				}
			}

			// Linking waits until here so that tasks, behaviors, holders and routes can be found
			// whatever order their sections had in the file.
			Link(mission, library);
			return mission;
		}

		#region RECORDS

		private static MPlayer ReadPlayer(Dictionary<string, object> record) {
			MPlayer player = new MPlayer();
			player._position = Vector(Get(record, "position"));
			player._rotation = Rotation(Get(record, "rotation"));
			player._respawn = Bool(record, "respawn");
			return player;
		}

		private static MActor ReadActor(Dictionary<string, object> record) {
			MActor actor = new MActor();
			actor._name = Get(record, "name");
			actor._task = Get(record, "task");
			actor._fraction = Int(record, "fraction", 0);
			actor._position = Vector(Get(record, "position"));
			actor._rotation = Rotation(Get(record, "rotation"));
			// A missing or unreadable health gives 0, not a type default.
			actor._health = Int(record, "health", 0);
			actor._holds = Bool(record, "holds");
			actor._holder = Get(record, "holder");
			actor._uname = Get(record, "uname");
			actor._namebehavior = Get(record, "behavior");
			actor._skip = Bool(record, "skip");
			actor._cinema = Bool(record, "cinema");
			actor._die = Int(record, "die", 0);
			return actor;
		}

		private static MTask ReadTask(Dictionary<string, object> record) {
			MTask task = new MTask();
			task._name = Get(record, "name");
			task._time = Float(Get(record, "time"), 0);
			task._task_name = Get(record, "task");
			task._important = Bool(record, "important");
			task._skip = Bool(record, "skip");
			// The editor writes "enabled" only for a task that waits for a trigger.
			task._enabled = Get(record, "enabled") == null || Bool(record, "enabled");
			// Missing dialog numbers become -1 rather than 0, because 0 is the group that speeches
			// without a group get.
			task._sdialog = Int(record, "sdialog", -1);
			task._edialog = Int(record, "edialog", -1);
			task._rule_name = Get(record, "rules");
			return task;
		}

		private static MRule ReadRule(Dictionary<string, object> record) {
			MRule rule = new MRule();
			rule._name = Get(record, "name");
			// Matching ignores case; an absent or unknown type falls back to TIME.
			rule._type = ParseEnum<MReference.RuleType>(Get(record, "type"), MReference.RuleType.TIME);
			rule._value = Float(Get(record, "value"), 0);
			return rule;
		}

		private static MTrigger ReadTrigger(Dictionary<string, object> record) {
			MTrigger trigger = new MTrigger();
			trigger._name = Get(record, "name");
			trigger._radius = Float(Get(record, "radius"), 0);
			trigger._position = Vector(Get(record, "position"));
			trigger._type = ParseEnum<MReference.TriggerType>(Get(record, "type"), MReference.TriggerType.TRIGGER);
			// The task field may list several comma-separated names; _task_name keeps the first,
			// or null when the list is empty.
			trigger._task_names = Split(Get(record, "task"));
			trigger._task_name = trigger._task_names.Length > 0 ? trigger._task_names[0] : null;

			// "who" must be an object; if it is a plain string or a list, the cast yields null and
			// the trigger keeps no actor data.
			Dictionary<string, object> who = record.ContainsKey("who") ? record["who"] as Dictionary<string, object> : null;
			if (who != null) {
				trigger._data = new MTriggerData();
				trigger._data._actors_names = Split(Get(who, "actors"));
			}
			return trigger;
		}

		private static MActorBehavior ReadBehavior(Dictionary<string, object> record) {
			MActorBehavior behavior = new MActorBehavior();
			behavior._id = Get(record, "name");
			behavior._way._route_names = Split(Get(record, "way"));
			// Times are parsed one by one, and each unreadable entry becomes 0; their count is not
			// checked against the number of route names.
			string[] times = Split(Get(record, "times"));
			behavior._way._times = new float[times.Length];
			for (int i = 0; i < times.Length; i++) behavior._way._times[i] = Float(times[i], 0);
			behavior._way._movement = ParseEnum<MReference.MoveType>(Get(record, "movement"), MReference.MoveType.BASIC);
			return behavior;
		}

		private static MRouteData ReadRoute(Dictionary<string, object> record) {
			MRouteData route = new MRouteData();
			route._name = Get(record, "name");
			route._task_name = Get(record, "task");

			// Waypoints are an object keyed by their number: {"0":"(x, y, z)","1":...}.
			Dictionary<string, object> points = record.ContainsKey("waypoints") ? record["waypoints"] as Dictionary<string, object> : null;
			if (points != null) {
				foreach (KeyValuePair<string, object> point in points) {
					MWaypointData waypoint = new MWaypointData();
					// The key goes through Float and then an int cast, so "2" gives 2, "1.7" gives
					// 1 and a non-numeric key gives 0.
					waypoint._id = (int)Float(point.Key, 0);
					waypoint._position = Vector(point.Value as string);
					route._waypoints.Add(waypoint);
				}
				// Sorting by number rather than by key text puts keys "10" and "2" in the order 2
				// then 10; Link chains the waypoints in this order.
				route._waypoints.Sort(delegate(MWaypointData a, MWaypointData b) { return a._id.CompareTo(b._id); });
			}

			// An event whose id matches no waypoint is dropped; if two waypoints share an id, Find
			// gives the event to the first of them.
			foreach (Dictionary<string, object> eventRecord in Records(record.ContainsKey("events") ? record["events"] : null)) {
				int id = Int(eventRecord, "id", -1);
				MWaypointData waypoint = route._waypoints.Find(delegate(MWaypointData w) { return w._id == id; });
				if (waypoint != null) waypoint._event = Get(eventRecord, "event");
			}

			// When a curve field is absent, Records yields nothing and the route gets an empty
			// list.
			route._bezierp = ReadBezier(record, "bezierp");
			route._bezierr = ReadBezier(record, "bezierr");
			return route;
		}

		private static List<MBezierWaypoint> ReadBezier(Dictionary<string, object> record, string field) {
			List<MBezierWaypoint> points = new List<MBezierWaypoint>();
			foreach (Dictionary<string, object> pointRecord in Records(record.ContainsKey(field) ? record[field] : null)) {
				MBezierWaypoint point = new MBezierWaypoint();
				point.left = Vector(Get(pointRecord, "LEFT"));
				point.right = Vector(Get(pointRecord, "RIGHT"));
				point.current = Vector(Get(pointRecord, "CURRENT"));
				points.Add(point);
			}
			return points;
		}

		#endregion

		#region LINKS

		/// <summary>
		/// Tasks get their rule, the task they wait for and their actors; actors their type, prefab,
		/// behaviors and task; a carried actor goes to its holder instead of its task; triggers get
		/// the tasks they release.
		/// </summary>
		private static void Link(MMission mission, MGameObjects library) {
			foreach (MTask task in mission.TASKS) {
				// Each task's actor list starts empty here, so only the actor loop below fills it.
				task._actors = new ArrayList();
				task._rule = mission.RULES.Find(delegate(MRule rule) { return rule._name == task._rule_name; });
				task._task = string.IsNullOrEmpty(task._task_name) ? null : mission.TASKS.Find(delegate(MTask other) { return other._name == task._task_name; });
			}

			foreach (MRouteData route in mission.ROUTES) {
				// Only Next is set; the last waypoint keeps Next null, and that is where
				// MWaypointManager either stops or loops.
				for (int i = 0; i < route._waypoints.Count - 1; i++) {
					route._waypoints[i].Next = route._waypoints[i + 1];
				}
			}

			foreach (MActor actor in mission.ACTORS) {
				ReadType(actor, library);
				// Behaviors are kept in the order they are listed, unknown names are dropped, and
				// the first one found becomes the current behavior.
				foreach (string name in Split(actor._namebehavior)) {
					MActorBehavior behavior = mission.BEHAVIORS.Find(delegate(MActorBehavior b) { return b._id == name; });
					if (behavior != null) actor._behaviors.Add(behavior);
				}
				actor._behavior = actor._behaviors.Count > 0 ? actor._behaviors[0] : null;
				actor._current = string.IsNullOrEmpty(actor._task) ? null : mission.TASKS.Find(delegate(MTask task) { return task._name == actor._task; });
			}

			foreach (MActor actor in mission.ACTORS) {
				// A holder must have _holds set and is matched by its _uname, or by its _name only
				// when _uname is null. A carried actor is not added to its task, so the task's
				// actor list does not hold it.
				MActor holder = string.IsNullOrEmpty(actor._holder) ? null : mission.ACTORS.Find(delegate(MActor h) { return h._holds && (h._uname ?? h._name) == actor._holder; });
				if (holder != null) {
					if (holder._actors == null) holder._actors = new List<MActor>();
					holder._actors.Add(actor);
				}
				else if (actor._current != null) {
					actor._current._actors.Add(actor);
				}
			}

			foreach (MTrigger trigger in mission.TRIGGERS) {
				trigger._tasks = new List<MTask>();
				foreach (string name in trigger._task_names) {
					// Unknown task names are dropped, so _tasks can be shorter than _task_names.
					MTask task = mission.TASKS.Find(delegate(MTask t) { return t._name == name; });
					if (task != null) trigger._tasks.Add(task);
				}
			}
		}

		/// <summary>
		/// The type is the longest ActorType name the actor's name starts with, the model the number
		/// after it (from 1). The prefab comes from the libraries of the actor's side: Team2 (fraction
		/// 1) RUS, Team1 USA, Undefined the NEUTRAL vehicles; aircraft, special objects and cameras are
		/// all NEUTRAL. Helicopters and bases have none: the mission loads them itself.
		/// </summary>
		private static void ReadType(MActor actor, MGameObjects library) {
			string name = actor._name ?? string.Empty;
			string type = null;
			// Taking the longest match matters when one type name begins with another. For
			// example, "Tank3" matches "Tank", which leaves "3" as the model.
			foreach (string candidate in System.Enum.GetNames(typeof(MReference.ActorType))) {
				if (name.StartsWith(candidate) && (type == null || candidate.Length > type.Length)) type = candidate;
			}
			if (type == null) {
				Debug.LogWarning("Mission actor " + name + " has no actor type in its name");
				return;
			}
			actor._type = (MReference.ActorType)System.Enum.Parse(typeof(MReference.ActorType), type);

			// "Vehicle2" leaves "2", which gives model 2 and index 1 below. A bare "Tank" leaves
			// "", which Float turns into the default 1, so the first prefab is used.
			int model = (int)Float(name.Substring(type.Length), 1);
			GameObject[] list = null;
			Team team = (Team)actor._fraction;
			if (library != null) {
				switch (actor._type) {
					case MReference.ActorType.Vehicle:
						// Any fraction other than Team2 or Undefined uses the USA list. Tanks,
						// seacraft and submarines have no neutral list, so Undefined also takes
						// the USA one for them.
						list = team == Team.Team2 ? library.RUS_VEHICLES : team == Team.Undefined ? library.NEUTRAL_VEHICLES : library.USA_VEHICLES;
						break;
					case MReference.ActorType.Tank:
						list = team == Team.Team2 ? library.RUS_TANKS : library.USA_TANKS;
						break;
					case MReference.ActorType.Seacraft:
						list = team == Team.Team2 ? library.RUS_SEACRAFTS : library.USA_SEACRAFTS;
						break;
					case MReference.ActorType.Submarine:
						list = team == Team.Team2 ? library.RUS_SUBMARINES : library.USA_SUBMARINES;
						break;
					case MReference.ActorType.Aircraft:
						list = library.NEUTRAL_AIRCRAFTS;
						break;
					case MReference.ActorType.Special:
						list = library.NEUTRAL_SPECIAL;
						break;
					case MReference.ActorType.Cinema:
						list = library.NEUTRAL_CINEMA;
						break;
					// Types without a library list leave _prefab null and return before the
					// warning. With no library at all, the warning below still runs.
					default:
						return;
				}
			}
			// A model number outside 1..Length leaves _prefab null, so a plain model 4 with three
			// prefabs logs the warning.
			if (list != null && model >= 1 && model <= list.Length) {
				actor._prefab = list[model - 1];
			}
			if (actor._prefab == null && actor._type != MReference.ActorType.Vertibird && actor._type != MReference.ActorType.Base) {
				Debug.LogWarning("Mission actor " + name + " of fraction " + actor._fraction + " has no prefab in MGameObjects");
			}
		}

		#endregion

		#region VALUES

		private static string Get(Dictionary<string, object> record, string field) {
			object value;
			// A value that parsed as an object or a list reads as null, the same as a missing
			// field.
			return record.TryGetValue(field, out value) ? value as string : null;
		}

		private static bool Bool(Dictionary<string, object> record, string field) {
			// Only "True" in any case counts as true; "1", "yes", a missing field or a nested
			// value all give false.
			return string.Equals(Get(record, field), "True", StringComparison.OrdinalIgnoreCase);
		}

		private static int Int(Dictionary<string, object> record, string field, int missing) {
			// The value goes through a float and is truncated toward zero, so "2.9" gives 2 and
			// "-1.5" gives -1.
			return (int)Float(Get(record, field), missing);
		}

		private static float Float(string value, float missing) {
			float result;
			// The invariant culture reads "1.5" the same on any device locale. NumberStyles.Float
			// allows signs, exponents and surrounding spaces, but not thousands separators.
			if (value != null && float.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out result)) return result;
			return missing;
		}

		private static T ParseEnum<T>(string value, T missing) {
			if (string.IsNullOrEmpty(value)) return missing;
			try {
				// Enum.Parse also accepts a numeric string as the underlying value, so "2" is read
				// as the third member rather than falling back to the default.
				return (T)System.Enum.Parse(typeof(T), value.Trim(), true);
			}
			catch (ArgumentException) {
				return missing;
			}
		}

		private static string[] Split(string value) {
			// Blank parts are skipped and the others trimmed, so "a,, b " gives ["a","b"].
			if (string.IsNullOrEmpty(value)) return new string[0];
			List<string> parts = new List<string>();
			foreach (string part in value.Split(',')) {
				if (part.Trim().Length > 0) parts.Add(part.Trim());
			}
			return parts.ToArray();
		}

		private static float[] Numbers(string value) {
			// Only the outer parentheses are stripped. "(1, 2, 3)" gives three numbers, while ""
			// gives one part that reads as 0, so Vector returns zero for it.
			string[] parts = value != null ? value.Trim().TrimStart('(').TrimEnd(')').Split(',') : new string[0];
			float[] numbers = new float[parts.Length];
			for (int i = 0; i < parts.Length; i++) numbers[i] = Float(parts[i], 0);
			return numbers;
		}

		private static Vector3 Vector(string value) {
			float[] n = Numbers(value);
			// Anything but exactly three numbers, including a two-part "(1, 2)", gives
			// Vector3.zero.
			return n.Length == 3 ? new Vector3(n[0], n[1], n[2]) : Vector3.zero;
		}

		/// <summary>
		/// Printed rotations keep one decimal, so the quaternion is brought back to unit length.
		/// </summary>
		private static Quaternion Rotation(string value) {
			float[] n = Numbers(value);
			if (n.Length != 4) return Quaternion.identity;
			// For example, "(0.0, 0.7, 0.0, 0.7)" has length √0.98 ≈ 0.99, so each 0.7 becomes
			// about 0.7071; all zeros give the identity rotation.
			float length = Mathf.Sqrt(n[0] * n[0] + n[1] * n[1] + n[2] * n[2] + n[3] * n[3]);
			return length > 0 ? new Quaternion(n[0] / length, n[1] / length, n[2] / length, n[3] / length) : Quaternion.identity;
		}

		#endregion

		#region PARSER

		/// <summary>
		/// The sections of the file, whether or not the editor wrapped them in braces.
		/// </summary>
		private static Dictionary<string, object> ParseFile(string text) {
			Dictionary<string, object> sections = new Dictionary<string, object>();
			int pos = 0;
			SkipSeparators(text, ref pos);
			// Without a leading brace, the members run until a stray '}' or the end of the text.
			if (pos < text.Length && text[pos] == '{') pos++;
			ParseMembers(text, ref pos, sections, '}');
			return sections;
		}

		/// <summary>
		/// Accepts one object or a list of them, skipping items that are not objects; null or a
		/// plain string yields no records.
		/// </summary>
		private static IEnumerable<Dictionary<string, object>> Records(object value) {
			Dictionary<string, object> record = value as Dictionary<string, object>;
			if (record != null) {
				yield return record;
			}
			List<object> list = value as List<object>;
			if (list != null) {
				foreach (object item in list) {
					record = item as Dictionary<string, object>;
					if (record != null) yield return record;
				}
			}
		}

		private static object ParseValue(string text, ref int pos) {
			SkipSeparators(text, ref pos);
			// At the end of the text the value is null, which Get and Records treat as missing.
			if (pos >= text.Length) return null;
			switch (text[pos]) {
				case '{':
					pos++;
					Dictionary<string, object> record = new Dictionary<string, object>();
					ParseMembers(text, ref pos, record, '}');
					return record;
				case '[':
					pos++;
					List<object> list = new List<object>();
					while (true) {
						SkipSeparators(text, ref pos);
						// A list that is never closed ends at the end of the text instead of
						// failing.
						if (pos >= text.Length) return list;
						if (text[pos] == ']') {
							pos++;
							return list;
						}
						list.Add(ParseValue(text, ref pos));
					}
				default:
					return ParseString(text, ref pos);
			}
		}

		/// <summary>
		/// "field":value pairs up to the closing character; a field given twice keeps its last value.
		/// </summary>
		private static void ParseMembers(string text, ref int pos, Dictionary<string, object> record, char end) {
			while (true) {
				SkipSeparators(text, ref pos);
				if (pos >= text.Length) return;
				if (text[pos] == end) {
					pos++;
					return;
				}
				// Field names may be quoted or bare; a stray ']' inside an object is read as a
				// one-character field named "]".
				string field = ParseString(text, ref pos);
				SkipSeparators(text, ref pos);
				// The colon is optional, so "name" "x" still pairs the field with its value.
				if (pos < text.Length && text[pos] == ':') pos++;
				record[field] = ParseValue(text, ref pos);
			}
		}

		/// <summary>
		/// A quoted text as it stands (the editor escapes nothing), or a bare word up to the next
		/// separator. Always moves on by at least one character.
		/// </summary>
		private static string ParseString(string text, ref int pos) {
			int start;
			// A text that is never closed runs to the end of the file.
			if (text[pos] == '"') {
				start = ++pos;
				while (pos < text.Length && text[pos] != '"') pos++;
				string quoted = text.Substring(start, pos - start);
				if (pos < text.Length) pos++;
				return quoted;
			}
			// The first character is taken even when it is a separator; this keeps the parsing
			// loops from stalling on stray characters.
			start = pos++;
			while (pos < text.Length && ",:{}[]\"".IndexOf(text[pos]) < 0 && !char.IsWhiteSpace(text[pos])) pos++;
			return text.Substring(start, pos - start);
		}

		/// <summary>
		/// Commas count as whitespace, so "a",,"b" and "a" "b" read the same.
		/// </summary>
		private static void SkipSeparators(string text, ref int pos) {
			while (pos < text.Length && (text[pos] == ',' || char.IsWhiteSpace(text[pos]))) pos++;
		}

		#endregion
	}
}
