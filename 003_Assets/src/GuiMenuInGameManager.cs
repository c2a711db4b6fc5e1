/*
 * Forwards each immediate-mode GUI pass to the current game content, if any, then draws the menu
 * cursor.
 */
using Assets.Scripts.GuiMenu;
using ExitGames.Client.Photon;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

public class GuiMenuInGameManager : UnityBehaviour, IGui
{
	public void OnGUI()
	{
		if (GameContent.Instance != null)
		{
			GameContent.Instance.DoGui();
		}
		
		GuiMenuCursor.OnGui();
	}
}
