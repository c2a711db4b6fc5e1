/*
 * Fills three child labels with a tournament game's round level, adjusted local start time and one
 * pilot name per line.
 */
using UnityEngine;
using TournamentUtils.Models;
using System;
using System.Text;

public class GuiTournamentViewGame : MonoBehaviour {

    TournamentGame nextGame;

    public void LoadTournamentGame(TournamentGame game)
    {
        nextGame = game;

        Transform t = transform;

        UILabel lblTitle = t.FindChild("Label Title").GetComponent<UILabel>();
        UILabel lblStartTime = t.FindChild("Label Start Time").GetComponent<UILabel>();
        UILabel lblPlayersList = t.FindChild("Label Players List").GetComponent<UILabel>();

        // StartTime is treated as UTC whatever its stored kind, then converted to the device's
        // local zone.
        DateTime startTime = DateTime.SpecifyKind(nextGame.StartTime, DateTimeKind.Utc).ToLocalTime();
        // The updater's offset is in milliseconds, so an offset of 2000 shows a 12:00:05 start as
        // 12:00:03.
        startTime -= TimeSpan.FromMilliseconds(GuiTournamentUpdater.TimeOffset);

        lblTitle.text = nextGame.RoundLevel.ToString();
        lblStartTime.text = "Start time:\n" + startTime;

        StringBuilder sb = new StringBuilder();
        foreach (TournamentPlayer player in nextGame.Players)
        {
            // Every name is followed by a newline, including the last; an empty player list leaves
            // the label blank.
            sb.AppendFormat("{0}\n", player.PilotName);
        }
        lblPlayersList.text = sb.ToString();
    }
}
