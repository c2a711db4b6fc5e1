using System;
using Assets.Scripts.Device;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

/// <summary>
/// Build settings, tuning constants and the match parameters chosen in the menus. The control
/// mode and the hit effects switch are player settings and are kept in PlayerPrefs.
/// </summary>
public static class Options
{
    #region Constants

    public const string AppsFlyerAppKey = "YOUR_APP_ID";
    public const string AppsFlyerDevKey = "YOUR_DEV_KEY";
    public const string FlurryAnalyticsKey = "YOUR_FLURRY_KEY";

    public const string CombatCoptersLink = "http://www.game-site.example/download/";
    public const string CombatCoptersHDLink = "http://www.game-site.example/download/hd/";

    /// <summary>
    /// Players a personal server holds besides its owner.
    /// </summary>
    public const int MaxPlayersWithoutServer = 7;

    public const float MaxAutoAimingDistance = 500f;

    /// <summary>
    /// Range multiplier of every missile but the default one.
    /// </summary>
    public const float MaxAutoAimingDistanceKoefficient = 1.5f;

    private const string DefaultVersion = "1.0";
    private const string KeyControlType = "ControlType";
    private const string KeyUseHitEffects = "UseHitEffects";

    #endregion

    #region Static Fields

    private static int? controlType;
    private static bool? useHitEffects;

    #endregion

    #region Constructors

    static Options()
    {
        Version = DefaultVersion;
        GameVersionTypeByBundle = VersionType.Lite;
        GameTime = 300;
        // The first map of a server's form, the game center's too, until another is chosen.
        SelectedLevel = Level.GreatIndustry;
        RoundStake = 10000;
        MinMemoryToLoadLevel = 15;
        MaxPlayersWithoutServerCurrent = MaxPlayersWithoutServer;
        NewServerName = string.Empty;
    }

    #endregion

    #region Properties

    /// <summary>
    /// 0 is Arcade, 1 is Simulator.
    /// </summary>
    public static int ControlType
    {
        get { return (controlType ?? (controlType = PlayerPrefs.GetInt(KeyControlType, 0))).Value; }
        set
        {
            if (value != ControlType)
            {
                controlType = value;
                PlayerPrefs.SetInt(KeyControlType, value);
            }
        }
    }

    public static bool UseHitEffects
    {
        get { return (useHitEffects ?? (useHitEffects = PlayerPrefs.GetInt(KeyUseHitEffects, 1) == 1)).Value; }
        set
        {
            if (value != UseHitEffects)
            {
                useHitEffects = value;
                PlayerPrefs.SetInt(KeyUseHitEffects, value ? 1 : 0);
            }
        }
    }

    /// <summary>
    /// Release builds report errors to the log only, never as alerts.
    /// </summary>
    public static bool ShowErrors
    {
        get { return false; }
    }

    public static string DeviceUniqueId
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }

    public static VersionType GameVersionTypeByBundle { get; private set; }

    /// <summary>
    /// Heavy effects are used only by the HD edition, on a device that can take them, while the
    /// player keeps HD effects switched on.
    /// </summary>
    public static bool IsHdCapable
    {
        get { return GameVersionTypeByBundle == VersionType.Hd && global::Version.IsHdCapable && Profile.ProfileData.HdEffects; }
    }

    /// <summary>
    /// The bundle version, as sent with support requests.
    /// </summary>
    public static string Version { get; private set; }

    /// <summary>
    /// The version with the edition, as shown in the credits.
    /// </summary>
    public static string FullVersion
    {
        get { return GameVersionTypeByBundle == VersionType.Hd ? Version + " HD" : Version; }
    }

    /// <summary>
    /// Store page of the running edition, opened to rate the game.
    /// </summary>
    public static string VersionSite
    {
        get { return GameVersionTypeByBundle == VersionType.Hd ? CombatCoptersHDLink : CombatCoptersLink; }
    }

    public static GameType GameType { get; set; }

    public static Level SelectedLevel { get; set; }

    /// <summary>
    /// Match length in seconds.
    /// </summary>
    public static int GameTime { get; set; }

    public static int RoundStake { get; set; }

    public static int GameCost { get; set; }

    public static string NewServerName { get; set; }

    public static int MaxPlayersWithoutServerCurrent { get; set; }

    /// <summary>
    /// Free memory in megabytes under which unused assets are unloaded before a level loads.
    /// </summary>
    public static int MinMemoryToLoadLevel { get; set; }

    #endregion

    #region Public Methods

    /// <summary>
    /// An HD bundle carries "hd" in its bundle version, for example "2.1.hd"; any other bundle is
    /// the Lite edition. An empty value keeps the defaults.
    /// </summary>
    public static void SetVersionByBundleIdentifier(string bundleVersion)
    {
        if (string.IsNullOrEmpty(bundleVersion))
        {
            return;
        }

        var hdIndex = bundleVersion.ToLowerInvariant().IndexOf("hd", StringComparison.Ordinal);
        GameVersionTypeByBundle = hdIndex >= 0 ? VersionType.Hd : VersionType.Lite;
        Version = hdIndex >= 0 ? bundleVersion.Substring(0, hdIndex).TrimEnd('.', ' ', '-', '_') : bundleVersion;
        if (Version.Length == 0)
        {
            Version = DefaultVersion;
        }
    }

    #endregion
}
