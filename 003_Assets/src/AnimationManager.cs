using Assets.Scripts.Device;
using UnityEngine;

/// <summary>
/// The game logo of the main menu. It fades in on the main menu and fades out when the player
/// leaves it (LogoFadeOut); OnGui draws it at its current opacity.
/// </summary>
public static class AnimationManager
{
    /// <summary>
    /// Opacity per second, so a full fade takes half a second.
    /// </summary>
    private const float FadeSpeed = 2f;

    private static float logoOpacity = 1f;

    private static bool isLogoFadingOut;

    public static void LogoFadeOut()
    {
        isLogoFadingOut = true;
    }

    public static void Update()
    {
        bool isOnMainMenu = DialogsHelper.CurrentDialog == GameDialog.MainMenu;

        // A fade-out ends once the logo is gone and the main menu has been left, so that the logo
        // comes back when the player returns.
        if (isLogoFadingOut && logoOpacity <= 0 && !isOnMainMenu)
        {
            isLogoFadingOut = false;
        }

        float targetOpacity = isOnMainMenu && !isLogoFadingOut ? 1f : 0f;
        logoOpacity = Mathf.MoveTowards(logoOpacity, targetOpacity, FadeSpeed * Time.unscaledDeltaTime);
    }

    public static void OnGui()
    {
        if (DialogsHelper.CurrentDialog != GameDialog.MainMenu || logoOpacity <= 0)
        {
            return;
        }

        string path = Version.IsStandalone
                          ? "GUI/Textures/Menu3/MenuLogo"
                          : Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                                ? "GUI/Textures/Menu3/MenuLogoLite"
                                : "GUI/Textures/Menu3/MenuLogoHd";
        Texture logo = GuiMenuManager.Instance.MainMenuTextures[path];

        ColorHelper.SetOpacity(logoOpacity);
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 8, 73, logo.width, logo.height, 0, 0);
        GUI.DrawTexture(rect, logo);
        ColorHelper.ResetOpacity();
    }
}
