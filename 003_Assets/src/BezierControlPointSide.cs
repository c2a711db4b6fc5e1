/// <summary>
/// Three sides a Bezier control point can take: None, Left or Right.
/// </summary>
public enum BezierControlPointSide
{
    None,
    Left,
    Right
}
