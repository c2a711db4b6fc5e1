/// <summary>
/// The pages of the tournament screen (GuiTournamentMain).
/// </summary>
public enum GuiTournamentMainState
{
    Loading,
    ActiveTournaments,
    AvailableTournaments,
    HistoryTournaments,
    TournamentInfo,
    Lobby
}
