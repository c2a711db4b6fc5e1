/*
 * Holds static caches for leaderboard tables and the player's own score, each keyed by OrderBy,
 * plus snapshot lists keyed by period. Callers poll the getters. A getter returns cached data, or
 * starts a load and returns null or an empty list until a handler fills the cache. Only one
 * own-score request runs at a time, and its order key is kept in loadingOrderBy until the reply
 * comes back.
 */
using System;
using System.Collections.Generic;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using UnityUtils;

namespace Assets.Scripts.World.Players.PilotData
{
	public class TopScoresManager
	{
		public const int Top = 100;
		public static readonly TimeSpan ObsoleteTime;
		public static Dictionary<OrderBy, PilotScore> MineScoresCache;
		public static Dictionary<OrderBy, TopScores> TopScoresCache;
		/// <summary>
		/// Read by OnLoadedHandler to file the reply. This works only because LoadMineScoreBy
		/// allows a single request in flight.
		/// </summary>
		private static OrderBy loadingOrderBy;
		private static SnaphotPeriod loadingSnaphotPeriod;
		private static Dictionary<SnaphotPeriod, List<SnapshotItem>> snapshotsCache;

		static TopScoresManager()
		{
			ObsoleteTime = new TimeSpan(0, 5, 0);
			ClearCashe();
		}

		public static bool IsLoadingMineScore { get; private set; }
		public static bool IsLoadingSnapshots { get; private set; }

		/// <summary>
		/// Swaps in new dictionaries rather than clearing them, then also resets the user-specific
		/// cache and loading flag.
		/// </summary>
		public static void ClearCashe()
		{
			TopScoresCache = new Dictionary<OrderBy, TopScores>();
			snapshotsCache = new Dictionary<SnaphotPeriod, List<SnapshotItem>>(3);
			ClearUserDataCashe();
		}

		public static void ClearUserDataCashe()
		{
			MineScoresCache = new Dictionary<OrderBy, PilotScore>();
			IsLoadingMineScore = false;
		}

		/// <summary>
		/// Creates a TopScores on first use and reuses that same instance afterwards, refreshing it
		/// when obsolete, so callers hold an object that fills in later.
		/// </summary>
		public static TopScores GetBy(OrderBy orderBy)
		{
			TopScores topScores;
			if (!TopScoresCache.TryGetValue(orderBy, out topScores))
			{
				topScores = new TopScores(Top, orderBy);
				TopScoresCache.Add(orderBy, topScores);
			}
			if (topScores.IsObsolete)
			{
				topScores.Refresh();
			}
			return topScores;
		}

		/// <summary>
		/// A missing or obsolete entry yields null and starts a load. A later call returns the
		/// cached score once OnLoadedHandler has stored it.
		/// </summary>
		public static PilotScore GetMineScoreBy(OrderBy orderBy)
		{
			PilotScore pilotScore;
			if (!MineScoresCache.TryGetValue(orderBy, out pilotScore) || pilotScore.IsObsolete)
			{
				pilotScore = null;
				LoadMineScoreBy(orderBy);
			}

			return pilotScore;
		}

		public static List<SnapshotItem> GetSnapshots(SnaphotPeriod snaphotPeriod)
		{
			if (!snapshotsCache.ContainsKey(snaphotPeriod))
			{
				LoadSnapshots(snaphotPeriod);
				return new List<SnapshotItem>();
			}
			return snapshotsCache[snaphotPeriod];
		}

		public static void LoadSnapshots(SnaphotPeriod snaphotPeriod)
		{
		}


		private static void LoadMineScoreBy(OrderBy orderBy)
		{
			// While a request is pending, calls for any other order are dropped, so that order
			// stays null until it is asked for again.
			if(IsLoadingMineScore) return;
			IsLoadingMineScore = true;
			// Removing the stale entry keeps GetMineScoreBy returning null until the new reply
			// arrives.
			MineScoresCache.Remove(orderBy);
			loadingOrderBy = orderBy;
			WebRequestManager.AddWebRequest(string.Format("http://scores.example/GetTopScores.ashx?id={0}&name={1}&order={2}", Profile.UserId, Uri.EscapeDataString(Profile.Pilot.Name), (int)loadingOrderBy), 60, OnLoadedHandler);
		}

		private static void OnLoadedHandler(WwwRequest sender, string result)
		{
			PilotScore pilotScore = new PilotScore(result);
			Logger.lol(result);
			// Add throws on an existing key, so the old entry is removed first.
			MineScoresCache.Remove(loadingOrderBy);
			MineScoresCache.Add(loadingOrderBy, pilotScore);
			// A reply for another user is logged but still cached.
			if (pilotScore.ProfileUserId != Profile.UserId) UnityBehaviour.WriteToLog("MineScoreLoadingError", result);
			IsLoadingMineScore = false;
		}

		private static void OnSnapshotsLoadedHandler(WwwRequest sender, string result)
		{
			WebRequestManager.InvokeInBackgroundThread(new Action(() =>
			{
				try
				{
					// A parse failure keeps the previous list for that period. The loading flag is
					// cleared either way.
					snapshotsCache[loadingSnaphotPeriod] = JsonUtils.DeserializeJsonList<SnapshotItem>(result);
				}
				catch
				{
					UnityBehaviour.WriteToLog("SnapshotsLoadingError", result);
				}
				IsLoadingSnapshots = false;
			}), null);
		}
	}
}
