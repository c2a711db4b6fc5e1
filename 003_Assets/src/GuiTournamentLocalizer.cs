/*
 * Sets a UILabel's text and chooses its font from the profile language and the screen size. The
 * fonts come from the component instance stored in Awake, so one must be awake before the static
 * methods are called.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public class GuiTournamentLocalizer : MonoBehaviour
{
    private static GuiTournamentLocalizer instance;
    public UIFont DefaultFont;
    public UIFont ArialUnicode;
    public UIFont SmallFont;

    protected void Awake()
    {
        instance = this;
    }

    public static void LocalizeLabel(UILabel label, LocalizationKey localizationKey)
    {
        LocalizeLabel(label, LocalizationManager.ToLocalizedString(localizationKey));
    }

    public static void LocalizeLabel(UILabel label, string text)
    {
        switch (Profile.ProfileData.Language)
        {
            case Language.Chinese:
            case Language.Korean:
            case Language.Japanese:
                // Chinese, Korean and Japanese get the Unicode font, and the label scale is left
                // unchanged.
                label.font = instance.ArialUnicode;
                break;
            default:
                label.cachedTransform.localScale = label.DefaultScale;

                // If either screen side is 320 pixels or less, the small font is used.
                if (Screen.height <= 320 || Screen.width <= 320)
                {
                    label.font = instance.SmallFont;
                }
                else
                {
                    label.font = instance.DefaultFont;
                }
                break;
        }

        label.text = text;
    }
}
