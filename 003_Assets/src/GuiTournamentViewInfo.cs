/*
 * Cards are filled by LoadTournament, which keeps the cached details while the status is
 * unchanged; Refresh then redraws every label from the held tournament. SelectTournament asks the
 * shared updater for details. Every card listens for SelectedTournamentLoaded, but only the card
 * whose id matches takes the loaded object and redraws. The register button passes through
 * confirmation dialogs to TournamentRequests. OnRegistrationChanged then drops the cache entry and
 * reloads the active tournaments. The players and tree buttons hand the held tournament to
 * GuiTournamentMain.LoadTournamentInfo with the page to open.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Localization;
using Plugins.GameCenter.Web;
using Plugins.Tournament;
using TournamentUtils.Models;
using UnityEngine;
using UnityUtils;

/// <summary>
/// One page of the tournament strip: a tournament's card with its name, status, times, requirements and
/// players, and what can be done with it: register or withdraw while registration is open, and open its
/// players or its tree. Registering asks first and checks the requirements; when the service agrees, the
/// tournament lists are loaded again.
/// </summary>
public class GuiTournamentViewInfo : MonoBehaviour
{
    /// <summary>
    /// This holds either the short form from the lists or the detailed form once loaded.
    /// LoadTournament and OnSelectedTournamentLoaded replace it.
    /// </summary>
    private Tournament tournament;

    private GuiTournamentMain tournamentMain;

    public GameObject GameObject
    {
        get { return gameObject; }
    }

    /// <summary>
    /// True when the pilot is among the players of the details, or, before they are loaded, when the
    /// tournament is one of the pilot's.
    /// </summary>
    private bool IsRegistered
    {
        get
        {
            if (Profile.Pilot == null)
            {
                return false;
            }
            if (tournament.Players != null)
            {
                // Both the user id and the pilot's name must match, so another pilot of the same
                // user does not count as registered.
                return tournament.Players.Exists(p => p.UserId == Profile.UserId && p.PilotName == Profile.Pilot.Name);
            }
            // When the pilot's tournament list has not been loaded yet, this gives false.
            return GuiTournamentUpdater.Instance.ActiveTournaments != null
                   && GuiTournamentUpdater.Instance.ActiveTournaments.Exists(t => t.Id == tournament.Id);
        }
    }

    public void LoadTournament(Tournament tournament, GuiTournamentMain tournamentMain)
    {
        // A reload of the lists brings the short form; the details already read stay until new ones come.
        var cached = GuiTournamentUpdater.GetCache(tournament.Id);
        // If the status differs, the cached details are stale, so the fresh short form is shown
        // instead.
        this.tournament = cached != null && cached.Status == tournament.Status ? cached : tournament;
        this.tournamentMain = tournamentMain;
        this.Refresh();
    }

    /// <summary>
    /// Called for the card of the current page: its details are loaded, then shown by
    /// OnSelectedTournamentLoaded.
    /// </summary>
    public void SelectTournament()
    {
        // The selection must be set before loading, because OnSelectedTournamentLoaded compares
        // the card's id with SelectedTournament.
        GuiTournamentUpdater.Instance.SelectedTournament = this.tournament;
        GuiTournamentUpdater.LoadSelectedTournamentInfo();
    }

    protected void Awake()
    {
        this.Button("Button Register").ButtonClickEvent += this.OnRegisterClick;
        this.Button("Button Players").ButtonClickEvent += this.OnPlayersClick;
        this.Button("Button Tree").ButtonClickEvent += this.OnTreeClick;
        // This subscribes to the shared updater, which outlives the card; OnDestroy removes the
        // handler.
        GuiTournamentUpdater.Instance.SelectedTournamentLoaded += this.OnSelectedTournamentLoaded;
    }

    protected void OnDestroy()
    {
        // The updater may already be gone when the card is destroyed.
        if (GuiTournamentUpdater.Instance != null)
        {
            GuiTournamentUpdater.Instance.SelectedTournamentLoaded -= this.OnSelectedTournamentLoaded;
        }
    }

    private ButtonBehavior Button(string name)
    {
        return this.transform.FindChild(name).GetComponent<ButtonBehavior>();
    }

    private UILabel Label(string path)
    {
        var child = this.transform;
        // Each '/'-separated segment is one level down, so "Button Players/Label" finds the child
        // "Label" of "Button Players".
        foreach (var name in path.Split('/'))
        {
            child = child.FindChild(name);
        }
        return child.GetComponent<UILabel>();
    }

    private static string ToLocalTime(DateTime utc)
    {
        // SpecifyKind marks the stored value as UTC without shifting it, and ToLocalTime then
        // converts it. "g" is the current culture's short date and time.
        return DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime().ToString("g");
    }

    private void Refresh()
    {
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Label Name"), this.tournament.Name ?? string.Empty);
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Label Status"), this.GetStatusText());
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Label Registration Time"),
            string.Format(LocalizationKey.RegistrationTime.ToLocalizedString(), ToLocalTime(this.tournament.RegistrationTillTime)));
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Label Start Time"),
            string.Format(LocalizationKey.StartTime.ToLocalizedString(), ToLocalTime(this.tournament.StartTime)));

        var requirements = this.tournament.Requirements;
        // The nullable model value is cast to HelicopterModelType, and the enum's name is appended
        // to the text.
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Label Requirements"),
            requirements != null && requirements.HelicopterModelType != null
                ? LocalizationKey.Requirements.ToLocalizedString() + LocalizationKey.RequirementsHelicopter.ToLocalizedString()
                  + (HelicopterModelType)requirements.HelicopterModelType
                : string.Empty);
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Label Players"),
            this.tournament.Players != null
                ? LocalizationKey.Players.ToLocalizedString() + ": " + this.tournament.Players.Count
                : string.Empty);

        // Registering and withdrawing are open only while the registration is.
        var buttonRegister = this.transform.FindChild("Button Register");
        buttonRegister.gameObject.SetActive(this.tournament.Status == TournamentStatus.Registration);
        GuiTournamentLocalizer.LocalizeLabel(buttonRegister.FindChild("Label").GetComponent<UILabel>(),
            this.IsRegistered ? LocalizationKey.StatusActionUnregister : LocalizationKey.StatusActionRegister);
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Button Players/Label"), LocalizationKey.PlayersList);
        GuiTournamentLocalizer.LocalizeLabel(this.Label("Button Tree/Label"), LocalizationKey.TournamentTree);
    }

    private string GetStatusText()
    {
        switch (this.tournament.Status)
        {
            case TournamentStatus.Registration:
                if (this.IsRegistered)
                {
                    return string.Format(LocalizationKey.StatusRegistered.ToLocalizedString(), this.tournament.Name);
                }
                // This is the deadline in local time minus the server-adjusted now. For example,
                // 4.2 minutes left shows 5, while zero or less shows that registration is closed.
                var left = DateTime.SpecifyKind(this.tournament.RegistrationTillTime, DateTimeKind.Utc).ToLocalTime()
                           - (DateTime.Now - TimeSpan.FromMilliseconds(GuiTournamentUpdater.TimeOffset));
                return left.TotalMinutes > 0
                    ? string.Format(LocalizationKey.LeftTime.ToLocalizedString(), Math.Ceiling(left.TotalMinutes))
                    : LocalizationKey.StatusRegistrationNotAvailable.ToLocalizedString();
            case TournamentStatus.Entered:
                return LocalizationKey.StatusWaitStart.ToLocalizedString();
            case TournamentStatus.Playing:
                return LocalizationKey.InProgress.ToLocalizedString();
            case TournamentStatus.Finished:
                return LocalizationKey.StatusTournamentFinished.ToLocalizedString();
            // Any status not listed above is shown as canceled.
            default:
                return LocalizationKey.StatusCanceled.ToLocalizedString();
        }
    }

    /// <summary>
    /// A required helicopter must be among the pilot's own, unless the tournament lends it (test drive).
    /// </summary>
    private bool MeetsRequirements()
    {
        var requirements = this.tournament.Requirements;
        // Without a required model, or when the tournament lends the helicopter, any pilot passes.
        if (requirements == null || requirements.HelicopterModelType == null || requirements.IsHelicopterTestDrive)
        {
            return true;
        }
        // The pilot's model is compared as an int with the required value.
        return Profile.Pilot.Helicopters.Exists(h => (int)h.HelicopterModelType == requirements.HelicopterModelType.Value);
    }

    private void OnSelectedTournamentLoaded(object sender)
    {
        var selected = GuiTournamentUpdater.Instance.SelectedTournament;
        // All cards receive this event, so a card ignores details that belong to another
        // tournament.
        if (this.tournament != null && selected != null && selected.Id == this.tournament.Id)
        {
            this.tournament = selected;
            this.Refresh();
        }
    }

    private void OnRegisterClick(object sender, EventArgs eventArgs)
    {
        if (this.tournament == null || Profile.Pilot == null)
        {
            return;
        }
        if (this.IsRegistered)
        {
            // Withdrawing asks only for confirmation and skips the requirements check.
            GuiTournamentMessage.Instance.ShowYesNo(LocalizationKey.MessageUnregistrationConfirm.ToLocalizedString(), this.Unregister, null);
        }
        else if (!this.MeetsRequirements())
        {
            GuiTournamentMessage.Instance.ShowOk(LocalizationKey.MessageCheckRequirements.ToLocalizedString(), null);
        }
        else
        {
            GuiTournamentMessage.Instance.ShowYesNo(LocalizationKey.MessageRegistrationConfirm.ToLocalizedString(), this.Register, null);
        }
    }

    private void Register()
    {
        // The loading overlay stays up until OnRegistrationChanged hides it.
        GuiTournamentLoading.Instance.Show();
        TournamentRequests.RegisterOnTournament(this.tournament.Id, Profile.UserId, Profile.Pilot.Name, this.OnRegistrationChanged);
    }

    private void Unregister()
    {
        GuiTournamentLoading.Instance.Show();
        TournamentRequests.UnregisterFromTournament(this.tournament.Id, Profile.UserId, Profile.Pilot.Name, this.OnRegistrationChanged);
    }

    /// <summary>
    /// The service's refusal (or a failed request) is shown as it is; else the stale details are dropped
    /// and the pilot's tournaments are loaded again, which rebuilds the strip.
    /// </summary>
    private void OnRegistrationChanged(WwwRequest sender, string result)
    {
        // A reply that arrives after the updater is gone is dropped.
        if (GuiTournamentUpdater.IsInstanceNull)
        {
            return;
        }
        GuiTournamentLoading.Instance.Hide();
        var reply = JsonBase.Parse(result);
        if (reply.HasError)
        {
            GuiTournamentMessage.Instance.ShowOk(reply.Error, null);
            return;
        }
        // The cache entry is removed first so the reloaded card does not take the old details,
        // with their old player list, back from the cache.
        GuiTournamentUpdater.RemoveFromCacheById(this.tournament.Id);
        GuiTournamentUpdater.LoadActiveTournaments(true);
    }

    private void OnPlayersClick(object sender, EventArgs eventArgs)
    {
        this.tournamentMain.LoadTournamentInfo(this.tournament, GuiTournamentViewState.Players);
    }

    private void OnTreeClick(object sender, EventArgs eventArgs)
    {
        this.tournamentMain.LoadTournamentInfo(this.tournament, GuiTournamentViewState.Tree);
    }
}
