/*
 * Hosts the tournament info screen: a main area that shows either the player list or the bracket
 * tree, and a popup anchor for the results of one game. SetTournament records the wanted state and
 * asks GuiTournamentUpdater to load the tournament; the view itself is built in
 * OnSelectedTournamentLoaded, which Start subscribes to the updater's event. isFirstLoad lets the
 * first load after SetTournament clear old views, and isGameViewLoaded stops the main view from
 * being rebuilt while a result popup is open. Hide and OnHomeClick take these views down again.
 */
using TournamentUtils.Models;
using UnityEngine;

public class GuiTournamentView : MonoBehaviour
{
    GuiTournamentViewState state;
    TournamentUtils.Models.Tournament currentTournament;
    bool isFirstLoad;
    bool isGameViewLoaded;

    GuiTournamentPlayers tournamentViewPlayers;
    GuiTournamentTree tournamentViewTree;

    public GuiTournamentMain TournamentMain;

    /// <summary>
    /// The tournament is selected in the updater before LoadSelectedTournamentInfo is called, so
    /// that call and the later loaded event act on it.
    /// </summary>
    public void SetTournament(TournamentUtils.Models.Tournament tournament, GuiTournamentViewState viewState)
    {
        state = viewState;
        currentTournament = tournament;
        GuiTournamentUpdater.Instance.SelectedTournament = currentTournament;

        transform.FindChild("Anchor").GetComponent<UIPanel>().enabled = true;
        GuiTournamentUpdater.LoadSelectedTournamentInfo();

        GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, Assets.Scripts.Localization.LocalizationKey.Tournament);

        // The next loaded event will discard old views before building the one chosen by state.
        isFirstLoad = true;
        if (GuiTournamentUpdater.Instance.SelectedTournament.Games != null)
        {
        }
    }

    protected void Start()
    {
        GuiTournamentUpdater.Instance.SelectedTournamentLoaded += OnSelectedTournamentLoaded;
    }

    GameObject LoadViewFromPrefab(string prefab)
    {
        return LoadViewFromPrefabToTransform(prefab, transform.FindChild("Anchor").FindChild("View"));
    }

    /// <summary>
    /// Resets scale and position, so the prefab sits at the origin of its new parent at the
    /// parent's scale.
    /// </summary>
    GameObject LoadViewFromPrefabToTransform(string prefab, Transform parentTransform)
    {
        var view = (GameObject)Instantiate(Resources.Load(prefab));
        view.transform.parent = parentTransform;
        view.transform.localScale = Vector3.one;
        view.transform.localPosition = Vector3.zero;
        return view;
    }

    /// <summary>
    /// The popup is pushed 8 units along negative z from the popup anchor.
    /// </summary>
    GameObject LoadChildViewFromPrefab(string prefab)
    {
        var view = LoadViewFromPrefabToTransform(prefab, transform.FindChild("Anchor Popup"));
        view.transform.localPosition = Vector3.zero - 8 * Vector3.forward;
        return view;
    }

    /// <summary>
    /// An existing tree view is reused and only its data is reloaded; this is why later loaded
    /// events refresh the view in place.
    /// </summary>
    void LoadTournamentTreeView()
    {
        if (tournamentViewTree == null)
        {
            var viewObj = LoadViewFromPrefab("GUI/Prefabs/Tournament Tree");
            tournamentViewTree = viewObj.GetComponent<GuiTournamentTree>();
        }
        tournamentViewTree.TournamentView = this;
        tournamentViewTree.LoadTournament(currentTournament);
        ResetTitle();
        GuiTournamentLoading.Instance.Hide();
    }

    /// <summary>
    /// Raises the main anchor's depthOffset while the popup is open; ChildViewClosed puts it back
    /// to 0. Any earlier popup is removed first, so only one is kept.
    /// </summary>
    public void LoadGameView(TournamentGame game)
    {
        transform.FindChild("Anchor").GetComponent<UIAnchor>().depthOffset = 1;
        isGameViewLoaded = true;
        RemoveOldChildView();
        var viewObj = LoadChildViewFromPrefab("GUI/Prefabs/Tournament Game Results");
        var gameResultView = viewObj.GetComponent<GuiTournamentViewGameResult>();
        gameResultView.LoadTournamentGame(game);
        GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, Assets.Scripts.Localization.LocalizationKey.Tournament);
        GuiTournamentLoading.Instance.Hide();
    }

    public void LoadPlayersView()
    {
        if (tournamentViewPlayers == null)
        {
            var viewObj = LoadViewFromPrefab("GUI/Prefabs/Tournament Players");
            tournamentViewPlayers = viewObj.GetComponent<GuiTournamentPlayers>();
        }
        tournamentViewPlayers.LoadTournamentPlayers(currentTournament);
        ResetTitle();
        GuiTournamentLoading.Instance.Hide();
    }

    /// <summary>
    /// Must be called when the popup closes, or later loaded events will skip rebuilding the main
    /// view.
    /// </summary>
    public void ChildViewClosed()
    {
        transform.FindChild("Anchor").GetComponent<UIAnchor>().depthOffset = 0;
        isGameViewLoaded = false;
    }

    public void ResetTitle()
    {
        GuiTournamentLocalizer.LocalizeLabel(GuiTournamentMain.LabelTitle, Assets.Scripts.Localization.LocalizationKey.Tournament);
    }

    /// <summary>
    /// Ignored while the component is disabled or nothing is selected.
    /// </summary>
    void OnSelectedTournamentLoaded(object sender)
    {
        if (GuiTournamentUpdater.Instance.SelectedTournament == null || !enabled)
            return;

        currentTournament = GuiTournamentUpdater.Instance.SelectedTournament;

        if (isFirstLoad)
        {
            isFirstLoad = false;
            if (!isGameViewLoaded)
            {
                RemoveOldView();
                RemoveOldChildView();
            }
        }

        if (!isGameViewLoaded)
        {
            switch (state)
            {
                case GuiTournamentViewState.Players:
                    LoadPlayersView();
                break;
                case GuiTournamentViewState.Tree:
                    LoadTournamentTreeView();
                    break;
            }   
        }
    }

    void RemoveOldView()
    {
        if (tournamentViewPlayers != null)
        {
            DestroyObject(tournamentViewPlayers.gameObject);
            tournamentViewPlayers = null;
        }

        if (tournamentViewTree != null)
        {
            DestroyObject(tournamentViewTree.gameObject);
            tournamentViewTree = null;
        }
    }

    /// <summary>
    /// Destroys only the first child; the popup anchor is expected to hold at most one view.
    /// </summary>
    void RemoveOldChildView()
    {
        var childView = transform.FindChild("Anchor Popup");
        if (childView.childCount > 0)
        {
            var viewObj = childView.GetChild(0);
            if (viewObj != null)
            {
                DestroyObject(viewObj.gameObject);
            }
        }
    }

    /// <summary>
    /// Closes the popup state first, so the depth and flag are reset, then disables the panel and
    /// destroys both kinds of view; the next SetTournament builds them again.
    /// </summary>
    public void Hide()
    {
        if (isGameViewLoaded)
        {
            ChildViewClosed();
        }
        transform.FindChild("Anchor").GetComponent<UIPanel>().enabled = false;
        RemoveOldView();
        RemoveOldChildView();
    }

    /// <summary>
    /// With a popup open, this closes it and reloads the main view for state; otherwise it resets
    /// the player paging and hands control back to TournamentMain.
    /// </summary>
    public void OnHomeClick()
    {
        if (isGameViewLoaded)
        {
            RemoveOldChildView();
            ChildViewClosed();
            ResetTitle();
            switch (state)
            {
                case GuiTournamentViewState.Players:
                    LoadPlayersView();
                    break;
                case GuiTournamentViewState.Tree:
                    LoadTournamentTreeView();
                    break;
            }
        }
        else
        {
            if (state == GuiTournamentViewState.Players && tournamentViewPlayers != null)
            {
                tournamentViewPlayers.ResetPaging();
            }
            TournamentMain.BackFromTournamentInfo();
        }
    }
}
