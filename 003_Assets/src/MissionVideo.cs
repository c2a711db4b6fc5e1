/*
 * Adds nothing to MissionStateBase; its constructor only calls the base one.
 */
using UnityEngine;

public class MissionVideo : MissionStateBase
{
    public MissionVideo() :
        base()
    {

    }
}
