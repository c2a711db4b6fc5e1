using System.Collections.Generic;
using GameEngine.Data;
using UnityEngine;

/// <summary>
/// The level's respawn points: the children of this object, each named after its team ("Team1",
/// "Team2 east", ...). A team without points respawns at this object's own position.
/// </summary>
public class RespawnManager : UnityBehaviour
{
    public static RespawnManager Instance { get; private set; }

    /// <summary>
    /// A random point of the team, given as its Team value (Team1 is 0, Team2 is 1).
    /// </summary>
    public Vector3 GetRespawnPoint(int team)
    {
        string prefix = ((Team)team).ToString();
        var points = new List<Vector3>();
        for (int i = 0; i < Transform.childCount; i++)
        {
            Transform point = Transform.GetChild(i);
            if (point.name.StartsWith(prefix))
            {
                points.Add(point.position);
            }
        }

        return points.Count > 0 ? points[Random.Range(0, points.Count)] : Transform.position;
    }

    protected override void Awake()
    {
        Instance = this;
    }

    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }
}
