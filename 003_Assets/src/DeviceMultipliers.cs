using UnityEngine;
using UnityUtils;

/// <summary>
/// Multipliers to apply when designing player interfaces to handle different resolutions.
/// For mobile OSs, screen height defines the multipliers. other platofrms, screen width is used.
/// </summary>
public static class DeviceMultipliers
{
    // The reference height that VerticalMultiplier and SizeMultiplier are computed against
    public static int DefaultHeight = 640;
    // The reference width that HorizontalMultiplier and SizeMultiplier are computed against
    public static int DefaultWidth = 960;
    
    private const int AmazonFirePanelHeight = 4;   // We are subtracking 4 pixels from ScreenHeight for Amazon because we care only the visible reslution.

    /// <summary>
    /// Each multiplier is cached only on mobile OSs. Elsewhere it is recomputed on every read, so
    /// it follows the current Screen size.
    /// </summary>
    private static float horizontalMultiplier = 1f;
    private static bool horizontalMultiplierIsSet;
    
    private static float sizeMultiplier = 1f;
    private static bool sizeMultiplierIsSet;

    private static float verticalMultiplier = 1f;
    private static bool verticalMultiplierIsSet;

    /// <summary>
    /// Gets the horizontal multiplier.
    /// </summary>
    /// <value>The horizontal multiplier which is calculated with ScreenWidth and DefaultWidth.</value>
    public static float HorizontalMultiplier
    {
        get
        {
            // The value is recomputed on every read except on a non-Metro mobile OS, where the
            // first value is kept for the rest of the run.
            if (!horizontalMultiplierIsSet || !Version.IsMobileOs || Version.IsMetro)
            {
                horizontalMultiplier = (float)ScreenWidth / DefaultWidth;
                horizontalMultiplierIsSet = true;
            }

            return horizontalMultiplier;
        }
    }

    /// <summary>
    /// Gets the height of the screen.
    /// For mobile OSs, we are always using screen height for drawing user interface. This helps to handle landscape flips.
    /// </summary>
    /// <value>The height of the screen.</value>
    public static int ScreenHeight
    {
        get
        {
            // The shorter side is used whichever way the device is held. For example, 1280x800 and
            // 800x1280 both give 800, or 796 on Device.AmazonFire.
            int shorterSide = Screen.height < Screen.width ? Screen.height : Screen.width;

            // Handling height issue for Amazon.
            if (Version.Device == Device.AmazonFire)
            {
                shorterSide -= AmazonFirePanelHeight;
            }

            return shorterSide;
        }
    }

    /// <summary>
    /// Gets the width of the screen.
    /// For mobile OSs, we are always using screen height for drawing user interface. This helps to handle landscape flips.
    /// </summary>
    /// <value>The width of the screen.</value>
    public static int ScreenWidth
    {
        // The longer side is used, so 800x1280 gives 1280.
        get { return Screen.width > Screen.height ? Screen.width : Screen.height; }
    }

    /// <summary>
    /// Gets the size multiplier.
    /// </summary>
    /// <value>The size multiplier, the smaller of ScreenHeight/DefaultHeight and ScreenWidth/DefaultWidth.</value>
    public static float SizeMultiplier
    {
        get
        {
            if (!sizeMultiplierIsSet || !Version.IsMobileOs || Version.IsMetro)
            {
                // Example: 1280x800 gives min(800/640, 1280/960) = min(1.25, 1.333) = 1.25, so
                // scaled content fits both sides.
                sizeMultiplier = Mathf.Min((float)ScreenHeight / DefaultHeight, (float)ScreenWidth / DefaultWidth);
                sizeMultiplierIsSet = true;
            }

            return sizeMultiplier;
        }
    }

    /// <summary>
    /// Gets the vertical multiplier.
    /// </summary>
    /// <value>The vertical multiplier which is calculated with ScreenHeight and DefaultHeight.</value>
    public static float VerticalMultiplier
    {
        get
        {
            // Unlike the other two multipliers, this one is cached on every mobile OS, Metro
            // included.
            if (!verticalMultiplierIsSet || !Version.IsMobileOs)
            {
                verticalMultiplier = (float)ScreenHeight / DefaultHeight;
                verticalMultiplierIsSet = true;
            }

            return verticalMultiplier;
        }
    }

    /// <summary>
    /// A length of the 960-wide layout in pixels of this screen's width.
    /// </summary>
    public static int ConvertToHorizontalMultiplier(int value)
    {
        return (int)(value * HorizontalMultiplier);
    }
}
