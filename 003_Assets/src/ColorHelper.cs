/*
 * Keeps one static colour and copies it into GUI.color, tinting and fading any immediate-mode GUI
 * drawing that follows; every setter edits the same opacityColor before assigning it, so
 * SetOpacity keeps the RGB last set by SetGuiColor or SetDefaultGuiColor.
 */
using UnityEngine;

public static class ColorHelper
{
	public static Color AlmostWhiteColor = new Color(0.9098039f, 0.9137255f, 0.9137255f, 1);

	public static Color DarkBlueColor = new Color(0.37254903f, 0.42352942f, 0.46666667f, 1);

	public static Color DarkGreyColor = new Color(0.3254902f, 0.3647059f, 0.38431373f, 1);

	public static Color LightBlueColor = new Color(0.65882355f, 0.72156864f, 0.76862746f, 1);

	public static Color LightGreyColor = new Color(0.7294118f, 0.72156864f, 0.72156864f, 1);

	public static Color OrangeColor = new Color(1.0f, 0.6117647f, 0.0f, 1);

	public static Color LightOrangeColor = new Color(1, 0.8f, 0.2f, 1);

	public static Color GreyColor = new Color(0.54901963f, 0.54901963f, 0.5529412f, 1);

	public static Color BlackColor = new Color(0, 0, 0, 1);

	/// <summary>
	/// Changes made directly to GUI.color are never read back into this field, so the next setter
	/// call overwrites them.
	/// </summary>
	private static Color opacityColor = new Color(1, 1, 1, 1);

	public static void ResetColor()
	{
		// Alpha also returns to 1 through the default opacity argument.
		SetGuiColor(Color.white);
	}

	public static void ResetOpacity()
	{
		SetOpacity(1);
	}

	public static void SetDefaultGuiColor(float opacity = 1)
	{
		opacityColor.r = 1;
		opacityColor.g = 1;
		opacityColor.b = 1;
		opacityColor.a = opacity;

		GUI.color = opacityColor;
	}

	public static void SetGuiColor(Color color, float opacity = 1)
	{
		opacityColor.r = color.r;
		opacityColor.g = color.g;
		opacityColor.b = color.b;
		opacityColor.a = opacity;

		GUI.color = opacityColor;
	}

	public static void SetOpacity(float opacity)
	{
		opacityColor.a = opacity;

		GUI.color = opacityColor;
	}
}
