/*
 * Chooses, shows and applies the player's interface language, kept in
 * Profile.ProfileData.Language. Each language gets a fixed number from 1 to 9. That number maps to
 * a slider position between 0 and 1 and back, so the slider both shows and sets the stored value
 * each time it is drawn. The stored language also picks the CultureInfo used for date text and for
 * the two-letter language code.
 */
using System;
using System.Globalization;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

public static class LanguageHelper
{
    #region Constants

    /// <summary>
    /// Count of numbered languages in GetLanguageNumber. Both slider mappings divide by it, so it
    /// has to grow whenever a language number is added.
    /// </summary>
    private const int NumberOfLanguages = 9;

    #endregion


    #region Public methods

    /// <summary>
    /// The stored language goes through the slider on every call. It becomes a position, DrawSlider
    /// may move it through the ref argument, and the position is mapped back and written to the
    /// profile even when nothing changed.
    /// </summary>
    public static void DrawLanguageSlider(int top, int left, bool isLong = false, bool isBigThumb = false)
    {
        var languageFloatValue = GetLanguageFloatValue(Profile.ProfileData.Language);

        GuiMenuCommon.Draw.DrawSlider(
            left,
            top,
            LocalizationManager.ToLocalizedString(LocalizationKey.Language),
            GetLanguageName(Profile.ProfileData.Language),
            ref languageFloatValue,
            0f,
            1f,
            isLong,
            isBigThumb
            );

        Profile.ProfileData.Language = GetLanguageByFloatValue(languageFloatValue);
    }

    public static void SetDefaultLanguage()
    {
        // English is kept when the system language matches none of the checks below. Belarusian,
        // Ukrainian and SerboCroatian systems also get Russian.
        Profile.ProfileData.Language = Language.English;
        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Russian
            || UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Belarusian
            || UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Ukrainian
            || UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.SerboCroatian)
            Profile.ProfileData.Language = Language.Russian;
        else
            if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.German)
            Profile.ProfileData.Language = Language.German;
        else
                if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.French)
            Profile.ProfileData.Language = Language.French;
        else
                    if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Spanish)
            Profile.ProfileData.Language = Language.Spanish;
        else
                        if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Chinese)
            Profile.ProfileData.Language = Language.Chinese;
        else
                            if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Korean)
            Profile.ProfileData.Language = Language.Korean;
        else
                                if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Japanese)
            Profile.ProfileData.Language = Language.Japanese;
        else
                                    if (UnityEngine.Application.systemLanguage == UnityEngine.SystemLanguage.Turkish)
            Profile.ProfileData.Language = Language.Turkish;

        Logger.lol("Default lnlg = " + UnityEngine.Application.systemLanguage.ToString());
    }

    public static string GetShortDateStringLocalized(DateTime time)
    {
        // "d" is the culture's short date pattern, so day and month order follow the chosen
        // language, for example M/d/yyyy for en-US; "g" below adds the short time.
        return time.ToString("d", GetCurrentCulture());
    }

    public static string GetDateStringLocalized(DateTime time)
    {
        return time.ToString("g", GetCurrentCulture());
    }

    #endregion


    #region Private methods

    /// <summary>
    /// Builds a new CultureInfo on every call. Turkish uses the neutral "tr" culture with no
    /// region, and any unlisted language falls back to en-US.
    /// </summary>
    private static CultureInfo GetCurrentCulture()
    {
        switch (Profile.ProfileData.Language)
        {
            case Language.English:
                return new CultureInfo("en-US");
            case Language.Russian:
                return new CultureInfo("ru-RU");
            case Language.French:
                return new CultureInfo("fr-FR");
            case Language.German:
                return new CultureInfo("de-DE");
            case Language.Spanish:
                return new CultureInfo("es-ES");
            case Language.Chinese:
                return new CultureInfo("zh-CN");
            case Language.Korean:
                return new CultureInfo("ko-KR");
            case Language.Japanese:
                return new CultureInfo("ja-JP");
            case Language.Turkish:
                return new CultureInfo("tr");
   
            default:
                return new CultureInfo("en-US");
        }
    }

    public static string GetCurrentLanguageShortCode()
    {
        // Russian, for example, gives ru-RU, whose two-letter code is "ru".
        return GetCurrentCulture().TwoLetterISOLanguageName;
    }

    /// <summary>
    /// Reverses GetLanguageFloatValue. Thresholds are (n - 1) / 9 for numbers 2 to 9, while
    /// positions are spaced (n - 1) / 8. Each stored position therefore lands above its own
    /// threshold and below the next one, and since thresholds rise, the last one passed wins.
    /// Russian sits at 0.125: it passes its own 0.111 but not German's 0.222, so it maps back to
    /// Russian.
    /// </summary>
    private static Language GetLanguageByFloatValue(float languageFloatValue)
    {
        var language = Language.English;
        for (int languageNumber = 1; languageNumber < NumberOfLanguages; languageNumber++)
        {
            var currentLanguageValue = GetLanguageByNumber(languageNumber + 1);
            if (
                languageFloatValue >= (GetLanguageNumber(currentLanguageValue) - 1) /
                (NumberOfLanguages * 1f)
            )
            {
                language = currentLanguageValue;
            }
        }
        return language;
    }

    /// <summary>
    /// Returns the first enum value with a matching number, or English if none matches. Unlisted
    /// values are numbered 1, so they never match the 2 to 9 asked for here.
    /// </summary>
    private static Language GetLanguageByNumber(int number)
    {
        var language = Language.English;
        foreach (Language value in Enum.GetValues(typeof(Language)))
        {
            if (GetLanguageNumber(value) == number)
            {
                language = value;
                break;
            }
        }
        return language;
    }

    private static float GetLanguageFloatValue(Language language)
    {
        // Spreads numbers 1 to 9 evenly over 0 to 1: English is 0, Russian 0.125, Turkish 1.
        return (GetLanguageNumber(language) - 1) / (NumberOfLanguages - 1f);
    }

    public static string GetLanguageName(Language language)
    {
        return LocalizationManager.ToLocalizedString(LocalizationKey.LangueageName);
      
    }

    /// <summary>
    /// These numbers set the slider order and must run from 1 to NumberOfLanguages with no gaps;
    /// unknown values count as English.
    /// </summary>
    private static int GetLanguageNumber(Language language)
    {
        switch (language)
        {
                
            case Language.English:
                return 1;
            case Language.Russian:
                return 2;
            case Language.German:
                return 3;
            case Language.French:
                return 4;
            case Language.Spanish:
                return 5;
            case Language.Chinese:
                return 6;
            case Language.Korean:
                return 7;
            case Language.Japanese:
                return 8;
            case Language.Turkish:
                return 9;


            default:
                return 1;
        }
    }

    #endregion
}
