/*
 * Keeps a static stack of open dialogs. Setting CurrentDialog pushes onto it and PopLastDialog
 * pops from it, and each logs an analytics "_out" event for the dialog left and an "_in" event for
 * the one now shown. An empty stack reads as MainMenu.
 */
using System.Collections.Generic;

public static class DialogsHelper
{
	private static Stack<GameDialog> dialogs = new Stack<GameDialog>();

	public static GameDialog CurrentDialog 
	{
		get 
		{
			GameDialog current = GameDialog.MainMenu;
			if (dialogs != null)
			{
				if (dialogs.Count > 0)
				{
					current = dialogs.Peek();
				}
			}
			else 
				dialogs = new Stack<GameDialog>();

			return current;
		}
		set
		{
			// Assigning the dialog already on top is ignored, so with an empty stack, assigning
			// MainMenu pushes nothing.
			if(value!=CurrentDialog)
			{
				Assets.Plugins.Analytics.Analytics.LogScreen(CurrentDialog.ToString() + "_out");
				Assets.Plugins.Analytics.Analytics.LogScreen(value.ToString() + "_in");
				dialogs.Push(value);
			}
		}
	}

	public static bool IsInGame 
	{
		get 
		{
			return GameContent.Instance != null;
		}
	}

	public static GameDialog PreviousDialog 
	{
		get 
		{
			GameDialog current = GameDialog.MainMenu;
			GameDialog result = GameDialog.MainMenu;
			if (dialogs != null && dialogs.Count > 1)
			{
				// The top is popped and then pushed back, so reading the second entry leaves the
				// stack unchanged.
				current = dialogs.Pop();
				result = dialogs.Peek();
				dialogs.Push(current);
			}

			return result;
		}
	}

	public static void PopLastDialog()
	{
		if(dialogs.Count>0)
		{
			var closedDialog = dialogs.Pop();
			Assets.Plugins.Analytics.Analytics.LogScreen(closedDialog.ToString() + "_out");
			Assets.Plugins.Analytics.Analytics.LogScreen(CurrentDialog.ToString() + "_in");
		}
	}
}
