/*
 * Runs one on-screen text keyboard session across repeated GUI calls, using static state that
 * every caller shares. ShowKeyboard arms a request, and the next DrawIphoneKeyboard call opens the
 * keyboard. Each later call copies the typed text, cut to a length limit, into the caller's
 * string, and returns true once the user finishes. HideKeyboard ends the session and deactivates
 * any open keyboard.
 */
using System;
using UnityEngine;

public static class IphoneKeyboardHelper
{
	private static bool isKeyboardBeingShowing = false;

	private static bool needToOpenKeyboard;

	private static string fieldName;

	private static TouchScreenKeyboard keyboard;

	public static bool IsKeyboardBeingShowing
	{
		get
		{
			return IphoneKeyboardHelper.isKeyboardBeingShowing;
		}
	}

	public static bool DrawIphoneKeyboard(ref string text, string hint, int maxTextLength, bool numericOnlyKeyboard = false, string fName = null)
	{
		bool result = false;
		// The profile dialog and Game Center name entry get an ASCII-capable layout; numeric entry
		// always stays NumberPad.
		TouchScreenKeyboardType type = (!numericOnlyKeyboard) ? TouchScreenKeyboardType.Default : TouchScreenKeyboardType.NumberPad;
		if (!numericOnlyKeyboard)
		{
			if ((DialogsHelper.CurrentDialog == GameDialog.GameCenter && GuiMenuGameCenter.IsCreatingOrChangingName) || DialogsHelper.CurrentDialog == GameDialog.Profile)
			{
				type = TouchScreenKeyboardType.ASCIICapable;
			}
		}
		if (IphoneKeyboardHelper.isKeyboardBeingShowing)
		{
			if (IphoneKeyboardHelper.needToOpenKeyboard)
			{
				// The flag is cleared so that later frames reuse this keyboard instead of opening
				// another.
				IphoneKeyboardHelper.keyboard = TouchScreenKeyboard.Open(text, type, true, false, false, false, hint);
				IphoneKeyboardHelper.needToOpenKeyboard = false;
			}
			if (IphoneKeyboardHelper.keyboard != null)
			{
				// Without fName, every caller receives the text; otherwise only the field named in
				// ShowKeyboard does, ignoring case.
				if (string.IsNullOrEmpty(fName) || fName.ToLower().Equals(IphoneKeyboardHelper.fieldName.ToLower()))
				{
					// The keyboard's own text is trimmed too, so the user sees the limit: with a
					// limit of 10 and 12 typed characters, both keep the first 10.
					if (IphoneKeyboardHelper.keyboard.text.Length > maxTextLength)
					{
						IphoneKeyboardHelper.keyboard.text = IphoneKeyboardHelper.keyboard.text.Substring(0, maxTextLength);
					}
					text = IphoneKeyboardHelper.keyboard.text;
				}
				// Because the showing flag is cleared here, true is returned only on the frame
				// that first sees done.
				if (IphoneKeyboardHelper.keyboard.done)
				{
					IphoneKeyboardHelper.isKeyboardBeingShowing = false;
					result = true;
				}
			}
		}
		return result;
	}

	public static void ShowKeyboard(string fName = null)
	{
		IphoneKeyboardHelper.isKeyboardBeingShowing = true;
		IphoneKeyboardHelper.needToOpenKeyboard = true;
		IphoneKeyboardHelper.fieldName = fName;
	}

	public static void HideKeyboard()
	{
		IphoneKeyboardHelper.isKeyboardBeingShowing = false;
		IphoneKeyboardHelper.needToOpenKeyboard = false;
		if (IphoneKeyboardHelper.keyboard != null)
		{
			IphoneKeyboardHelper.keyboard.active = false;
		}
		IphoneKeyboardHelper.fieldName = null;
	}
}
