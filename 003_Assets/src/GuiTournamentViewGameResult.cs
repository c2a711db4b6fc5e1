/*
 * Each call rebuilds the popup for one game: the four fixed labels are localized, the rows of the
 * previous game are destroyed, and one row prefab is then stacked under "Items" for each result
 * and for each player without a result. A single row counter runs through both loops, so the
 * players without a result continue the numbering after the ranked ones.
 */
using System;
using Assets.Scripts.Localization;
using TournamentUtils.Models;
using UnityEngine;

/// <summary>
/// The popup of one tournament game over the tree: its state (minutes till the start or the end), then a
/// row per player, the results by place first and the players still without one after them. Needs
/// children "Label Title", "Label Time", "Label Header Name", "Label Header Rating" and "Items".
/// </summary>
public class GuiTournamentViewGameResult : MonoBehaviour
{
    private const string ResultItemPrefab = "GUI/Prefabs/Tournament Game Result Item";

    private const float RowHeight = 30f;

    public void LoadTournamentGame(TournamentGame game)
    {
        var thisTransform = this.transform;
        // A processed game gets the results title and an empty time line; any other status gets
        // the info title.
        var processed = game.Status == TournamentGameStatus.Processed;
        GuiTournamentLocalizer.LocalizeLabel(thisTransform.FindChild("Label Title").GetComponent<UILabel>(),
            processed ? LocalizationKey.GameResults : LocalizationKey.GameInfo);
        GuiTournamentLocalizer.LocalizeLabel(thisTransform.FindChild("Label Time").GetComponent<UILabel>(), GetTimeText(game));
        GuiTournamentLocalizer.LocalizeLabel(thisTransform.FindChild("Label Header Name").GetComponent<UILabel>(), LocalizationKey.PlayerName);
        GuiTournamentLocalizer.LocalizeLabel(thisTransform.FindChild("Label Header Rating").GetComponent<UILabel>(), LocalizationKey.PlayerRating);

        var items = thisTransform.FindChild("Items");
        // Old rows are destroyed so that a second call does not pile rows of two games. Unity
        // performs Destroy at the end of the frame.
        foreach (Transform item in items)
        {
            Destroy(item.gameObject);
        }

        var row = 0;
        if (game.Results != null)
        {
            // This sorts the game's own list in place, ascending by place, so places 3, 1, 2
            // become rows 0, 1, 2.
            game.Results.Sort((r1, r2) => r1.Place - r2.Place);
            foreach (var result in game.Results)
            {
                this.AddRow(items, row++).LoadResult(game, result);
            }
        }
        if (game.Players != null)
        {
            foreach (var player in game.Players)
            {
                // Players are matched to results by UserId only.
                var hasResult = game.Results != null && game.Results.Exists(r => r.UserId == player.UserId);
                if (!hasResult)
                {
                    // The row is given row + 1 as its number. With two results, the first player
                    // without one sits at row 2 and gets 3.
                    this.AddRow(items, row).LoadUnknowResult(player, row + 1);
                    row++;
                }
            }
        }
    }

    private GuiTournamentGameResultItem AddRow(Transform items, int row)
    {
        var rowTransform = ((GameObject)Instantiate(Resources.Load(ResultItemPrefab))).transform;
        rowTransform.parent = items;
        rowTransform.localScale = Vector3.one;
        // Each row sits RowHeight lower than the one before it, so row 3 is at y = -90.
        rowTransform.localPosition = new Vector3(0f, -row * RowHeight, 0f);
        return rowTransform.GetComponent<GuiTournamentGameResultItem>();
    }

    /// <summary>
    /// In server time (see GuiTournamentUpdater.TimeOffset); empty once the game is over.
    /// </summary>
    private static string GetTimeText(TournamentGame game)
    {
        var start = DateTime.SpecifyKind(game.StartTime, DateTimeKind.Utc).ToLocalTime();
        // The local clock is shifted by the server offset, given in milliseconds, so the
        // countdowns follow server time.
        var now = DateTime.Now - TimeSpan.FromMilliseconds(GuiTournamentUpdater.TimeOffset);
        switch (game.Status)
        {
            case TournamentGameStatus.Processed:
                return string.Empty;
            case TournamentGameStatus.Progress:
                // Minutes are rounded up and never go below zero: 90 seconds to go shows 2, and a
                // start already passed shows 0.
                return string.Format(LocalizationKey.TimeToStart.ToLocalizedString(), Math.Max(0, Math.Ceiling((start - now).TotalMinutes)));
            default:
                // Every other status counts down to the end, which is the start plus the game's
                // Duration in minutes.
                var end = start.AddMinutes(game.Duration);
                return string.Format(LocalizationKey.TimeToEnd.ToLocalizedString(), Math.Max(0, Math.Ceiling((end - now).TotalMinutes)));
        }
    }
}
