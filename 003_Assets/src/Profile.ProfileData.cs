/*
 * Keeps the player's settings in static fields and converts them to and from the attributes of one
 * XML element. The properties load the profile on demand and queue a PlayerPrefs write when a
 * value changes. Profile.Load hands the stored settings element to Deserialize and then calls
 * Apply, and Profile.Save appends the element Serialize builds. The static constructor sets the
 * defaults before anything is read, and Deserialize keeps a field's current value wherever an
 * attribute is missing or unreadable. Some setters also push their value straight to the audio
 * listener, the menu music or WaterReflectionHelper.
 */
using System.Globalization;
using System.Xml;
using Assets.Scripts.Localization;
using UnityEngine;

public static partial class Profile
{
    /// <summary>
    /// The player's settings, stored with the profile as the attributes of one "settings" element.
    /// A setter queues a synchronisation only when the value changes, because the option sliders
    /// write back every frame.
    /// </summary>
    public static class ProfileData
    {
        #region Static Fields

        /// <summary>
        /// SetDefaultValues does not touch this field, nor gameCenterName, isFacebookBonusTaken or
        /// profileLastTimeSynchronized, so they start from these initializers and survive
        /// SetDafaults.
        /// </summary>
        private static Language language = Language.Unknown;
        private static float soundVolume;
        private static float musicVolume;
        private static float accelerometerHorizontalSensitivity;
        private static float accelerometerVerticalSensitivity;
        private static float mouseSensitivity;
        private static float joystickSensitivity;
        private static Vector3 calibration;
        private static CameraState cameraView;
        private static string gameCenterName = string.Empty;
        private static bool hdEffects;
        private static bool hideChat;
        private static bool hideFacebook;
        private static bool isFacebookBonusTaken;
        private static bool useFlares;
        private static bool useVibration;
        private static WaterReflectionLevel waterReflectionLevel;
        private static string profileLastTimeSynchronized = string.Empty;

        #endregion

        #region Constructors

        static ProfileData()
        {
            // Because the defaults are in place before Deserialize runs, any attribute missing
            // from the stored element leaves that setting at its default rather than at zero.
            SetDefaultValues();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Unknown until chosen; a new profile then takes the system language.
        /// </summary>
        public static Language Language
        {
            get { return Get(language); }
            set { language = Set(language, value); }
        }

        /// <summary>
        /// 0 to 1; applied to the listener on every assignment.
        /// </summary>
        public static float SoundVolume
        {
            get { return Get(soundVolume); }
            set
            {
                soundVolume = Set(soundVolume, value);
                // The listener is set even when the value equals the stored one, so assigning the
                // current volume reapplies it without queuing a write.
                AudioListener.volume = value;
            }
        }

        /// <summary>
        /// 0 to 1; applied on every assignment to the menu music, which plays on the menu manager.
        /// </summary>
        public static float MusicVolume
        {
            get { return Get(musicVolume); }
            set
            {
                musicVolume = Set(musicVolume, value);
                // When the menu manager or its audio source is absent, only the stored value
                // changes; the music picks it up at a later assignment, such as the one in
                // SetDafaults.
                if (GuiMenuManager.Instance != null && GuiMenuManager.Instance.Audio != null)
                {
                    GuiMenuManager.Instance.Audio.volume = value;
                }
            }
        }

        public static float AccelerometerHorizontalSensitivity
        {
            get { return Get(accelerometerHorizontalSensitivity); }
            set { accelerometerHorizontalSensitivity = Set(accelerometerHorizontalSensitivity, value); }
        }

        public static float AccelerometerVerticalSensitivity
        {
            get { return Get(accelerometerVerticalSensitivity); }
            set { accelerometerVerticalSensitivity = Set(accelerometerVerticalSensitivity, value); }
        }

        public static float MouseSensitivity
        {
            get { return Get(mouseSensitivity); }
            set { mouseSensitivity = Set(mouseSensitivity, value); }
        }

        public static float JoystickSensitivity
        {
            get { return Get(joystickSensitivity); }
            set { joystickSensitivity = Set(joystickSensitivity, value); }
        }

        /// <summary>
        /// The accelerometer reading taken as level by the last calibration.
        /// </summary>
        public static Vector3 Calibration
        {
            get { return Get(calibration); }
            set { calibration = Set(calibration, value); }
        }

        public static CameraState CameraView
        {
            get { return Get(cameraView); }
            set { cameraView = Set(cameraView, value); }
        }

        public static string GameCenterName
        {
            get { return Get(gameCenterName); }
            // Null is stored as an empty string, so Serialize always has a string for the
            // attribute, and assigning null over an empty name queues no write.
            set { gameCenterName = Set(gameCenterName, value ?? string.Empty); }
        }

        public static bool HdEffects
        {
            get { return Get(hdEffects); }
            set { hdEffects = Set(hdEffects, value); }
        }

        public static bool HideChat
        {
            get { return Get(hideChat); }
            set { hideChat = Set(hideChat, value); }
        }

        public static bool HideFacebook
        {
            get { return Get(hideFacebook); }
            set { hideFacebook = Set(hideFacebook, value); }
        }

        /// <summary>
        /// The Facebook bonus is given once per profile, whichever pilot takes it.
        /// </summary>
        public static bool IsFacebookBonusTaken
        {
            get { return Get(isFacebookBonusTaken); }
            set { isFacebookBonusTaken = Set(isFacebookBonusTaken, value); }
        }

        public static bool UseFlares
        {
            get { return Get(useFlares); }
            set { useFlares = Set(useFlares, value); }
        }

        public static bool UseVibration
        {
            get { return Get(useVibration); }
            set { useVibration = Set(useVibration, value); }
        }

        /// <summary>
        /// A change is passed on to WaterReflectionHelper.
        /// </summary>
        public static WaterReflectionLevel WaterReflectionLevel
        {
            get { return Get(waterReflectionLevel); }
            set
            {
                // The comparison goes through the getter, which loads the profile. An unchanged
                // level neither queues a write nor reapplies the reflection setting, and for a
                // changed one Set sees different values and queues the write.
                if (WaterReflectionLevel != value)
                {
                    waterReflectionLevel = Set(waterReflectionLevel, value);
                    WaterReflectionHelper.ChangeWaterReflectionLevel(value);
                }
            }
        }

        /// <summary>
        /// When the profile was last saved on the game server, as shown to the player; empty until
        /// then.
        /// </summary>
        public static string ProfileLastTimeSynchronized
        {
            get { return Get(profileLastTimeSynchronized); }
            set { profileLastTimeSynchronized = Set(profileLastTimeSynchronized, value ?? string.Empty); }
        }

        /// <summary>
        /// The edition the game runs as.
        /// </summary>
        public static Assets.Scripts.Device.VersionType EffectiveVersionType
        {
            get { return Options.GameVersionTypeByBundle; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Restores the defaults of the options screen; the language, the names and the bonus flag
        /// are kept.
        /// </summary>
        public static void SetDafaults()
        {
            // Loading has to come first: if the profile were loaded after the reset, Deserialize
            // would overwrite the defaults with the stored values.
            EnsureLoaded();
            SetDefaultValues();
            // SetDefaultValues assigns the fields directly and bypasses the setters, so the water
            // level and sound volume are pushed to their consumers here by hand.
            WaterReflectionHelper.ChangeWaterReflectionLevel(waterReflectionLevel);
            AudioListener.volume = soundVolume;
            // Assigning the field to its own property queues no write, because Set sees equal
            // values, but it still runs the setter's update of the menu music.
            MusicVolume = musicVolume;
            // One queued write covers all the reset values, and Profile.Update saves it.
            SynchronizeWithPlayerPrefs();
        }

        #endregion

        #region Methods

        internal static void Deserialize(XmlElement settings)
        {
            if (settings == null)
            {
                // A profile without a settings element keeps every current value, defaults
                // included.
                return;
            }

            // Each read falls back to the field's current value, so a missing or unparseable
            // attribute changes nothing: GetAttribute returns an empty string for a missing
            // attribute, and that fails TryParse. The stored int is cast to the enum as it stands.
            language = (Language)ReadInt(settings, "l", (int)language);
            soundVolume = ReadFloat(settings, "sv", soundVolume);
            musicVolume = ReadFloat(settings, "mv", musicVolume);
            accelerometerHorizontalSensitivity = ReadFloat(settings, "ahs", accelerometerHorizontalSensitivity);
            accelerometerVerticalSensitivity = ReadFloat(settings, "avs", accelerometerVerticalSensitivity);
            mouseSensitivity = ReadFloat(settings, "ms", mouseSensitivity);
            joystickSensitivity = ReadFloat(settings, "js", joystickSensitivity);
            // Calibration falls back to zero for each component rather than to the current value.
            // For example, with only cx="0.2" stored, it becomes (0.2, 0, 0).
            calibration = new Vector3(ReadFloat(settings, "cx", 0f), ReadFloat(settings, "cy", 0f), ReadFloat(settings, "cz", 0f));
            cameraView = (CameraState)ReadInt(settings, "cv", (int)cameraView);
            // There is no parse to fall back from here, so a missing attribute makes the name an
            // empty string.
            gameCenterName = settings.GetAttribute("gcn");
            // Flags are written as 0 or 1. Any other number reads as false, and only a missing or
            // non-numeric attribute keeps the current flag. For example, hd="2" gives false, while
            // an absent hd keeps the default true.
            hdEffects = ReadInt(settings, "hd", hdEffects ? 1 : 0) == 1;
            hideChat = ReadInt(settings, "hc", hideChat ? 1 : 0) == 1;
            hideFacebook = ReadInt(settings, "hf", hideFacebook ? 1 : 0) == 1;
            isFacebookBonusTaken = ReadInt(settings, "fbt", isFacebookBonusTaken ? 1 : 0) == 1;
            useFlares = ReadInt(settings, "fl", useFlares ? 1 : 0) == 1;
            useVibration = ReadInt(settings, "vib", useVibration ? 1 : 0) == 1;
            waterReflectionLevel = (WaterReflectionLevel)ReadInt(settings, "wr", (int)waterReflectionLevel);
            profileLastTimeSynchronized = settings.GetAttribute("lts");
        }

        /// <summary>
        /// The attribute names must match the ones Deserialize reads. The element is created in the
        /// given document but not appended to it; Profile.Save does that.
        /// </summary>
        internal static XmlElement Serialize(XmlDocument document, string tag)
        {
            var settings = document.CreateElement(tag);
            WriteInt(settings, "l", (int)language);
            WriteFloat(settings, "sv", soundVolume);
            WriteFloat(settings, "mv", musicVolume);
            WriteFloat(settings, "ahs", accelerometerHorizontalSensitivity);
            WriteFloat(settings, "avs", accelerometerVerticalSensitivity);
            WriteFloat(settings, "ms", mouseSensitivity);
            WriteFloat(settings, "js", joystickSensitivity);
            WriteFloat(settings, "cx", calibration.x);
            WriteFloat(settings, "cy", calibration.y);
            WriteFloat(settings, "cz", calibration.z);
            WriteInt(settings, "cv", (int)cameraView);
            settings.SetAttribute("gcn", gameCenterName);
            WriteInt(settings, "hd", hdEffects ? 1 : 0);
            WriteInt(settings, "hc", hideChat ? 1 : 0);
            WriteInt(settings, "hf", hideFacebook ? 1 : 0);
            WriteInt(settings, "fbt", isFacebookBonusTaken ? 1 : 0);
            WriteInt(settings, "fl", useFlares ? 1 : 0);
            WriteInt(settings, "vib", useVibration ? 1 : 0);
            WriteInt(settings, "wr", (int)waterReflectionLevel);
            settings.SetAttribute("lts", profileLastTimeSynchronized);
            return settings;
        }

        /// <summary>
        /// Hands the loaded water level to WaterReflectionHelper.
        /// </summary>
        internal static void Apply()
        {
            WaterReflectionHelper.ChangeWaterReflectionLevel(waterReflectionLevel);
        }

        private static void SetDefaultValues()
        {
            soundVolume = 1f;
            musicVolume = 1f;
            accelerometerHorizontalSensitivity = 4f;
            accelerometerVerticalSensitivity = 4f;
            mouseSensitivity = 0.5f;
            joystickSensitivity = 1f;
            calibration = Vector3.zero;
            cameraView = CameraState.ThirdPerson;
            hdEffects = true;
            hideChat = false;
            hideFacebook = false;
            useFlares = true;
            useVibration = true;
            waterReflectionLevel = WaterReflectionLevel.Simple;
        }

        /// <summary>
        /// Reading a setting loads the profile first, so the stored value wins over the default.
        /// </summary>
        private static T Get<T>(T value)
        {
            // Every property getter goes through here, so reading any setting runs Profile.Load
            // when no profile is in memory yet.
            EnsureLoaded();
            return value;
        }

        private static T Set<T>(T oldValue, T newValue)
        {
            EnsureLoaded();
            // Equals(object, object) compares boxed value types and strings by content, so a
            // float, enum or vector assigned its current value queues nothing.
            if (!Equals(oldValue, newValue))
            {
                // This only queues the write; Profile.Update performs it later, after the caller
                // has stored the returned value in its field, so the saved profile holds the new
                // value.
                SynchronizeWithPlayerPrefs();
            }

            return newValue;
        }

        private static int ReadInt(XmlElement element, string attribute, int defaultValue)
        {
            int value;
            // Invariant culture with NumberStyles.Integer accepts an optional sign and surrounding
            // whitespace, so " -1 " reads as -1.
            return int.TryParse(element.GetAttribute(attribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private static float ReadFloat(XmlElement element, string attribute, float defaultValue)
        {
            float value;
            // With the invariant culture the decimal separator is always '.', so "0.5" reads as
            // the same value on a device whose locale uses a comma.
            return float.TryParse(element.GetAttribute(attribute), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        private static void WriteInt(XmlElement element, string attribute, int value)
        {
            element.SetAttribute(attribute, value.ToString(CultureInfo.InvariantCulture));
        }

        private static void WriteFloat(XmlElement element, string attribute, float value)
        {
            // The "R" format writes enough digits for the float to parse back to exactly the same
            // value, and the invariant culture keeps '.' as the separator, so 0.5 is stored as
            // "0.5" on every locale.
            element.SetAttribute(attribute, value.ToString("R", CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
