using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The decoy flares in flight. A homing rocket whose target has launched flares turns to the
/// nearest of them.
/// </summary>
public static class IRCMManager
{
    public const string IRCMPrefab = "Objects/Weapons/IRCMPrefab";

    private static readonly List<IRCM> Flares = new List<IRCM>();

    private static int nextUniqueId = 1;

    /// <summary>
    /// Drops a pair of flares, one to each side of the helicopter.
    /// </summary>
    public static void LaunchIRCM(Helicopter helicopter)
    {
        LaunchIRCM(helicopter, true);
        LaunchIRCM(helicopter, false);
    }

    public static bool IsHelicopterLaunchedIRCM(int helicopterId)
    {
        RemoveDestroyed();
        return Flares.Exists(flare => flare.ParentId == helicopterId);
    }

    /// <summary>
    /// The helicopter's flare nearest to the position, or null when it has none.
    /// </summary>
    public static IRCM GetBestMatchIRCM(Vector3 position, int helicopterId)
    {
        RemoveDestroyed();
        IRCM result = null;
        float minDistance = float.MaxValue;
        foreach (IRCM flare in Flares)
        {
            float distance = flare.GetSquaredDistanceTo(position);
            if (flare.ParentId == helicopterId && distance < minDistance)
            {
                minDistance = distance;
                result = flare;
            }
        }

        return result;
    }

    /// <summary>
    /// The flare no longer draws rockets; it keeps falling until its lifetime ends.
    /// </summary>
    public static void RemoveIRCM(IRCM ircm)
    {
        Flares.Remove(ircm);
    }

    public static void OnIRCMDestroy(IRCM ircm)
    {
        RemoveIRCM(ircm);
    }

    private static void LaunchIRCM(Helicopter helicopter, bool right)
    {
        Vector3 position = helicopter.Model.Body.position;
        var flareObject = (GameObject)Object.Instantiate(Resources.Load(IRCMPrefab), position, Quaternion.identity);
        var flare = flareObject.GetComponent<IRCM>();
        // The flare moves by its direction every frame, so the speed is given as a share of the top
        // speed: a flare from a helicopter at full speed falls behind it.
        float speed = helicopter.Speed / helicopter.HelicopterInfo.MaxSpeed;
        flare.Init(helicopter.UserId, position, helicopter.Transform.up, helicopter.Transform.forward, speed, nextUniqueId++, right);
        Flares.Add(flare);
    }

    /// <summary>
    /// Flares of a level that was left are gone without telling.
    /// </summary>
    private static void RemoveDestroyed()
    {
        Flares.RemoveAll(flare => flare == null);
    }
}
