/*
 * Builds GUI label styles and measures text in layout units, converting to and from device pixels
 * with DeviceMultipliers.SizeMultiplier.
 */
using UnityEngine;


public static class StyleHelper
{
    /// <summary>
    /// Returns a fresh copy of the skin's label style on each access, so edits to it leave GUI.skin
    /// unchanged.
    /// </summary>
    public static GUIStyle LabelStyle
    {
        get
        {
            return new GUIStyle(GUI.skin.label)
            {
                alignment = TextAnchor.UpperLeft,
                normal =
                {
                    textColor = ColorHelper.DarkBlueColor
                }
            };
       }
    }
 
    public static int GetStringHeight(string text, int width, GUIStyle style)
    {
        // Example: with multiplier 2 and width 100, height is measured at 200 pixels, and a
        // measured 40 returns 20; the cast truncates.
        return (int)(style.CalcHeight(GuiContent(text), width * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);
    }

    public static int GetStringWidth(string text, GUIStyle style)
    {
        return (int)(style.CalcSize(GuiContent(text)).x / DeviceMultipliers.SizeMultiplier);
    }

    static GUIContent guiContent;
    public static GUIContent GuiContent(string text)
    {
        return new GUIContent(text);
    }
}
