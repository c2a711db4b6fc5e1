/*
 * Runs the tournament screen as a state machine over Loading, ActiveTournaments,
 * AvailableTournaments, TournamentInfo, Lobby and HistoryTournaments. Each state decides which
 * panels are shown and which list fills a horizontally paged grid of tournament cards. The active
 * and available lists come from GuiTournamentUpdater, whose load events move the screen out of
 * Loading. History is fetched separately through TournamentRequests and reused for two minutes.
 * Each frame, Update snaps the released grid to a page, glides it there, keeps only cards near
 * that page active, and rotates the menu camera by how far the grid moved. The static Show, Hide
 * and Visible members work through the Instance that Awake assigns, so Show needs Awake to have
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using GameCenterUtils;
using Plugins.GameCenter.Web;
using Plugins.Tournament;
using Scripts.Utils;
using UnityEngine;

using TournamentUtils.Models;
using UnityUtils;

public class GuiTournamentMain : MonoBehaviour
{
    /// <summary>
    /// Found in Start under the header panel before Start's first GoToState call; every state
    /// writes its localized title into this label.
    /// </summary>
    public static UILabel LabelTitle;

    private static Camera guiCamera;

    public Transform AnchorTournaments;

    public UIButton ButtonHistory;

    public UIButton ButtonHome;

    public ButtonBehavior ButtonTournamentInfo;

    public GuiTournamentPaging PagingTournaments;

    public UIPanel PanelHeader;

    public UIPanel PanelLobby;

    public UIPanel PanelTournaments;

    public GuiTournamentStatus TournamentStatusObject;

    public GuiTournamentView TournamentView;

	private static bool visible;

    /// <summary>
    /// Spacing between cards and the distance the grid moves per page: card i sits at x = 700 * i,
    /// and page p is centred when the anchor's x is -700 * p.
    /// </summary>
    private const float pageWidth = 700f;

    /// <summary>
    /// Drag distance past which a release turns the page; it is also reused as the z offset of 50
    /// that pushes hidden panels back.
    /// </summary>
    private const float pagingDelta = 50.0f;

    /// <summary>
    /// Static, so every instance shares the time of the last history request; MinValue makes the
    /// first LoadHistory call fetch.
    /// </summary>
    private static DateTime timeLoadHistory = DateTime.MinValue;

    /// <summary>
    /// Anchor position from the previous frame; Update subtracts it from the current position to
    /// get the camera rotation.
    /// </summary>
    private Vector3 anchorPosition;

    /// <summary>
    /// Equals the number of cards, one card per page; while it is zero, Update does no paging.
    /// </summary>
    private int countPages;

    private int currentPage;

    private Tournament currentTournament;

    private List<Tournament> historyTournaments;

    /// <summary>
    /// Set once a release has chosen a new page, so the threshold is not checked again while the
    /// grid glides. It is cleared when the user touches or clicks again, or when the screen leaves
    /// the list states.
    /// </summary>
    private bool isPagingAnimation;

    /// <summary>
    /// Delays refreshing the selected card until the glide has settled on the new page.
    /// </summary>
    private bool isUpdateSelectedTournament;

    /// <summary>
    /// Time of the last accepted back action; GoToHome ignores repeats within one second of it.
    /// </summary>
    private float lastBackTime;

    /// <summary>
    /// State that was active before TournamentInfo opened, so BackFromTournamentInfo can return to
    /// history.
    /// </summary>
    private GuiTournamentMainState oldState;

    private GuiTournamentMainState state;

    /// <summary>
    /// Pool of card views indexed by page; FillTournamentsGrid grows, shrinks and rebinds it
    /// instead of rebuilding it.
    /// </summary>
    private readonly List<GuiTournamentViewInfo> tounamentIcons = new List<GuiTournamentViewInfo>();

    public static GuiTournamentMain Instance { get; set; }

    /// <summary>
    /// True when the screen is hidden, or when it is showing a list state and both updater lists
    /// are loaded and empty. With either list still null, or with one tournament in either list, it
    /// is false.
    /// </summary>
    public static bool IsNeedCameraRotate
    {
        get
        {
            return !Visible
                   || (Instance != null
                       && (Instance.state == GuiTournamentMainState.ActiveTournaments
                           || Instance.state == GuiTournamentMainState.AvailableTournaments)
                       && GuiTournamentUpdater.Instance.ActiveTournaments != null
                       && GuiTournamentUpdater.Instance.AvailableTournaments != null
                       && GuiTournamentUpdater.Instance.ActiveTournaments.Count == 0
                       && GuiTournamentUpdater.Instance.AvailableTournaments.Count == 0);
        }
    }


    public static bool Visible
    {
        get { return GuiTournamentMain.visible; }
        // Does nothing when the value is unchanged or Instance is null; in that second case the
        // stored flag also stays unchanged. It toggles the child camera named "Camera" and, on
        // hiding, calls GuiMenuMain.Awake.
        private set
        {
            if (value != GuiTournamentMain.visible)
            {
                if (null != Instance)
                {
                    GuiTournamentMain.visible = value;
                    var instanceTransform = GuiTournamentMain.Instance.transform;
                    var instanceGameObject = GuiTournamentMain.Instance.gameObject;
                    if (null != instanceTransform
                        && null != instanceGameObject)
                    {
                        var transformCamera = instanceTransform.FindChild("Camera");
                        if (null != transformCamera)
                        {
                            transformCamera.camera.enabled = value;
                        }
                    }

                    if (!GuiTournamentMain.visible)
                    {
                        GuiMenuMain.Awake();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clears visibility first and then shows the block.
    /// </summary>
    public static void Hide()
    {
        GuiTournamentMain.Visible = false;
        GuiTournamentBlock.ShowBlock();
    }

    /// <summary>
    /// Starts an active-list request, then enters the base state using whatever lists the updater
    /// already holds; the load events can move the state again later.
    /// </summary>
    public static void Show()
    {
        GuiTournamentMain.Visible = true;
        GuiTournamentBlock.HideBlock();
        GuiTournamentUpdater.LoadActiveTournaments();
        Instance.UpdateSelectedTournament();
        Instance.LoadButtonLabels();
        Instance.GoToBaseState();
    }

    /// <summary>
    /// When the info view was opened from history, this clears the selection and re-enters
    /// HistoryTournaments. The grid still holds the history cards, so the loading overlay that
    /// GoToState raised is hidden here.
    /// </summary>
    public void BackFromTournamentInfo()
    {
        if (this.oldState == GuiTournamentMainState.HistoryTournaments)
        {
            GuiTournamentUpdater.Instance.SelectedTournament = null;
            this.UpdateSelectedTournament();
            this.GoToState(GuiTournamentMainState.HistoryTournaments);
            GuiTournamentLoading.Instance.Hide();
        }
        else
        {
            this.GoToBaseState();
        }
    }

    /// <summary>
    /// Picks ActiveTournaments when that list has entries. Otherwise it picks AvailableTournaments
    /// once that list is loaded, even if it is empty, and falls back to Loading while it is null.
    /// resetPaging moves the grid back to the first page.
    /// </summary>
    public void GoToBaseState(bool resetPaging = false)
    {
        if (resetPaging)
        {
            this.currentPage = 0;
        }
        GuiTournamentUpdater.Instance.SelectedTournament = null;
        if (GuiTournamentUpdater.Instance != null && GuiTournamentUpdater.Instance.ActiveTournaments != null
            && GuiTournamentUpdater.Instance.ActiveTournaments.Count > 0)
        {
            this.GoToState(GuiTournamentMainState.ActiveTournaments);
        }
        else
        {
            if (GuiTournamentUpdater.Instance != null && GuiTournamentUpdater.Instance.AvailableTournaments != null)
            {
                this.GoToState(GuiTournamentMainState.AvailableTournaments);
            }
            else
            {
                this.GoToState(GuiTournamentMainState.Loading);
            }
        }
    }

    public void GoToHome()
    {
        // Debounce: Start sets lastBackTime, so a back action during the first second after Start
        // is also ignored.
        if (Time.time - lastBackTime < 1)
        {
            return;
        }

        lastBackTime = Time.time;


        switch (this.state)
        {
            case GuiTournamentMainState.Lobby:
                {
                    this.GoToBaseState();
                    break;
                }
            case GuiTournamentMainState.HistoryTournaments:
                {
                    // Leaving history starts the base list from its first page rather than at the
                    // page reached in history.
                    this.currentPage = 0;
                    this.GoToBaseState();
                    break;
                }
            case GuiTournamentMainState.TournamentInfo:
                {
                    // Back navigation inside the info view is handed to the view itself.
                    this.TournamentView.OnHomeClick();
                    break;
                }
            default:
                {
                    // In Loading and in the two list states, back closes the whole tournament
                    // screen.
                    GuiTournamentMain.Hide();
                    break;
                }
        }
    }

    public void LoadLobbyScreen()
    {
        this.GoToState(GuiTournamentMainState.Lobby);
    }

    /// <summary>
    /// Records the current state before switching, which lets BackFromTournamentInfo tell whether
    /// the view was opened from history.
    /// </summary>
    public void LoadTournamentInfo(Tournament tournament, GuiTournamentViewState viewState)
    {
        this.oldState = this.state;
        this.GoToState(GuiTournamentMainState.TournamentInfo);
        this.TournamentView.SetTournament(tournament, viewState);
    }

    public void LoadTournamentInfoWithGame(Tournament tournament, TournamentGame game)
    {
        // Opens the view in its Tree state and then loads the given game into it.
        this.LoadTournamentInfo(tournament, GuiTournamentViewState.Tree);
        this.TournamentView.LoadGameView(game);
    }

    protected void Awake()
    {
        GuiTournamentMain.Instance = this;

        MissionDescriptionVideo.Close();

        // The component removes its own object when AutoLoadedServer.TournamentGameId is positive;
        // OnDestroy then runs Hide.
        if (AutoLoadedServer.TournamentGameId > 0)
        {
            GameObject.Destroy(base.gameObject);
        }
    }

    protected void OnDestroy()
    {
        GuiTournamentMain.Hide();
    }

    /// <summary>
    /// Wires the buttons and the updater load events, then waits in Loading until one of those
    /// events picks a list.
    /// </summary>
    protected void Start()
    {
        GuiTournamentMain.LabelTitle = this.PanelHeader.transform.FindChild("Label Title").GetComponent<UILabel>();

        this.anchorPosition = this.AnchorTournaments.localPosition;

        this.ButtonHome.GetComponent<ButtonBehavior>().ButtonClickEvent += this.OnHomeClick;
        this.ButtonHistory.GetComponent<ButtonBehavior>().ButtonClickEvent += this.OnHistoryClick;

        GuiTournamentUpdater.Instance.ActiveTournamentsLoaded += this.OnActiveTournamentsLoaded;
        GuiTournamentUpdater.Instance.AvailableTournamentsLoaded += this.OnAvailableTournamentsLoaded;

        this.ButtonTournamentInfo.ButtonClickEvent += this.OnTournamentInfoClick;

        this.lastBackTime = Time.time;

        this.GoToState(GuiTournamentMainState.Loading);
    }

    protected void Update()
    {
        // Escape, the Y button on a connected Apple controller, or the Y or left-top button on a
        // known joystick all act as back.
        if (Input.GetKeyDown(KeyCode.Escape) || (GameControllerApple.IsConnected && GameControllerApple.IsButtonY) || (JoystickGameController.IsHasKnowPads && (JoystickGameController.isDown(ControllerButtons.BUTY) || JoystickGameController.isDown(ControllerButtons.LEFTTOP))))
        {
            this.GoToHome();
        }

        if (this.state == GuiTournamentMainState.ActiveTournaments
            || this.state == GuiTournamentMainState.AvailableTournaments
            || this.state == GuiTournamentMainState.HistoryTournaments)
        {
            // Paging only runs after release. While a finger or the mouse is down, the drag
            // component moves the anchor and the paging flag is cleared, so the next release is
            // judged afresh.
            if (Input.touchCount == 0 && !Input.GetMouseButton(0) && this.countPages > 0)
            {
                var finalPosition = this.AnchorTournaments.localPosition;
                // Paging.
                if (!this.isPagingAnimation)
                {
                    // Anchor x for the current page. For example, on page 1 this is -700; a
                    // release at -780 is 80 away, which exceeds 50, and lies further left, so the
                    // page becomes 2, clamped to the last page.
                    var halfPosition = -pageWidth * this.currentPage;
                    if (Mathf.Abs(halfPosition - finalPosition.x) > pagingDelta)
                    {
                        if (finalPosition.x < halfPosition)
                        {
                            this.currentPage++;
                            if (this.currentPage >= this.countPages)
                            {
                                this.currentPage = this.countPages - 1;
                            }
                        }
                        else
                        {
                            this.currentPage--;
                            if (this.currentPage < 0)
                            {
                                this.currentPage = 0;
                            }
                        }
                        this.PagingTournaments.SetPage(this.currentPage);
                        this.isPagingAnimation = true;
                        this.isUpdateSelectedTournament = true;
                    }
                }

                // Eases toward the target: each frame it moves 3 * unscaledDeltaTime of the
                // remaining gap, at least one unit, rounded to whole units. With 300 units left
                // and a 0.016 s frame, that is a step of 14.4.
                var endPosition = -pageWidth * this.currentPage;
                if (Mathf.Abs(finalPosition.x - endPosition) > 0.1f)
                {
                    var delta = (endPosition - finalPosition.x) * 3 * Time.unscaledDeltaTime;
                    if (Mathf.Abs(delta) < 1.0f)
                    {
                        delta = Mathf.Sign(delta);
                    }
                    finalPosition.x += delta;
                    finalPosition.x = Mathf.Round(finalPosition.x);
                    this.AnchorTournaments.localPosition = finalPosition;
                }
                else
                {
                    // Once the grid rests on its page, the deferred selection refresh runs a
                    // single time.
                    if (this.isUpdateSelectedTournament)
                    {
                        this.UpdateSelectedTournament();
                        this.isUpdateSelectedTournament = false;
                    }
                }
            }
            else
            {
                this.isPagingAnimation = false;
            }
        }
        else
        {
            this.isPagingAnimation = false;
        }

        // Any anchor movement, whether from dragging or easing, turns the menu camera by a tenth
        // of its size.
        var cameraDelta = this.AnchorTournaments.localPosition.x - this.anchorPosition.x;

        GuiMenuCameraHelper.RotateCamera(cameraDelta * 0.1f);
        this.anchorPosition = this.AnchorTournaments.localPosition;
    }

    /// <summary>
    /// Resizes the card pool to the list length and binds tournament i to card i. It then clamps
    /// the current page, moves the anchor onto it, resets the page indicator, updates the selection
    /// and lays out the cards. An empty list leaves zero cards and an indicator with zero pages.
    /// </summary>
    private void FillTournamentsGrid(List<Tournament> tournaments)
    {
        var gridTransform = this.AnchorTournaments;

        // Recreate icons.
        if (this.tounamentIcons.Count < tournaments.Count)
        {
            var count = tournaments.Count - this.tounamentIcons.Count;
            for (var i = 0; i < count; i++)
            {
                // Each new card is parented to the anchor and made to drag the anchor, so dragging
                // any card moves the whole grid.
                var tournamentInfoObject = (GameObject)Instantiate(Resources.Load("GUI/Prefabs/Tournament Info"));
                tournamentInfoObject.transform.parent = gridTransform;
                tournamentInfoObject.transform.localScale = Vector3.one;
                tournamentInfoObject.GetComponent<UIDragObject>().target = gridTransform;
                this.tounamentIcons.Add(tournamentInfoObject.GetComponent<GuiTournamentViewInfo>());
            }
        }
        if (this.tounamentIcons.Count > tournaments.Count)
        {
            var count = this.tounamentIcons.Count - tournaments.Count;
            for (var i = 0; i < count; i++)
            {
                // Surplus cards are removed from the front; this does not matter because every
                // remaining card is rebound below.
                DestroyObject(this.tounamentIcons[0].gameObject);
                this.tounamentIcons.Remove(this.tounamentIcons[0]);
            }
        }

        for (var i = 0; i < tournaments.Count; i++)
        {
            var tournamentInfo = this.tounamentIcons[i];
            tournamentInfo.LoadTournament(tournaments[i], this);
        }

        this.countPages = this.tounamentIcons.Count;
        if (this.countPages > 0)
        {
            // Keeps the page valid when the new list is shorter, for example page 4 with three
            // tournaments becomes page 2.
            if (this.currentPage >= this.countPages)
            {
                this.currentPage = this.countPages - 1;
            }
            var position = this.AnchorTournaments.localPosition;
            position.x = -pageWidth * this.currentPage;
            this.AnchorTournaments.localPosition = position;

            this.PagingTournaments.Init(this.tounamentIcons.Count);
            this.PagingTournaments.SetPage(this.currentPage);
            this.UpdateSelectedTournament();

            this.RearrangeTournamentIcons();
        }
        else
        {
            this.PagingTournaments.Init(0);
        }
    }

    private void GoToState(GuiTournamentMainState newState)
    {
        // The loading overlay goes up first. Only the Available, Active and Lobby branches take it
        // down, so Loading, TournamentInfo and HistoryTournaments leave it for later code to hide.
        GuiTournamentLoading.Instance.Show();

        // Must be assigned before ShowPanelTournaments runs, because that method reads the state
        // to decide whether to hide the history button.
        this.state = newState;
        switch (this.state)
        {
            case GuiTournamentMainState.Loading:
                {
                    GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, LocalizationKey.Loading);
                    this.ShowPanelTournaments(false);
                    this.ShowPanelTournamentInfo(false);
                    this.ShowPanelLobby(false);

                    break;
                }
            case GuiTournamentMainState.AvailableTournaments:
                {
                    GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, LocalizationKey.AvailableTournaments);

                    this.ShowPanelTournaments(true);
                    this.ShowPanelTournamentInfo(false);
                    this.ShowPanelLobby(false);

                    // Fills the grid from the available list; it is dereferenced directly, so
                    // callers enter this state only after that list has been loaded.
                    this.FillTournamentsGrid(GuiTournamentUpdater.Instance.AvailableTournaments);

                    GuiTournamentLoading.Instance.Hide();

                    break;
                }
            case GuiTournamentMainState.ActiveTournaments:
                {
                    GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, LocalizationKey.ActiveTournaments);

                    this.ShowPanelTournaments(true);
                    this.ShowPanelTournamentInfo(false);
                    this.ShowPanelLobby(false);

                    this.LoadActiveList();

                    GuiTournamentLoading.Instance.Hide();

                    break;
                }
            case GuiTournamentMainState.TournamentInfo:
                {
                    GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, LocalizationKey.Loading);

                    this.ShowPanelTournaments(false);
                    this.ShowPanelTournamentInfo(true);
                    this.ShowPanelLobby(false);

                    break;
                }
            case GuiTournamentMainState.Lobby:
                {
                    GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, LocalizationKey.LobbyTitle);

                    this.ShowPanelTournaments(false);
                    this.ShowPanelTournamentInfo(false);
                    this.ShowPanelLobby(true);
                    
                    GuiTournamentLoading.Instance.Hide();

                    break;
                }
            case GuiTournamentMainState.HistoryTournaments:
                {
                    GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, LocalizationKey.History);

                    this.ShowPanelTournaments(true);
                    this.ShowPanelTournamentInfo(false);
                    this.ShowPanelLobby(false);

                    break;
                }
        }
    }

    /// <summary>
    /// With any Entered tournament, the grid shows the active list alone. Otherwise it shows the
    /// active list followed by available tournaments whose Id is not already present. For example,
    /// active {A, B} and available {B, C} give A, B, C.
    /// </summary>
    private void LoadActiveList()
    {
        var hasEnteredTournaments =
            GuiTournamentUpdater.Instance.ActiveTournaments.Exists(t => t.Status == TournamentStatus.Entered);
        // If there is at least one entered tournament, show active only.
        if (hasEnteredTournaments)
        {
            this.FillTournamentsGrid(GuiTournamentUpdater.Instance.ActiveTournaments);
        }
        else
        {
            //If there are no entered tournaments, show active + available.
            var tournamentList = new List<Tournament>();
            tournamentList.AddRange(GuiTournamentUpdater.Instance.ActiveTournaments);

            if (GuiTournamentUpdater.Instance.AvailableTournaments != null)
            {
                foreach (var availableTournament in GuiTournamentUpdater.Instance.AvailableTournaments)
                {
                    var tournament = availableTournament;
                    if (
                        !tournamentList.Exists(t => t.Id == tournament.Id))
                    {
                        tournamentList.Add(availableTournament);
                    }
                }
            }
            this.FillTournamentsGrid(tournamentList);
        }
    }

    /// <summary>
    /// Localizes the back button, the history button and the lobby message label from fixed child
    /// paths.
    /// </summary>
    private void LoadButtonLabels()
    {
        var buttonTournament = this.ButtonHome.transform.FindChild("Label").GetComponent<UILabel>();
        GuiTournamentLocalizer.LocalizeLabel(buttonTournament, LocalizationKey.Back);

        var buttonHistory = this.ButtonHistory.transform.FindChild("Label").GetComponent<UILabel>();
        GuiTournamentLocalizer.LocalizeLabel(buttonHistory, LocalizationKey.History);

        var labelLobby = this.PanelLobby.transform.FindChild("Anchor").FindChild("Label Info").GetComponent<UILabel>();
        GuiTournamentLocalizer.LocalizeLabel(labelLobby, LocalizationKey.LobbyMessage);
    }

    private void LoadHistory()
    {
        // Without a pilot profile nothing is loaded, and the loading overlay raised by GoToState
        // stays up.
        if (Profile.Pilot == null)
        {
            return;
        }

        // A list fetched under 120 seconds ago is reused and shown from the first page. Because
        // the check also needs a stored list, a failed or unfinished request does not block a new
        // fetch.
        if ((DateTime.Now - GuiTournamentMain.timeLoadHistory).TotalSeconds < 120 && this.historyTournaments != null)
        {
            this.currentPage = 0;
            FillTournamentsGrid(this.historyTournaments);
            GuiTournamentLoading.Instance.Hide();
        }
        else
        {
            // The timestamp is taken when the request starts, not when it completes.
            GuiTournamentMain.timeLoadHistory = DateTime.Now;
            TournamentRequests.GetAllFinishedTournaments(
                 Options.DeviceUniqueId, Profile.Pilot.Name, (sender, result) =>
                {
                    var history = JsonUtils.DeserializeJsonList<Tournament>(result);
                    if (!UnityUtils.JsonUtils.HasError(history))
                    {
                        var historyTournament = new List<Tournament>();
                        foreach (var tournament in history)
                        {
                            // Only tournaments whose status is Finished are kept in the history
                            // list.
                            if (tournament.Status == TournamentStatus.Finished)
                            {
                                historyTournament.Add(tournament);
                            }
                        }

                        this.historyTournaments = historyTournament;
                        // The result is stored even when the user has already left history, but
                        // the grid is only filled while the history screen is still showing.
                        if (this.state == GuiTournamentMainState.HistoryTournaments)
                        {
                            this.currentPage = 0;
                            FillTournamentsGrid(historyTournament);
                            GuiTournamentLoading.Instance.Hide();
                        }
                    }
                    else
                    {
                        Logger.lol(UnityUtils.JsonUtils.GetError(history));
                    }
                });
        }
    }

    /// <summary>
    /// Reacts only in Loading and the two list states. It switches to ActiveTournaments when that
    /// list is non-empty, starting from page 0 when coming from Loading or Available, and keeping
    /// the page when the active list is simply refreshed.
    /// </summary>
    private void OnActiveTournamentsLoaded(object sender)
    {
        if (this.state == GuiTournamentMainState.Loading || this.state == GuiTournamentMainState.AvailableTournaments || this.state == GuiTournamentMainState.ActiveTournaments)
        {
            if (GuiTournamentUpdater.Instance.ActiveTournaments != null && GuiTournamentUpdater.Instance.ActiveTournaments.Count > 0)
            {
                if (this.state == GuiTournamentMainState.Loading || this.state == GuiTournamentMainState.AvailableTournaments)
                {
                    this.currentPage = 0;
                }
                this.GoToState(GuiTournamentMainState.ActiveTournaments);
            }
        }
    }
    
    /// <summary>
    /// In Loading or Available it shows the available list once that list exists. In Active it
    /// falls back to Available only when the active list has become empty.
    /// </summary>
    private void OnAvailableTournamentsLoaded(object sender)
    {
        if (this.state == GuiTournamentMainState.Loading || this.state == GuiTournamentMainState.AvailableTournaments)
        {
            if (GuiTournamentUpdater.Instance.AvailableTournaments != null)
            {
                this.GoToState(GuiTournamentMainState.AvailableTournaments);
            }
        }
        else if (this.state == GuiTournamentMainState.ActiveTournaments)
        {
            if (GuiTournamentUpdater.Instance.ActiveTournaments != null
                && GuiTournamentUpdater.Instance.ActiveTournaments.Count == 0)
            {
               this.GoToState(GuiTournamentMainState.AvailableTournaments);
            }
        }
    }

    private void OnHistoryClick(object sender, EventArgs eventargs)
    {
        GuiTournamentUpdater.Instance.SelectedTournament = null;
        // The state is set first so the title and overlay appear while LoadHistory fetches, or
        // fills from the cached list.
        this.GoToState(GuiTournamentMainState.HistoryTournaments);
        this.LoadHistory();
    }

    private void OnHomeClick(object sender, EventArgs eventargs)
    {
        this.GoToHome();
    }

    private void OnTournamentInfoClick(object sender, EventArgs eventargs)
    {
        NetworkManager.OpenUrl("http://tournaments.example/en/tournament/rules/");
    }

    /// <summary>
    /// Places card i at x = 700 * i, y = -20, z = -5, so with the anchor at -700 * p, card p sits
    /// at x = 0.
    /// </summary>
    private void RearrangeTournamentIcons()
    {
        for (var i = 0; i < this.tounamentIcons.Count; i++)
        {
            var x = i * pageWidth;
            this.tounamentIcons[i].transform.localPosition = new Vector3(x, -20, -5);
        }
    }

    /// <summary>
    /// Besides disabling the button, this hides its label, background and border so it also
    /// disappears visually.
    /// </summary>
    private void ShowHistoryButton(bool isShow)
    {
        ButtonHistory.isEnabled = isShow;
        ButtonHistory.transform.FindChild("Label").gameObject.SetActive(isShow);
        ButtonHistory.transform.FindChild("Background").gameObject.SetActive(isShow);
        ButtonHistory.transform.FindChild("Border").gameObject.SetActive(isShow);
    }

    /// <summary>
    /// A hidden panel is disabled and pushed back to z = 50; a shown panel returns to the origin.
    /// </summary>
    private void ShowPanelLobby(bool isShow)
    {
        if (isShow)
        {
            this.PanelLobby.enabled = true;
            this.PanelLobby.transform.localPosition = new Vector3(0, 0, 0);
        }
        else
        {
            this.PanelLobby.enabled = false;
            this.PanelLobby.transform.localPosition = new Vector3(0, 0, pagingDelta);
        }
    }

    private void ShowPanelTournamentInfo(bool isShow)
    {
        if (isShow)
        {
            this.TournamentView.transform.localPosition = new Vector3(0, 0, 0);
            this.TournamentView.enabled = true;
        }
        else
        {
            this.TournamentView.transform.localPosition = new Vector3(0, 0, pagingDelta);
            this.TournamentView.Hide();
            this.TournamentView.enabled = false;
        }
    }

    private void ShowPanelTournaments(bool isShow)
    {
        if (isShow)
        {
            this.PanelTournaments.gameObject.SetActive(true);
            this.PanelTournaments.enabled = true;
            this.PanelTournaments.transform.localPosition = new Vector3(0, 0, 0);
            // The history button is hidden while the history list is on screen and shown in the
            // other list states.
            if (this.state == GuiTournamentMainState.HistoryTournaments)
            {
                this.ShowHistoryButton(false);
            }
            else
            {
                this.ShowHistoryButton(true);
            }
        }
        else
        {
            this.PanelTournaments.gameObject.SetActive(false);
			this.PanelTournaments.enabled = false;
            this.PanelTournaments.transform.localPosition = new Vector3(0, 0, pagingDelta);
            this.ShowHistoryButton(true);
        }
    }

    /// <summary>
    /// Keeps only the cards within two pages of the current one active; for page 3, cards 1 through
    /// 5 stay on. It then selects the current card when one exists at that index.
    /// </summary>
    private void UpdateSelectedTournament()
    {
        for (var i = 0; i < this.tounamentIcons.Count; i++)
        {
            var show = i >= (this.currentPage - 2) && i <= (this.currentPage + 2);
            if (this.tounamentIcons[i].GameObject.activeSelf != show)
            {
                this.tounamentIcons[i].GameObject.SetActive(show);
            }
        }
        if (this.tounamentIcons.Count > 0 && this.tounamentIcons.Count > this.currentPage)
        {
            this.tounamentIcons[this.currentPage].SelectTournament();
        }
    }
}
