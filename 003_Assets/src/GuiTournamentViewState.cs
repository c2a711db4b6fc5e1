/// <summary>
/// How GuiTournamentView shows a tournament: its list of players or its tree of games.
/// </summary>
public enum GuiTournamentViewState
{
    Players,
    Tree
}
