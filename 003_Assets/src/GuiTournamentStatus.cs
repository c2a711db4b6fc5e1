/*
 * Each frame, this shows the pilot's tournament status and an optional action button, both worked
 * out from GuiTournamentUpdater's current tournament and its lists of tournaments. GetStatus
 * returns the text and the button caption. It also stores the tournament and, during play, the
 * pilot's game, which OnActionClick reads later. A click opens the tournament info with that game,
 * or on its tree of games. Awake has to run first, because it finds the child labels and the
 * button and hooks up the click.
 */
using System;
using System.Linq;
using Assets.Scripts.Localization;
using TournamentUtils.Models;
using UnityEngine;

/// <summary>
/// The status line of the tournament screen: where the pilot's current tournament stands (registered,
/// waiting, the pilot's game announced, started or over, the tournament finished or cancelled), or, with
/// none, how many tournaments are open. Its button goes to that tournament, or to the pilot's game.
/// Needs children "Label Status" and "Button Action" (a ButtonBehavior with a "Label").
/// </summary>
public class GuiTournamentStatus : MonoBehaviour
{
    private UILabel labelStatus;

    private UILabel labelAction;

    private GameObject buttonAction;

    private Tournament actionTournament;

    private TournamentGame actionGame;

    protected void Awake()
    {
        this.labelStatus = this.transform.FindChild("Label Status").GetComponent<UILabel>();
        var button = this.transform.FindChild("Button Action");
        this.buttonAction = button.gameObject;
        this.labelAction = button.FindChild("Label").GetComponent<UILabel>();
        button.GetComponent<ButtonBehavior>().ButtonClickEvent += this.OnActionClick;
    }

    protected void Update()
    {
        // A null action means no button: there is no current tournament, the data is still
        // updating, or the status falls to the cancelled branch.
        LocalizationKey? action;
        var text = this.GetStatus(out action);
        // The label is relocalized only when the text changes, so unchanged frames cost only a
        // string comparison.
        if (this.labelStatus.text != text)
        {
            GuiTournamentLocalizer.LocalizeLabel(this.labelStatus, text);
        }
        this.buttonAction.SetActive(action != null);
        if (action != null && this.labelAction.text != action.Value.ToLocalizedString())
        {
            GuiTournamentLocalizer.LocalizeLabel(this.labelAction, action.Value);
        }
    }

    /// <summary>
    /// The pilot's latest game in the tournament, by start time, or null.
    /// </summary>
    private static TournamentGame GetPilotGame(Tournament tournament)
    {
        // Without games or a selected pilot, there is no game to point at.
        if (tournament.Games == null || Profile.Pilot == null)
        {
            return null;
        }
        // A player must match both the user id and the pilot name, so another pilot of the same
        // user is ignored. Games with no player list are skipped. For games starting at 10 and 20,
        // ordering then LastOrDefault picks the one at 20.
        return tournament.Games
            .Where(g => g.Players != null && g.Players.Exists(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name))
            .OrderBy(g => g.StartTime)
            .LastOrDefault();
    }

    private string GetStatus(out LocalizationKey? action)
    {
        // Both stored targets are reset on every call, so a click never uses a game found in an
        // earlier frame.
        action = null;
        this.actionGame = null;
        this.actionTournament = GuiTournamentUpdater.CurrentTournament;
        var updater = GuiTournamentUpdater.Instance;
        // Until the updater exists and has its active list, only "updating" is shown.
        if (updater == null || updater.ActiveTournaments == null)
        {
            return LocalizationKey.StatusUpdating.ToLocalizedString();
        }

        var current = this.actionTournament;
        if (current == null)
        {
            var available = updater.AvailableTournaments;
            if (available == null)
            {
                return LocalizationKey.StatusUpdating.ToLocalizedString();
            }
            if (available.Count == 0)
            {
                return LocalizationKey.StatusNoAvailableTournaments.ToLocalizedString();
            }
            // One open tournament is named, for example "Spring Cup"; three are shown as the count
            // 3.
            return available.Count == 1
                ? string.Format(LocalizationKey.StatusAvailableTournament.ToLocalizedString(), available[0].Name)
                : string.Format(LocalizationKey.StatusAvailableTournaments.ToLocalizedString(), available.Count);
        }

        // This action holds for every status below, except the cancelled branch, which clears it.
        action = LocalizationKey.StatusActionGoToTournament;
        switch (current.Status)
        {
            case TournamentStatus.Registration:
                return string.Format(LocalizationKey.StatusRegistered.ToLocalizedString(), current.Name);
            case TournamentStatus.Entered:
                return LocalizationKey.StatusWaitStart.ToLocalizedString();
            case TournamentStatus.Playing:
                var game = GetPilotGame(current);
                // The tournament is playing, but none of its games involves this pilot yet.
                if (game == null)
                {
                    return LocalizationKey.StatusWaitStart.ToLocalizedString();
                }
                this.actionGame = game;
                switch (game.Status)
                {
                    case TournamentGameStatus.Progress:
                        action = LocalizationKey.StatusActionGameInfo;
                        return LocalizationKey.StatusGameAnnounced.ToLocalizedString();
                    case TournamentGameStatus.Processed:
                        action = LocalizationKey.StatusActionGameResults;
                        return LocalizationKey.StatusGameFinished.ToLocalizedString();
                    // Any game status other than Progress or Processed is shown as started.
                    default:
                        action = LocalizationKey.StatusActionGameInfo;
                        return LocalizationKey.StatusGameStarted.ToLocalizedString();
                }
            case TournamentStatus.Finished:
                return LocalizationKey.StatusTournamentFinished.ToLocalizedString();
            // Every tournament status not listed above is shown as cancelled, with no button.
            default:
                action = null;
                return LocalizationKey.StatusCanceled.ToLocalizedString();
        }
    }

    private void OnActionClick(object sender, EventArgs eventArgs)
    {
        // Nothing happens before a status with a tournament has been computed, or while the main
        // screen has no instance.
        if (this.actionTournament == null || GuiTournamentMain.Instance == null)
        {
            return;
        }
        // A game is stored only in the playing branch, when the pilot has one.
        if (this.actionGame != null)
        {
            GuiTournamentMain.Instance.LoadTournamentInfoWithGame(this.actionTournament, this.actionGame);
        }
        else
        {
            GuiTournamentMain.Instance.LoadTournamentInfo(this.actionTournament, GuiTournamentViewState.Tree);
        }
    }
}
