/*
 * Keeps the current pilot's tournament lists and details up to date and announces each refresh
 * through four events. One scene instance registers itself as Instance, while the tournaments, the
 * detail cache and the server clock offset live in static fields. Update drives everything on
 * timers. It first syncs the clock with the server, then loads the pilot's active tournaments
 * once, then keeps refreshing the current and selected tournament details. GetRefreshTime sets
 * when each of those refreshes happens, and fetched details pass through a cache keyed by
 * tournament Id before listeners are notified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using Plugins.Tournament;
using TournamentUtils.Models;
using UnityEngine;
using UnityUtils;

public class GuiTournamentUpdater : MonoBehaviour
{
    /// <summary>
    /// Each handler receives the updater itself as sender, and listeners read the data from its
    /// fields.
    /// </summary>
    public delegate void ActiveTournamentsLoadedEventHandler(object sender);

    public delegate void AvailableTournamentsLoadedEventHandler(object sender);

    public delegate void CurrentTournamentLoadedEventHandler(object sender);

    public delegate void SelectedTournamentLoadedEventHandler(object sender);
	
	/// <summary>
	/// Replaced as a whole by LoadAvailableTournaments on each successful response.
	/// </summary>
	public List<Tournament> AvailableTournaments;

	/// <summary>
	/// Holds at most one entry per tournament Id, because AddToCache replaces an existing one.
	/// Update purges every non-closed entry each minute, so only closed tournaments stay for long.
	/// </summary>
	private static readonly List<Tournament> TournamentsCache = new List<Tournament>();
	/// <summary>
	/// Set on the first Update that passes its guards, so active tournaments are auto-loaded only
	/// once per instance.
	/// </summary>
	private bool activeLoaded = false;
	/// <summary>
	/// The first non-closed active tournament of the pilot, later replaced by its detailed version.
	/// It is null when the pilot has none.
	/// </summary>
	public static Tournament CurrentTournament = null;
	public Tournament SelectedTournament;
	/// <summary>
	/// Time of the last active-tournaments request, used for the 120-second throttle in
	/// LoadActiveTournaments.
	/// </summary>
	private static DateTime timeActiveTournament = DateTime.MinValue;
	/// <summary>
	/// Seconds left until the next forced detail reload. Update counts it down, and GetRefreshTime
	/// sets it when details arrive or come from the cache.
	/// </summary>
	private float timerCurrentTournament;
	private float timerSelectedTournament;

	private float timerCacheClear;
	/// <summary>
	/// Starts at zero, so the first eligible Update requests the server time immediately.
	/// </summary>
	private float timerSync = 0f;
	/// <summary>
	/// The tournament whose details LoadCurrentTournamentInfo requests. LoadActiveTournaments keeps
	/// it in step with CurrentTournament.
	/// </summary>
	private Tournament tournamentToLoad;
	/// <summary>
	/// Last pilot name seen, kept across instances. A different name forces a fresh
	/// active-tournaments load.
	/// </summary>
	private static string pilotName;
	/// <summary>
	/// Local clock minus server clock in milliseconds. Subtracting it from DateTime.Now gives
	/// server time in local kind; for example, a local clock 2 s ahead gives 2000.
	/// </summary>
	public static double TimeOffset;
	/// <summary>
	/// Becomes true once two successive offset measurements agree within one second, after which
	/// Update stops syncing.
	/// </summary>
	public static bool syncTimeFinish;
	/// <summary>
	/// Offset from the previous sync round, compared against the new one.
	/// </summary>
	public static double prevTimeOffset = double.MaxValue;	

	public event ActiveTournamentsLoadedEventHandler ActiveTournamentsLoaded;
	public event AvailableTournamentsLoadedEventHandler AvailableTournamentsLoaded;
	public event CurrentTournamentLoadedEventHandler CurrentTournamentLoaded;
	public event SelectedTournamentLoadedEventHandler SelectedTournamentLoaded;

	#region dynamic

	public List<Tournament> ActiveTournaments { get; set; }

	public static GuiTournamentUpdater Instance { get; private set; }

	#endregion

	#region working methods

	/// <summary>
	/// Loads the pilot's tournaments, picks the current one, then chains the detail and
	/// available-tournament loads. Without isForce, a list fetched less than 120 seconds ago is
	/// reused and only the event is raised.
	/// </summary>
	public static void LoadActiveTournaments(bool isForce = false)
	{
		if (Profile.Pilot == null)
		{
			return;
		}

		if (pilotName != Profile.Pilot.Name)
		{
			pilotName = Profile.Pilot.Name;
			isForce = true;
		}

		if (!isForce && Instance.ActiveTournaments != null)
		{
			if ((DateTime.Now - timeActiveTournament).TotalSeconds < 120)
			{
				Instance.InvokeActiveTournamentsLoaded();
				return;
			}
		}
		timeActiveTournament = DateTime.Now;

		TournamentRequests.GetUserTournaments(Profile.UserId, Profile.Pilot.Name, (sender, result) =>
		{
			// Responses that arrive after the updater was destroyed, or while GameContent exists,
			// are dropped.
			if (Instance == null || GameContent.Instance != null)
			{
				return;
			}

			if (sender.HasError)
			{
				GuiTournamentLoading.Instance.Hide();
				GuiTournamentMessage.Instance.ShowOk(sender.Error , ExitOnLoading);
			}


			List<Tournament> tours = JsonUtils.DeserializeJsonList<Tournament>(result);

            if (!UnityUtils.JsonUtils.HasError(tours))
			{
				// The existing list object is cleared and refilled, so anyone holding the
				// reference sees the new contents.
				if (Instance.ActiveTournaments == null)
				{
					Instance.ActiveTournaments = new List<Tournament>();
				}
				else
				{
					Instance.ActiveTournaments.Clear();
				}

				if (tours != null)
				foreach (Tournament tournament in tours.Where(tournament => tournament.Status != TournamentStatus.Closed))
				{
					Instance.ActiveTournaments.Add(tournament);
				}

				// The first non-closed tournament becomes current. Available tournaments are also
				// fetched while it is still in registration, or when the pilot has no active
				// tournament.
				if (Instance.ActiveTournaments.Count > 0)
				{
					Instance.tournamentToLoad = Instance.ActiveTournaments[0];
					CurrentTournament = Instance.ActiveTournaments[0];
					Logger.lol(DateTime.Now);
					LoadCurrentTournamentInfo(isForce);
					if (CurrentTournament.Status == TournamentStatus.Registration)
					{
						LoadAvailableTournaments();
					}
				}
				else
				{
					CurrentTournament = null;
					Instance.tournamentToLoad = null;
					LoadAvailableTournaments();
				}

				// Raised once LoadCurrentTournamentInfo has been called, which may still be
				// waiting on its request.
				Instance.InvokeActiveTournamentsLoaded();
			}
			else
			{
                Logger.lol((tours[0]).Error);
			}
		});
	}

	private static void ExitOnLoading()
	{
		GuiTournamentMain.Hide();
	}

	/// <summary>
	/// Fetches tournaments the pilot can join in the region reported by NetworkManager. It stores
	/// them in AvailableTournaments before raising AvailableTournamentsLoaded.
	/// </summary>
	public static void LoadAvailableTournaments()
	{
		if (Profile.Pilot == null)
		{
			return;
		}

		int region = (int)NetworkManager.GetCurrentTournamentRegion();
		TournamentRequests.GetAvailableTournaments(Profile.UserId, Profile.Pilot.Name, region, (sender, result) =>
		{
			if (Instance == null || GameContent.Instance != null)
			{
				return;
			}

			List<Tournament> availableTournament = JsonUtils.DeserializeJsonList<Tournament>(result);

			if (!UnityUtils.JsonUtils.HasError(availableTournament))
			{
				Instance.AvailableTournaments = availableTournament;
				Instance.InvokeAvailableTournamentsLoaded();
			}
			else
			{
				Logger.lol(UnityUtils.JsonUtils.GetError(availableTournament));
			}
		});
	}
	

	/// <summary>
	/// Refreshes the details of tournamentToLoad. Unless forced, a cached entry is used instead of
	/// a request. In both paths, the selected tournament is replaced and announced when it has the
	/// current one's Id.
	/// </summary>
	public static void LoadCurrentTournamentInfo(bool isForce = false)
	{
		if (Instance.tournamentToLoad == null)
		{
			return;
		}

		if (!isForce && CheckTournamensCacheCurrent(Instance.tournamentToLoad))
		{
			if (Instance.SelectedTournament != null && Instance.SelectedTournament.Id == CurrentTournament.Id)
			{
				Instance.SelectedTournament = CurrentTournament;
				Instance.InvokeSelectedTournamentLoaded();
			}
			return;
		}


		TournamentRequests.GetTournamentDetails(Instance.tournamentToLoad.Id, (sender, result) =>
		{
			if (IsInstanceNull || GameContent.Instance != null)
			{
				return;
			}

			// Parsing is handed to InvokeInBackgroundThread along with a second delegate that
			// raises events, caches, and syncs the selected tournament. On a parse error,
			// CurrentTournament keeps its previous value, which is still announced and cached.
			WebRequestManager.InvokeInBackgroundThread(() =>
			{
				Logger.lol(result);
				Tournament tourDetailed = JsonUtils.DeserializeJsonBase<Tournament>(result);
				if (GameContent.Instance != null)
				{
					return;
				}

				if (!tourDetailed.HasError)
				{
					CurrentTournament = tourDetailed;
					Instance.timerCurrentTournament = GetRefreshTime(CurrentTournament);
				}
				else
				{
					Logger.lol(tourDetailed.Error);
				}
			}, () =>
			{
				if (CurrentTournament != null)
				{
					Instance.InvokeCurrentTournamentLoaded();
					AddToCache(CurrentTournament);
                    if (Instance.SelectedTournament != null && Instance.SelectedTournament.Id == CurrentTournament.Id)
					{
						Instance.SelectedTournament = CurrentTournament;
						Instance.InvokeSelectedTournamentLoaded();
					}
				}
			});
		});
	}
	#endregion



	/// <summary>
	/// Returns the seconds until the tournament should be fetched again, measured against
	/// server-adjusted time. It stays at 10 when nothing below applies, such as a game in progress
	/// whose start has passed.
	/// </summary>
	public static float GetRefreshTime(Tournament tournament)
	{
		float timeRefresh = 10;

		TournamentGame gamePlaying = null;
		TournamentGame gameFinishing = null;
		if (tournament.Games != null)
		{
			gamePlaying = tournament.Games.FirstOrDefault(g => g.Status == TournamentGameStatus.Progress);
			gameFinishing = tournament.Games.FirstOrDefault(g => g.Status == TournamentGameStatus.Finishing);
		}

		// A game in progress whose start lies ahead is refreshed 3 s after its start; for example,
		// a start in 40 s gives 43.
		if (gamePlaying != null)
		{
			DateTime startTime = DateTime.SpecifyKind((DateTime)gamePlaying.StartTime, DateTimeKind.Utc).ToLocalTime();
			DateTime CurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
			Logger.lol(startTime);
			Logger.lol(CurrentTime);
			if (CurrentTime < startTime)
			{
				timeRefresh = (float)(startTime - CurrentTime).TotalSeconds + 3;
			}
		}

		// A finishing game is refreshed 3 s after its end, with Duration in minutes. Duration 5
		// with 200 s elapsed gives 300 - 200 + 3 = 103. A game that overran gives a negative
		// value, so Update reloads at once.
		if (gamePlaying == null && gameFinishing != null)
		{
			DateTime startTime = DateTime.SpecifyKind((DateTime)gameFinishing.StartTime, DateTimeKind.Utc).ToLocalTime();
			DateTime CurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
			timeRefresh = (gameFinishing.Duration * 60) - (float)(CurrentTime - startTime).TotalSeconds + 3;
		}

		//if game null - check status
		if (gamePlaying == null && gameFinishing == null)
		{
			switch (tournament.Status)
			{
				// Before the registration deadline, refresh 3 s after it but wait at most 60 s; a
				// deadline in 100 s gives min(103, 60) = 60. After the deadline and before the
				// start, the wait is capped at 20 s.
				case TournamentStatus.Registration:
					{
						DateTime registrationTill = DateTime.SpecifyKind(tournament.RegistrationTillTime, DateTimeKind.Utc).ToLocalTime();
						DateTime CurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
						if (CurrentTime < registrationTill)
						{
							timeRefresh = Mathf.Min((float)(registrationTill - CurrentTime).TotalSeconds + 3, 60);
						}
						else
						{
							DateTime startTime = DateTime.SpecifyKind(tournament.StartTime, DateTimeKind.Utc).ToLocalTime();
							if (CurrentTime < startTime)
							{
								timeRefresh = Mathf.Min((float)(startTime - CurrentTime).TotalSeconds + 1, 20);
							}
						}
						break;
					}
				// A tournament that is playing but not yet started is refreshed 10 s after its
				// start time.
				case TournamentStatus.Playing:
					{
						DateTime startTime = DateTime.SpecifyKind(tournament.StartTime, DateTimeKind.Utc).ToLocalTime();
						DateTime CurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
						if (CurrentTime < startTime)
						{
							timeRefresh = (float)(startTime - CurrentTime).TotalSeconds + 10;
						}
						break;
					}
				// Closed tournaments get float.MaxValue, so their timer effectively never fires.
				case TournamentStatus.Closed:
					timeRefresh = float.MaxValue;
					break;
			}
		}
		return timeRefresh;
	}

	public static bool IsInstanceNull
	{
		get { return Instance == null; }
	}

	/// <summary>
	/// Fills SelectedTournament with full details. If it is the current tournament, the current
	/// object is reused only when its player list is loaded. Otherwise nothing happens and the next
	/// timer tick retries.
	/// </summary>
	public static void LoadSelectedTournamentInfo()
	{
		if (Instance == null || Instance.SelectedTournament == null)
		{
			return;
		}

		if (CurrentTournament != null && Instance.SelectedTournament.Id == CurrentTournament.Id)
		{
			if (CurrentTournament.Players != null)
			{
				Instance.SelectedTournament = CurrentTournament;
				Instance.InvokeSelectedTournamentLoaded();
			}
			return;
		}

		// On a cache hit, CheckTournamensCache has already assigned and announced the selected
		// tournament.
		if (CheckTournamensCache(Instance.SelectedTournament))
		{
			return;
		}

		TournamentRequests.GetTournamentDetails(Instance.SelectedTournament.Id, (sender, result) =>
		{
			if (IsInstanceNull || GameContent.Instance != null)
			{
				return;
			}

			WebRequestManager.InvokeInBackgroundThread(() =>
			{
				Tournament tourDetailed = JsonUtils.DeserializeJsonBase<Tournament>(result);
				if (!tourDetailed.HasError)
				{
					Instance.SelectedTournament = tourDetailed;
					Instance.timerSelectedTournament = GetRefreshTime(Instance.SelectedTournament);
					AddToCache(tourDetailed);
				}
				else
				{
					Logger.lol(tourDetailed.Error);
				}
			}, () =>
			{
				// Raised even when parsing failed, in which case SelectedTournament keeps its
				// previous value.
				Instance.InvokeSelectedTournamentLoaded();
			});
		});
	}

	#region Cache methods

	/// <summary>
	/// Removing and then adding keeps a single entry per Id, with the newest entry at the end.
	/// </summary>
	public static void AddToCache(Tournament tournamentDetailed)
	{
		var cached = TournamentsCache.Find(t => t.Id == tournamentDetailed.Id);
		if (cached != null)
		{
			TournamentsCache.Remove(cached);
		}
		TournamentsCache.Add(tournamentDetailed);
	}

	public static void RemoveFromCache(Tournament tournamentDetailed)
	{
		var cached = TournamentsCache.Find(t => t.Id == tournamentDetailed.Id);
		if (cached != null)
		{
			TournamentsCache.Remove(cached);
		}
	}

	public static void RemoveFromCacheById(int tournamentId)
	{
		var cached = TournamentsCache.Find(t => t.Id == tournamentId);
		if (cached != null)
		{
			TournamentsCache.Remove(cached);
		}
	}

	public static Tournament GetCache(int tournamentId)
	{
		return TournamentsCache.Find(t => t.Id == tournamentId);
	}

	/// <summary>
	/// On a hit, makes the cached entry the selected tournament, resets its refresh timer and
	/// raises SelectedTournamentLoaded. It returns whether there was a hit.
	/// </summary>
	private static bool CheckTournamensCache(Tournament selectedTournament)
	{
		bool found = false;
		var cached = TournamentsCache.Find(t => t.Id == selectedTournament.Id);
		if (cached != null)
		{
			Instance.SelectedTournament = cached;
			Instance.timerSelectedTournament = GetRefreshTime(Instance.SelectedTournament);
			Instance.InvokeSelectedTournamentLoaded();
			found = true;
		}
		return found;
	}

	/// <summary>
	/// Works like CheckTournamensCache but sets CurrentTournament, its timer and its event.
	/// </summary>
	private static bool CheckTournamensCacheCurrent(Tournament currentTournament)
	{
		bool found = false;
		var cached = TournamentsCache.Find(t => t.Id == currentTournament.Id);
		if (cached != null)
		{
			CurrentTournament = cached;
			Instance.timerCurrentTournament = GetRefreshTime(CurrentTournament);
			Instance.InvokeCurrentTournamentLoaded();
			found = true;
		}
		return found;
	}

	#endregion

	#region Unity events

	/// <summary>
	/// Returning from a pause forces a details reload, bypassing both the cache and the timer.
	/// </summary>
	protected void OnApplicationPause(bool isPause)
	{
		if (!isPause)
		{
			LoadCurrentTournamentInfo(true);
		}
	}

	protected void OnDestroy()
	{
		Instance = null;
	}

	protected void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Takes a first server-time reading if the clock is not synced yet. Because timerCacheClear
	/// starts at zero, the first eligible Update clears the cache.
	/// </summary>
	protected void Start()
	{
		timerCacheClear = 0;
		if(!syncTimeFinish)
		TournamentRequests.GetServerUtcDateTime((sender, result) =>
		{
			if (!sender.HasError)
			{
				DateTime servetDate = JsonUtils.DeserializeJson<DateTime>(result);
				servetDate = DateTime.SpecifyKind(servetDate, DateTimeKind.Utc).ToLocalTime();
				TimeOffset = (DateTime.Now - servetDate).TotalMilliseconds;
			}
		});
	}

	/// <summary>
	/// Does nothing while GameContent exists, the profile has no pilots, or there is no internet,
	/// so all timers pause in those states.
	/// </summary>
	protected void Update()
	{
		if (GameContent.Instance != null)return;
		if (Profile.NoPilots)return;
		if (!NetworkManager.IsInternetAvailable)return;

		timerSync -= Time.unscaledDeltaTime;
		if (!syncTimeFinish && timerSync <= 0)
		{
			// Setting 1000 s blocks another request while this one is in flight. The callback then
			// sets 10 s for the next round, whether or not it succeeded.
			timerSync = 1000f;
			prevTimeOffset = TimeOffset;
			TournamentRequests.GetServerUtcDateTime((sender, result) =>
			{
				if (!sender.HasError)
				{
					DateTime servetDate = JsonUtils.DeserializeJson<DateTime>(result);
					servetDate = DateTime.SpecifyKind(servetDate, DateTimeKind.Utc).ToLocalTime();
					TimeOffset = (DateTime.Now - servetDate).TotalMilliseconds;
					if (Math.Abs(prevTimeOffset - TimeOffset) < 1000)
					{
						syncTimeFinish = true;
					}

					Logger.lol("syncTimeFinish=" + syncTimeFinish);
					Logger.lol("TimeOffset=" + TimeOffset);
				}
				timerSync = 10f;
			});
		}

		if (!activeLoaded)
		{
			activeLoaded = true;
			LoadActiveTournaments(false);
		}

		// Reset to 10 s before loading so that an unanswered request is retried. A successful load
		// replaces it through GetRefreshTime.
		Instance.timerCurrentTournament -= Time.unscaledDeltaTime;
		if (Instance.timerCurrentTournament <= 0)
		{
			Instance.timerCurrentTournament = 10f;
			LoadCurrentTournamentInfo(true);
		}

		Instance.timerSelectedTournament -= Time.unscaledDeltaTime;
		if (Instance.timerSelectedTournament <= 0)
		{
			Instance.timerSelectedTournament = 10f;
			LoadSelectedTournamentInfo();
		}

		timerCacheClear -= Time.unscaledDeltaTime;
		if (timerCacheClear < 0)
		{
			// Drops every tournament that is not closed so its details are fetched again, and
			// keeps the closed ones.
			TournamentsCache.RemoveAll(t => t.Status != TournamentStatus.Closed);
			timerCacheClear = 60f;
		}
	}

	#endregion

	#region Event invokes

	/// <summary>
	/// Copies the handler to a local so an unsubscribe between the null check and the call cannot
	/// lead to calling null.
	/// </summary>
	private void InvokeActiveTournamentsLoaded()
	{
		ActiveTournamentsLoadedEventHandler handler = ActiveTournamentsLoaded;
		if (handler != null)
		{
			handler(this);
		}
	}

	private void InvokeAvailableTournamentsLoaded()
	{
		AvailableTournamentsLoadedEventHandler handler = AvailableTournamentsLoaded;
		if (handler != null)
		{
			handler(this);
		}
	}

	private void InvokeCurrentTournamentLoaded()
	{
		CurrentTournamentLoadedEventHandler handler = CurrentTournamentLoaded;
		if (handler != null)
		{
			handler(this);
		}
	}

	private void InvokeSelectedTournamentLoaded()
	{
		SelectedTournamentLoadedEventHandler handler = SelectedTournamentLoaded;
		if (handler != null)
		{
			handler(this);
		}
	}

	#endregion

}
