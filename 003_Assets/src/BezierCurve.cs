using System;
using System.Collections.Generic;
using Assets.Scripts.MManager;
using UnityEngine;

/// <summary>
/// A chain of cubic Bezier segments through its points, each segment shaped by the right handle of
/// the point it leaves and the left handle of the point it reaches.
/// </summary>
[Serializable]
public class BezierCurve
{
    public List<MBezierWaypoint> waypointList;

    public BezierCurve()
    {
        waypointList = new List<MBezierWaypoint>();
    }

    public BezierCurve(List<MBezierWaypoint> points)
    {
        waypointList = points;
    }

    public Vector3 GetPointAtTime(float t)
    {
        return GetPointAtTime(t, false);
    }

    /// <summary>
    /// The point at t from 0 (first point) to 1 (last point), each segment taking an equal share of
    /// t; closed adds a segment from the last point back to the first.
    /// </summary>
    public Vector3 GetPointAtTime(float t, bool closed)
    {
        int count = waypointList.Count;
        if (count == 0) return Vector3.zero;
        if (count == 1) return waypointList[0].current;

        int segments = closed ? count : count - 1;
        float position = Mathf.Clamp01(t) * segments;
        int i = Mathf.Min((int)position, segments - 1);
        float u = position - i;
        float v = 1.0f - u;

        MBezierWaypoint from = waypointList[i];
        MBezierWaypoint to = waypointList[(i + 1) % count];
        return v * v * v * from.current + 3.0f * v * v * u * from.right + 3.0f * v * u * u * to.left + u * u * u * to.current;
    }
}
