/*
 * Names three camera modes: third person, front view and in cockpit.
 */
using UnityEngine;


public enum CameraState
{
    ThirdPerson,
    FrontView,
    InCockpit
}
