/*
 * A plain image element with no behavior beyond GuiElementBase.
 */
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

public class GuiImage : GuiElementBase
{
	public GuiImage()
		: base()
	{
	}
}
