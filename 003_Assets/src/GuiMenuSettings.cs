/*
 * Runs the settings menu screen: Awake defers profile syncing to PlayerPrefs, OnGui draws a
 * localized back button, title and the shared options box, Update advances the slider, and Back
 * restores immediate syncing, flushes the profile and leaves.
 */
using Assets.Scripts.Localization;

using ExitGames.Client.Photon;

using Irrelevant.Assets.Scripts.GuiMenu;

using UnityEngine;

using GameLanguage = Assets.Scripts.Localization.Language;

public static class GuiMenuSettings
{
    #region Constants

    private const int BoxLeft = 319;
    private const int BoxTop = 53;
    private const int BoxWidth = 611;

    #endregion

    #region Fields

    /// <summary>
    /// One slider instance serves both drawing and Update, so its state carries across frames.
    /// </summary>
    private static readonly GuiMenuSlider slider = new GuiMenuSlider();

    #endregion

    #region Public

    public static void Awake()
    {
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = true;
        OptionsBoxHelper.ResetDialog();
    }

    public static void Back()
    {
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
        // Writes out changes that were held back since Awake before the menu closes.
        Profile.SynchronizeWithPlayerPrefsImmediately();
        GuiMenuCommon.Click.OnBackClick(null);
    }

    public static void OnGui()
    {
        DrawDialogName();
        DrawBox();
    }

    public static void Update()
    {
        slider.Update();
    }

    #endregion

    #region Private

    private static void DrawBox()
    {
        OptionsBoxHelper.DrawOptionsBoxInMenu(slider);
    }

    private static void DrawDialogName()
    {
        var text = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        // Passing Back as the click handler makes the button take the same flush path.
        GuiMenuCommon.Draw.DrawMainTopButton(text, Back, true);

        text = LocalizationManager.ToLocalizedString(LocalizationKey.Settings);
        GuiMenuCommon.Draw.DrawTitle(text, null);
    }

    #endregion
}
