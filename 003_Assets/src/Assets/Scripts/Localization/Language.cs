namespace Assets.Scripts.Localization
{
    /// <summary>
    /// In LocalizedString's argument order. Unknown marks a profile where no language was chosen
    /// yet; texts fall back to English for it.
    /// </summary>
    public enum Language
    {
        English,
        Korean,
        Russian,
        French,
        German,
        Spanish,
        Chinese,
        Japanese,
        Turkish,
        Unknown
    }
}
