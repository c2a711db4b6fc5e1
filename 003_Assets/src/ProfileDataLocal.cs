/*
 * Holds a flat string-to-string profile in memory and persists it as XML in PlayerPrefs under the
 * key "data". Reads are lazy and cached in a chain: ProfileDataDictionary deserializes
 * ProfileXmlNode, which parses Xml, which loads the stored string on first access. The nested
 * ProfileData class exposes typed settings over that dictionary and stores booleans as "1" and
 * "0". Each setter that changes the effective value regenerates the whole XML and writes it back
 * through SynchronizeWithPlayerPrefs.
 */
using System.Xml;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Localization;
using System.Collections.Generic;
using System;

public static class ProfileDataLocal
{
    #region Constants

    /// <summary>
    /// Written over the stored XML when parsing fails, so the next read starts from a profile with
    /// an empty data element.
    /// </summary>
    private const string AutoLoadedServerDefaultProfile = @"<?xml version=""1.0"" encoding=""utf-8""?><profile><data></data></profile>";
    private const string KeyData = "data";

    #endregion

    #region Static Fields

    /// <summary>
    /// Cache for ProfileDataDictionary; null means it is deserialized again on next access.
    /// </summary>
    private static Dictionary<string, string> profileData;
    /// <summary>
    /// Cached parse of Xml; set to null after each synchronize so the next read reparses the
    /// regenerated XML.
    /// </summary>
    private static XmlElement profileXmlNode;

    /// <summary>
    /// Cached copy of the stored string; null until first read.
    /// </summary>
    private static string xml;

    #endregion

    #region Public Properties

    /// <summary>
    /// ProfileData's helpers change the returned dictionary directly, and those edits reach
    /// PlayerPrefs only when SynchronizeWithPlayerPrefs runs.
    /// </summary>
    public static Dictionary<string, string> ProfileDataDictionary
    {
        get { return profileData ?? (profileData = PlayerProfileHelper.DeserializeProfileData(ProfileXmlNode)); }
    }

    /// <summary>
    /// When true, SynchronizeWithPlayerPrefs does nothing, so setters change only the in-memory
    /// dictionary.
    /// </summary>
    public static bool SynchronizeWithPlayerPrefsOnDemandOnly { get; set; }

    #endregion

    /// <summary>
    /// Both caches are dropped and the stored string emptied before the two flags are set, so the
    /// flags go into a dictionary rebuilt from the emptied storage rather than into the old one.
    /// </summary>
    public static void ClearProfileDataLocal()
    {
        profileData = null;
        profileXmlNode = null;
        Xml = string.Empty;
        ProfileDataLocal.ProfileData.IsAuthorizedUser = false;
        ProfileDataLocal.ProfileData.IsGuest = false;
    }

    #region Properties

    /// <summary>
    /// On a parse failure the stored XML is replaced with AutoLoadedServerDefaultProfile and the
    /// cache stays null, so the next access parses that default instead.
    /// </summary>
    private static XmlElement ProfileXmlNode
    {
        get
        {
            if (profileXmlNode == null)
            {
                try
                {
                    profileXmlNode = PlayerProfileHelper.GetProfileXmlNode(Xml);
                }
                catch
                {
                    Xml = AutoLoadedServerDefaultProfile;
                }
            }

            return profileXmlNode;
        }
    }

    /// <summary>
    /// The setter writes through to PlayerPrefs at once, keeping the cache and storage in step.
    /// </summary>
    private static string Xml
    {
        get { return xml ?? (xml = PlayerPrefsHelper.GetString(KeyData, string.Empty, true)); }
        set
        {
            xml = value;
            PlayerPrefsHelper.SetString(KeyData, value, true);
        }
    }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Rebuilds the XML from the full dictionary rather than writing single keys. It clears the
    /// node cache but keeps the dictionary cache, which already matches the new XML.
    /// </summary>
    public static void SynchronizeWithPlayerPrefs()
    {
        if (!SynchronizeWithPlayerPrefsOnDemandOnly)
        {
            Xml = PlayerProfileHelper.GenerateDataXmlForStorringOnPlayerPrefs(ProfileDataDictionary);
            profileXmlNode = null;
        }
    }


    /// <summary>
    /// Each property maps to one short key in Keys and uses its value from Defaults whenever the
    /// key is absent.
    /// </summary>
    public static class ProfileData
    {
        #region Public Properties

        public static string GameCenterMessages
        {
            get { return GetString(Keys.GameCenterMessagesKey, Defaults.GameCenterMessagesDefault); }
            set { SetString(Keys.GameCenterMessagesKey, value, Defaults.GameCenterMessagesDefault); }
        }

        public static string FacebookPictures
        {
            get { return GetString(Keys.FacebookPicturesKey, Defaults.FacebookPicturesDefault); }
            set { SetString(Keys.FacebookPicturesKey, value, Defaults.FacebookPicturesDefault); }
        }

        public static string LastReadNews
        {
            get { return GetString(Keys.LastReadNewsKey, Defaults.FacebookUrlsDefault); }
            set { SetString(Keys.LastReadNewsKey, value, Defaults.FacebookUrlsDefault); }
        }

        public static bool IsTransferPaid
        {
            get { return GetBool(Keys.IsTransferPaidKey, Defaults.IsTransferPaidDefault); }
            set { SetBool(Keys.IsTransferPaidKey, value, Defaults.IsTransferPaidDefault); }
        }

        public static string TransferCode
        {
            get { return GetString(Keys.TransferCodeKey, Defaults.TransferCodeDefault); }
            set { SetString(Keys.TransferCodeKey, value, Defaults.TransferCodeDefault); }
        }

        public static bool IsAuthorizedUser
        {
            get { return GetBool(Keys.NonAuthorizedUser, false); }
            set { SetBool(Keys.NonAuthorizedUser, value, false); }
        }

        public static bool IsNewGameStartedAfterTransfer
        {
            get { return GetBool(Keys.IsNewGameStartedAfterTransferKey, Defaults.IsNewGameStartedAfterTransferDefault); }
            set { SetBool(Keys.IsNewGameStartedAfterTransferKey, value, Defaults.IsNewGameStartedAfterTransferDefault); }
        }

        public static DateTime LastTimeFacebookPicturesChecked
        {
            get
            {
                // An empty stored value is treated as a first check: the current time is saved
                // through the setter, and so persisted, then returned. Text that does not convert
                // falls back to DateTime.Now without being saved.
                var settingValue = GetString(Keys.LastTimeFacebookPicturesCheckedKey, Defaults.LastTimeFacebookPicturesCheckedDefault);
                if (string.IsNullOrEmpty(settingValue))
                {
                    return LastTimeFacebookPicturesChecked = DateTime.Now;
                }

                return DateTimeHelper.StringToDateTime(settingValue, DateTime.Now);
            }
            set { SetString(Keys.LastTimeFacebookPicturesCheckedKey, DateTimeHelper.DateTimeToString(value), Defaults.LastTimeFacebookPicturesCheckedDefault); }
        }

        public static bool IsGuest
        {
            get { return GetBool(Keys.IsGuestKey, false); }
            set { SetBool(Keys.IsGuestKey, value, false); }
        }

        public static bool WasAskedToRegister
        {
            get { return GetBool(Keys.WasAskedToRegister, false); }
            set { SetBool(Keys.WasAskedToRegister, value, false); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only the stored string "1" reads as true. "0", other numbers and unparsable text all
        /// read as false, even when defaultValue is true; the default applies only when the key is
        /// absent.
        /// </summary>
        private static bool GetBool(string key, bool defaultValue = false)
        {
            bool resultValue;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                var value = 0;
                Int32.TryParse(ProfileDataDictionary[key], out value);
                resultValue = value == 1;
            }
            else
            {
                resultValue = defaultValue;
            }

            return resultValue;
        }

        private static float GetFloat(string key, float defaultValue = 0)
        {
            float resultValue;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                Single.TryParse(ProfileDataDictionary[key], out resultValue);
            }
            else
            {
                resultValue = defaultValue;
            }

            return resultValue;
        }

        private static int GetInt(string key, int defaultValue = 0)
        {
            int resultValue;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                Int32.TryParse(ProfileDataDictionary[key], out resultValue);
            }
            else
            {
                resultValue = defaultValue;
            }

            return resultValue;
        }

        /// <summary>
        /// Returns the stored text as is, including an empty string; the default is used only for
        /// an absent key.
        /// </summary>
        private static string GetString(string key, string defaultValue)
        {
            string resultValue;
            if (ProfileDataDictionary.ContainsKey(key))
            {
                resultValue = ProfileDataDictionary[key];
            }
            else
            {
                resultValue = defaultValue;
            }

            return resultValue;
        }

        /// <summary>
        /// The change test runs before the write and compares against the effective value, default
        /// included. For an absent key, SetBool(key, false, false) adds "0" to the dictionary but
        /// does not persist it, because the value already read as false. It reaches PlayerPrefs
        /// with the next change that synchronizes.
        /// </summary>
        private static void SetBool(string key, bool value, bool defaultValue = false)
        {
            var isChanged = value != GetBool(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value ? "1" : "0";
            }
            else
            {
                ProfileDataDictionary.Add(key, value ? "1" : "0");
            }
            if (isChanged)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        private static void SetFloat(string key, float value, float defaultValue = 0)
        {
            var isChanged = value != GetFloat(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value.ToString();
            }
            else
            {
                ProfileDataDictionary.Add(key, value.ToString());
            }
            if (isChanged)
            {
                SynchronizeWithPlayerPrefs();
            }
        }
        private static void SetInt(string key, int value, int defaultValue = 0)
        {
            var isChanged = value != GetInt(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value.ToString();
            }
            else
            {
                ProfileDataDictionary.Add(key, value.ToString());
            }
            if (isChanged)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        /// <summary>
        /// Uses string value equality, so assigning the same text again triggers no write.
        /// </summary>
        private static void SetString(string key, string value, string defaultValue)
        {
            var isChanged = value != GetString(key, defaultValue);
            if (ProfileDataDictionary.ContainsKey(key))
            {
                ProfileDataDictionary[key] = value;
            }
            else
            {
                ProfileDataDictionary.Add(key, value);
            }
            if (isChanged)
            {
                SynchronizeWithPlayerPrefs();
            }
        }

        #endregion

        /// <summary>
        /// Fallbacks for absent keys; the empty strings are what callers such as
        /// LastTimeFacebookPicturesChecked treat as not set.
        /// </summary>
        public static class Defaults
        {
            #region Constants

            public const string LastTimeFacebookPicturesCheckedDefault = "";
            public const string GameCenterMessagesDefault = "";
            public const string FacebookPicturesDefault = "";
            public const string FacebookUrlsDefault = "";
            public const string TransferCodeDefault = "";
            public const bool IsTransferPaidDefault = false;
            public const bool IsNewGameStartedAfterTransferDefault = false;

            #endregion
        }

        /// <summary>
        /// Short names under which values are stored in the profile XML; renaming one makes values
        /// saved under the old name unreachable.
        /// </summary>
        public static class Keys
        {
            #region Constants

            public const string LastTimeFacebookPicturesCheckedKey = "ltfpc";
            public const string GameCenterMessagesKey = "gcm";
            public const string FacebookPicturesKey = "fp";
            public const string FacebookUrlsKey = "fu";
            public const string LastReadNewsKey = "lrn";
            public const string IsTransferPaidKey = "itp";
            public const string TransferCodeKey = "tc";
            public const string IsNewGameStartedAfterTransferKey = "ngs";
            public const string NonAuthorizedUser = "nauser";
            public const string IsGuestKey = "isg";
            public const string WasAskedToRegister = "wa2r";

            #endregion
        }
    }

    #endregion
}
