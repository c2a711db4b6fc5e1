using UnityEngine;

// using Tournament;

/// <summary>
/// Available camera viewpoints.
/// </summary>
public enum CameraState
{
    ThirdPerson,
    FrontView,
    InCockpit
}
