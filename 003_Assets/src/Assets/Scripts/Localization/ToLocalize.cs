/*
 * Declares a static LocalizationKey-to-LocalizedString dictionary shared by every instance; the
 * constructor sets no state.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Localization
{
    public class ToLocalize
    {
        private static readonly Dictionary<LocalizationKey, LocalizedString> Dictionary =
            new Dictionary<LocalizationKey, LocalizedString>();

        public ToLocalize()
        {
        }
    }
}
