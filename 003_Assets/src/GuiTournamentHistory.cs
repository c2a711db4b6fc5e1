/*
 * Shows the player's finished tournaments as a horizontally paged grid of small icons. LoadHistory
 * requests the list from the server, and the callback keeps only entries whose status is Finished.
 * It then rebuilds the icons, computes the page count and resets paging to the first page. Each
 * frame, once no touch or mouse button is held, Update snaps the dragged grid to the nearest page
 * in the drag direction and eases it there. The grid transform is looked up in Start, so loading
 * has to finish after Start has run.
 */
using System;
using System.Collections.Generic;
using Plugins.GameCenter.Web;
using Plugins.Tournament;
using TournamentUtils;
using TournamentUtils.Models;
using UnityEngine;
using UnityUtils;

public class GuiTournamentHistory : MonoBehaviour
{
    private const int CountTournamentsOnPage = 12;
    private const float PageWidth = 700;
    private const float PagingDelta = 50f;
    public GuiTournamentMain TournamentMain;
    public GuiTournamentPaging HistoryPaging;
    /// <summary>
    /// Filtered results from the last successful load; icon order in the grid follows this list.
    /// </summary>
    private readonly List<Tournament> tournamentsList = new List<Tournament>();
    private readonly List<GuiTournamentIconSmall> tounamentIcons = new List<GuiTournamentIconSmall>();
    private Transform grid;
    private int currentPage;
    private int countPages;
    /// <summary>
    /// Limits a released drag to a single page step; it is cleared whenever a touch or mouse button
    /// is held.
    /// </summary>
    private bool isPagingAnimation;

    protected void Start()
    {
        this.grid = this.transform.FindChild("Anchor").FindChild("Grid");
    }

    public void LoadHistory()
    {
        // With no pilot no request is sent, so the grid stays as it was.
        if (Profile.Pilot == null) return;
        TournamentRequests.GetAllFinishedTournaments(Options.DeviceUniqueId,
            Profile.Pilot.Name, this.OnLoadAllFinishedTournamentsCompleted);
    }

    private void FillTournamentsGrid()
    {
        // Old icons are destroyed before new ones are built, so a reload never leaves stale icons
        // behind.
        for (var i = this.tounamentIcons.Count - 1; i >= 0; i--)
        {
            UnityEngine.Object.DestroyObject(this.tounamentIcons[i].gameObject);
        }

        this.tounamentIcons.Clear();
        for (var i = 0; i < this.tournamentsList.Count; i++)
        {
            var iconGuo = (GameObject)Instantiate(Resources.Load("GUI/Prefabs/Tournament Icon Small"));
            iconGuo.transform.parent = this.grid;
            iconGuo.transform.localScale = Vector3.one;

            var dragObject = iconGuo.transform.FindChild("Button").GetComponent<UIDragObject>();
            // Dragging any icon moves the whole grid, which Update then snaps to a page.
            dragObject.target = this.grid;

            GuiTournamentIconSmall icon = iconGuo.GetComponent<GuiTournamentIconSmall>();
            icon.SetTournament(this.tournamentsList[i]);
            icon.TournamentMain = this.TournamentMain;
            this.tounamentIcons.Add(icon);
        }

        this.RearrangeTournamentIcons();
    }

    /// <summary>
    /// Lays icons out three per row and four rows per page. For example, index 14 is on page 1 at
    /// slot 2, which gives x = 170*2 + 700 = 1040 and y = 0.
    /// </summary>
    private void RearrangeTournamentIcons()
    {
        int count;

        count = this.tounamentIcons.Count;
        for (var i = 0; i < count; i++)
        {
            var pageIndex = i / CountTournamentsOnPage;
            int cy, cx;
            var countOnPage = i - pageIndex * CountTournamentsOnPage;
            cy = countOnPage / 3;
            cx = countOnPage % 3;

            var posX = 170 * cx + 700 * pageIndex;
            var posY = -70 * cy;
            this.tounamentIcons[i].transform.localPosition = new Vector3(posX, posY);
        }
    }

    protected void Update()
    {
        // Snapping runs only when nothing is pressed and there is at least one page. An empty list
        // gives zero pages, so the grid is left alone.
        if (Input.touchCount == 0 && !Input.GetMouseButton(0) &&
            this.countPages > 0)
        {
            Vector3 localPosition = this.grid.localPosition;
            if (!this.isPagingAnimation)
            {
                // Page p rests at x = -700p - 170. On page 1 the target is -870; if the grid is
                // released at -800, it is 70 units off (more than 50) and to the right, so the
                // page drops to 0.
                var targetPosition = -PageWidth * this.currentPage - 170;
                if (Mathf.Abs(targetPosition - localPosition.x) > PagingDelta)
                {
                    if (localPosition.x < targetPosition)
                    {
                        this.currentPage++;
                        if (this.currentPage >= this.countPages)
                            this.currentPage = this.countPages - 1;
                    }
                    else
                    {
                        this.currentPage--;
                        if (this.currentPage < 0)
                            this.currentPage = 0;
                    }

                    this.HistoryPaging.SetPage(this.currentPage);
                    this.isPagingAnimation = true;
                }
            }
            var targetPositionX = -PageWidth * this.currentPage - 170;
            if (Mathf.Abs(localPosition.x - targetPositionX) > 0.1f)
            {
                // Moves 3x the remaining distance per unscaled second, with a step of at least one
                // unit so the motion ends. The result is rounded to whole units.
                float dtX = (targetPositionX - localPosition.x) * 3f * Time.unscaledDeltaTime;
                if (Mathf.Abs(dtX) < 1f)
                    dtX = Mathf.Sign(dtX);
                localPosition.x += dtX;
                localPosition.x = Mathf.Round(localPosition.x);
                this.grid.localPosition = localPosition;
            }
        }
        else
        {
            this.isPagingAnimation = false;
        }
    }

    private void OnLoadAllFinishedTournamentsCompleted(WwwRequest sender, string result)
    {
        List<Tournament> listTour = JsonUtils.DeserializeJsonList<Tournament>(result);
        if (!listTour.HasError<Tournament>())
        {
            this.tournamentsList.Clear();

            foreach (Tournament tournament in listTour)
            {
                if (tournament.Status == TournamentStatus.Finished)
                {
                    this.tournamentsList.Add(tournament);
                }
            }

            this.FillTournamentsGrid();

            // Page count is rounded up: 25 tournaments give 25/12 = 2, and because 24 is not 25
            // this becomes 3.
            this.countPages = this.tournamentsList.Count / CountTournamentsOnPage;
            if (this.countPages * CountTournamentsOnPage != this.tournamentsList.Count) this.countPages++;
            this.currentPage = 0;

            this.HistoryPaging.Init(this.countPages);
            this.HistoryPaging.SetPage(this.currentPage);
            GuiTournamentLoading.Instance.Hide();
        }
        else
        {
            // On error only a log entry is written; the old list, icons and loading indicator stay
            // unchanged.
            Logger.lol(listTour.GetError<Tournament>());
        }
    }
}
