using UnityEngine;

/// <summary>
/// The gate of the PC and web builds: their menu and keys wait until the first scene has been
/// loaded. A mobile build has its scene before any script runs.
/// </summary>
public static class PcLoader
{
    public static bool CanLoadGame
    {
        get { return Version.IsMobileOs || !string.IsNullOrEmpty(Application.loadedLevelName); }
    }
}
