using UnityEngine;

/// <summary>
/// The curve object of the mission editor (prefab MExtension/BezierCurve): MEditorController places
/// two of them for each camera, one for the camera's path and one for the point it looks at.
/// </summary>
[ExecuteInEditMode]
public class BezierCurveManager : MonoBehaviour
{
    public BezierCurve bezier = new BezierCurve();
}
