/*
 * Draws a GUI label after moving its rectangle vertically by the current font size divided by 7.5.
 * The direction depends on the profile language and the style's alignment.
 */
using UnityEngine;
using Assets.Scripts.Localization;

public static class LabelHelper
{
	public static void GuiLabel(Rect rect, string label, GUIStyle style)
	{
		if (Profile.ProfileData.Language != Language.Chinese && Profile.ProfileData.Language != Language.Korean && Profile.ProfileData.Language != Language.Japanese)
		{
			// Both edges move together, so the height is unchanged; at a 15 pt font the label
			// drops 2 units.
			rect.yMin += FontHelper.CurrentFontSizeInPt / 7.5f;
			rect.yMax += FontHelper.CurrentFontSizeInPt / 7.5f;
		}
		else if (style.alignment != TextAnchor.MiddleLeft && style.alignment != TextAnchor.MiddleRight && style.alignment != TextAnchor.MiddleCenter)
		{
			rect.yMin -= FontHelper.CurrentFontSizeInPt / 7.5f;
			rect.yMax -= FontHelper.CurrentFontSizeInPt / 7.5f;
		}
		else
		{
			rect.yMin += FontHelper.CurrentFontSizeInPt / 7.5f;
			rect.yMax += FontHelper.CurrentFontSizeInPt / 7.5f;
		}
		GUI.Label(rect, label, style);
	}
}
