using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Assets.Scripts.Utils.Localization;
using UnityEngine;

/// <summary>
/// The player's profile: the pilots and which one is current, the account ids and the settings.
/// All of it is one XML document kept obfuscated in PlayerPrefs under "profile", read on first
/// use. The cached price list has its own key. The local account flags live in ProfileDataLocal.
/// </summary>
public static partial class Profile
{
    #region Constants

    private const string KeyProfile = "profile";
    private const string KeyPrices = "prices";
    private const string TagProfile = "profile";
    private const string TagSettings = "settings";
    private const string TagPilots = "pilots";
    private const string TagPilot = "pilot";
    private const string AttributeUserId = "uid";
    private const string AttributeFacebookUserId = "fb";
    private const string AttributeUseGooglePlay = "gp";
    private const string AttributeWasAutoGuest = "ag";

    #endregion

    #region Static Fields

    private static List<Pilot> pilots;
    private static Pilot pilot;
    private static int userId;
    private static string fbUserId = string.Empty;
    private static bool isUseGooglePlay;
    private static bool wasAutoGuest;

    /// <summary>
    /// Set by SynchronizeWithPlayerPrefs; Update writes the profile while it is set.
    /// </summary>
    private static bool isSynchronizationQueued;

    #endregion

    #region Properties

    public static List<Pilot> Pilots
    {
        get
        {
            EnsureLoaded();
            return pilots;
        }
    }

    /// <summary>
    /// The current pilot, null without pilots. When it has left the list, the first one left
    /// takes its place.
    /// </summary>
    public static Pilot Pilot
    {
        get
        {
            EnsureLoaded();
            if (pilot == null || !pilots.Contains(pilot))
            {
                pilot = pilots.Count > 0 ? pilots[0] : null;
            }

            return pilot;
        }
        set
        {
            EnsureLoaded();
            pilot = value;
        }
    }

    public static int PilotsCount
    {
        get { return Pilots.Count; }
    }

    public static int IndexOfPilot
    {
        get { return Pilots.IndexOf(Pilot); }
    }

    public static bool NoPilots
    {
        get { return Pilots.Count == 0; }
    }

    /// <summary>
    /// The account id on the game server, 0 while the player has none.
    /// </summary>
    public static int UserId
    {
        get
        {
            EnsureLoaded();
            return userId;
        }
        set
        {
            EnsureLoaded();
            if (userId != value)
            {
                userId = value;
                SynchronizeWithPlayerPrefs();
            }
        }
    }

    public static string FBUserId
    {
        get
        {
            EnsureLoaded();
            return fbUserId;
        }
        set
        {
            EnsureLoaded();
            if (fbUserId != (value ?? string.Empty))
            {
                fbUserId = value ?? string.Empty;
                SynchronizeWithPlayerPrefs();
            }
        }
    }

    public static bool IsUseGooglePlay
    {
        get
        {
            EnsureLoaded();
            return isUseGooglePlay;
        }
        set
        {
            EnsureLoaded();
            if (isUseGooglePlay != value)
            {
                isUseGooglePlay = value;
                SynchronizeWithPlayerPrefs();
            }
        }
    }

    /// <summary>
    /// Set once the game has registered the player as a guest by itself, so it does so only once.
    /// </summary>
    public static bool WasAutoGuest
    {
        get
        {
            EnsureLoaded();
            return wasAutoGuest;
        }
        set
        {
            EnsureLoaded();
            if (wasAutoGuest != value)
            {
                wasAutoGuest = value;
                SynchronizeWithPlayerPrefs();
            }
        }
    }

    /// <summary>
    /// While true, only SynchronizeWithPlayerPrefsImmediately writes; requests made meanwhile are
    /// written by Update once it is false again.
    /// </summary>
    public static bool SynchronizeWithPlayerPrefsOnDemandOnly { get; set; }

    #endregion

    #region Public Methods

    public static void SynchronizeWithPlayerPrefs()
    {
        SynchronizeWithPlayerPrefs(false);
    }

    /// <summary>
    /// Asks for the profile to be written: at once when immediately is true, otherwise on the next
    /// Update. Either way nothing is written while SynchronizeWithPlayerPrefsOnDemandOnly is set.
    /// </summary>
    public static void SynchronizeWithPlayerPrefs(bool immediately)
    {
        isSynchronizationQueued = true;
        if (immediately && !SynchronizeWithPlayerPrefsOnDemandOnly)
        {
            Save();
        }
    }

    public static void SynchronizeWithPlayerPrefsImmediately()
    {
        Save();
    }

    /// <summary>
    /// Called every frame; writes a queued synchronisation.
    /// </summary>
    public static void Update()
    {
        if (isSynchronizationQueued && !SynchronizeWithPlayerPrefsOnDemandOnly)
        {
            Save();
        }
    }

    /// <summary>
    /// The merged price list PriceManager stored last, or an empty string.
    /// </summary>
    public static string GetPricesStringFromProfile()
    {
        return PlayerPrefsHelper.GetString(KeyPrices, string.Empty, true);
    }

    public static void StorePrices(string prices)
    {
        PlayerPrefsHelper.SetString(KeyPrices, prices, true);
        PlayerPrefs.Save();
    }

    #endregion

    #region Methods

    private static void EnsureLoaded()
    {
        if (pilots == null)
        {
            Load();
        }
    }

    /// <summary>
    /// A profile that does not parse is logged and replaced by an empty one on the next write.
    /// </summary>
    private static void Load()
    {
        pilots = new List<Pilot>();
        var xml = PlayerPrefsHelper.GetString(KeyProfile, string.Empty, true);
        if (!string.IsNullOrEmpty(xml))
        {
            try
            {
                var document = new XmlDocument();
                document.LoadXml(xml);
                var root = document.DocumentElement;

                int.TryParse(root.GetAttribute(AttributeUserId), NumberStyles.Integer, CultureInfo.InvariantCulture, out userId);
                fbUserId = root.GetAttribute(AttributeFacebookUserId);
                isUseGooglePlay = root.GetAttribute(AttributeUseGooglePlay) == "1";
                wasAutoGuest = root.GetAttribute(AttributeWasAutoGuest) == "1";
                ProfileData.Deserialize(root.SelectSingleNode(TagSettings) as XmlElement);

                var pilotElements = root.SelectNodes(string.Format("{0}/{1}", TagPilots, TagPilot));
                if (pilotElements != null)
                {
                    foreach (XmlElement pilotElement in pilotElements)
                    {
                        pilots.Add(Pilot.Deserialize(pilotElement));
                    }
                }
            }
            catch (Exception exception)
            {
                Debug.LogError("Profile cannot be read: " + exception.Message);
                pilots.Clear();
            }
        }

        pilot = pilots.Find(p => p.IsSelected);
        ProfileData.Apply();
    }

    private static void Save()
    {
        EnsureLoaded();
        isSynchronizationQueued = false;

        var document = new XmlDocument();
        var root = document.CreateElement(TagProfile);
        root.SetAttribute(AttributeUserId, userId.ToString(CultureInfo.InvariantCulture));
        root.SetAttribute(AttributeFacebookUserId, fbUserId);
        root.SetAttribute(AttributeUseGooglePlay, isUseGooglePlay ? "1" : "0");
        root.SetAttribute(AttributeWasAutoGuest, wasAutoGuest ? "1" : "0");
        root.AppendChild(ProfileData.Serialize(document, TagSettings));

        var pilotsElement = document.CreateElement(TagPilots);
        foreach (var pilot in pilots)
        {
            pilotsElement.AppendChild(pilot.Serialize(document));
        }

        root.AppendChild(pilotsElement);
        document.AppendChild(root);

        PlayerPrefsHelper.SetString(KeyProfile, document.OuterXml, true);
        PlayerPrefs.Save();
    }

    #endregion
}
