using System;
using UnityEngine;

/// <summary>
/// The region whose game server the game plays on: the one the player chose in the settings, kept
/// in PlayerPrefs, or else the closest one. The servers are not pinged to rate them: the closest
/// region is reckoned from the device's time zone.
/// </summary>
public static class PingCloudRegions
{
    private const string KeyOverrideRegion = "OverrideRegion";
    private const int NoOverride = -1;

    private static bool isOverrideRegion;
    private static CloudServerRegion ratedRegion;

    /// <summary>
    /// The region in use: the chosen one, or the closest.
    /// </summary>
    public static CloudServerRegion closestRegion;

    static PingCloudRegions()
    {
        RefreshCloudServerRating();

        int savedRegion = PlayerPrefs.GetInt(KeyOverrideRegion, NoOverride);
        if (savedRegion != NoOverride && Enum.IsDefined(typeof(CloudServerRegion), savedRegion))
        {
            isOverrideRegion = true;
            closestRegion = (CloudServerRegion)savedRegion;
        }
    }

    public static bool IsOverrideRegion()
    {
        return isOverrideRegion;
    }

    /// <summary>
    /// The settings call this on every frame the slider shows a region, so only a change is saved.
    /// </summary>
    public static void OverrideRegion(CloudServerRegion region)
    {
        if (isOverrideRegion && closestRegion == region)
        {
            return;
        }

        isOverrideRegion = true;
        closestRegion = region;
        PlayerPrefs.SetInt(KeyOverrideRegion, (int)region);
    }

    /// <summary>
    /// Back to the closest region.
    /// </summary>
    public static void NoOverrideRegion()
    {
        if (!isOverrideRegion)
        {
            return;
        }

        isOverrideRegion = false;
        closestRegion = ratedRegion;
        PlayerPrefs.SetInt(KeyOverrideRegion, NoOverride);
    }

    /// <summary>
    /// Rates the regions again; without a chosen region, the closest becomes the one in use.
    /// </summary>
    public static void RefreshCloudServerRating()
    {
        ratedRegion = GetRegionByTimeZone((DateTime.Now - DateTime.UtcNow).TotalHours);
        if (!isOverrideRegion)
        {
            closestRegion = ratedRegion;
        }
    }

    /// <summary>
    /// The Americas lie west of UTC-2, Europe, Africa and western Russia up to UTC+4, Asia up to
    /// UTC+9, and from there on Japan's server is the closest.
    /// </summary>
    private static CloudServerRegion GetRegionByTimeZone(double utcOffsetHours)
    {
        if (utcOffsetHours <= -2)
        {
            return CloudServerRegion.US;
        }

        if (utcOffsetHours < 4.5)
        {
            return CloudServerRegion.EU;
        }

        return utcOffsetHours < 9 ? CloudServerRegion.Asia : CloudServerRegion.Japan;
    }
}
