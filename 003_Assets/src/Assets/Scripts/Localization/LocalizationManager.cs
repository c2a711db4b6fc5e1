namespace Assets.Scripts.Localization
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///   Use this class to get the localized value for a game message/ui label etc.
    ///   It wraps a dictionary for faster access.
    /// </summary>
    public static partial class LocalizationManager
    {
        private static readonly Dictionary<LocalizationKey, LocalizedString> Dictionary = new Dictionary<LocalizationKey, LocalizedString>();

        /// <summary>
        ///   Returns the string value for the localization key.
        /// </summary>
        public static string ToLocalizedString(this LocalizationKey localizationKey)
        {
            return GetValue(localizationKey);
        }

        /// <summary>
        ///   Returns the string value for the localization key.
        /// </summary>
        public static string ToLocalizedString(this string localizationKey)
        {
            // Enum.IsDefined is case-sensitive and a null argument throws; names that match no
            // enum member come back unchanged.
            if (Enum.IsDefined(typeof(LocalizationKey), localizationKey))
            {
                return GetValue((LocalizationKey)Enum.Parse(typeof(LocalizationKey), localizationKey));
            }

            return localizationKey;
        }

        private static string GetValue(LocalizationKey localizationKey)
        {
            // Filling happens lazily on first lookup. The second count check inside the lock stops
            // two callers that both saw an empty table from running Initialize twice; reads
            // outside the lock take no lock.
            if (Dictionary.Count == 0)
            {
                lock (Dictionary)
                {
                    if (Dictionary.Count == 0)
                    {
                        Initialize();
                    }
                }
            }

            LocalizedString localizedString;
            if (Dictionary.TryGetValue(localizationKey, out localizedString))
            {
                return localizedString.Value;
            }

            // Keys defined in the enum but absent from the table get this fixed text.
            return "NOT LOCALIZED";
        }
    }
}
