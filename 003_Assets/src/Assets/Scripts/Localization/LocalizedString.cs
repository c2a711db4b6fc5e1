/*
 * Bundles one piece of text in nine languages and returns the one that matches the current profile
 * language each time Value is read. The choice is made on every read, not at construction, so a
 * change to Profile.ProfileData.Language shows up on the next read. Any language without its own
 * case falls back to the English text.
 */
namespace Assets.Scripts.Localization
{
    public class LocalizedString
    {
        public readonly string ChValue;
        public readonly string DeValue;
        public readonly string EnValue;
        public readonly string FrValue;
        public readonly string RuValue;
        public readonly string SpValue;
        public readonly string KrValue;
        public readonly string JpnValue;
        public readonly string TurValue;

        /// <summary>
        /// The parameter order (en, ko, ru, fr, de, es, zh, jp, tr) differs from the field order,
        /// so callers must pass the arguments in this sequence: ko goes to KrValue, es to SpValue
        /// and zh to ChValue.
        /// </summary>
        public LocalizedString(string en, string ko, string ru, string fr, string de, string es, string zh, string jp, string tr)
        {
            EnValue = en;
            RuValue = ru;
            FrValue = fr;
            DeValue = de;
            SpValue = es;
            ChValue = zh;
            KrValue = ko;
            JpnValue = jp;
            TurValue = tr;
        }

        public string Value
        {
            get
            {
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        return EnValue;
                    case Language.Russian:
                        return RuValue;
                    case Language.French:
                        return FrValue;
                    case Language.German:
                        return DeValue;
                    case Language.Spanish:
                        return SpValue;
                    case Language.Chinese:
                        return ChValue;
                    case Language.Korean:
                        return KrValue;
                    case Language.Japanese:
                        return JpnValue;
                    case Language.Turkish:
                        return TurValue;
                    default:
                        return EnValue;
                }
            }
        }
    }
}
