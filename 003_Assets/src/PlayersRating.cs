using System.Collections.Generic;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.World.Players;
using UnityEngine;

/// <summary>
/// The clock and the table of a round. Every helicopter in the round has a record; its deaths
/// lower its rating by one each.
/// </summary>
public class PlayersRating
{
    private readonly Dictionary<int, RatingRecord> records = new Dictionary<int, RatingRecord>();

    private readonly Dictionary<int, Team> teams = new Dictionary<int, Team>();

    public PlayersRating(float gameTime)
    {
        LeftGameTime = gameTime;
    }

    /// <summary>
    /// Seconds left in the round, never below zero.
    /// </summary>
    public float LeftGameTime { get; private set; }

    /// <summary>
    /// Whole seconds left, rounded up, as the timer shows them.
    /// </summary>
    public int LeftTime
    {
        get { return Mathf.CeilToInt(LeftGameTime); }
    }

    public void Add(Helicopter helicopter)
    {
        int userId = helicopter.UserId;
        if (records.ContainsKey(userId))
        {
            return;
        }

        records[userId] = new RatingRecord { IsAvailable = true, LastPosition = helicopter.Transform.position };
        teams[userId] = (Team)helicopter.PlayerTeam;
        helicopter.HelicopterDied += (sender, e) =>
        {
            RatingRecord record = records[userId];
            record.DeathCount++;
            record.Rating--;
        };
    }

    /// <summary>
    /// The records from the best rating down; leadingTeam is the team of the first, Undefined when
    /// the table is empty.
    /// </summary>
    public List<KeyValuePair<int, RatingRecord>> GetRatingTable(out Team leadingTeam)
    {
        var table = new List<KeyValuePair<int, RatingRecord>>(records);
        table.Sort((a, b) => b.Value.Rating.CompareTo(a.Value.Rating));
        leadingTeam = table.Count > 0 ? teams[table[0].Key] : Team.Undefined;
        return table;
    }

    public void Tick(float deltaTime)
    {
        LeftGameTime = Mathf.Max(0f, LeftGameTime - deltaTime);
    }
}
