/*
 * A touch button that counts as pressed in a frame when it is visible and any current touch hits
 * its main texture. Reading IsPressed while the button is inactive clears the stored flag and
 * returns false.
 */
using UnityEngine;

public class GuiButton : GuiElementBase
{
	private bool isPressed;

	public GuiButton()
		: base()
	{
	}

	public bool IsPressed 
	{
		get 
		{
			if (Active)
			{
				return isPressed;
			}
			else
			{
				isPressed=false;
				return false;
			}
		}

		set 
		{
			isPressed=value;
		}
	}

	protected override void Update()
	{
		IsPressed=Visible && CheckTouch(MainTexture);
	}

	private static bool CheckTouch(UnityEngine.GUITexture texture)
	{
		bool quantityOfTouches=false;
		for (int i=0; i < Input.touchCount; i++)
		{
			Touch touch=Input.GetTouch(i);
			if (texture.HitTest(touch.position))
			{
				quantityOfTouches=true;
			}
		}
		
		return quantityOfTouches;
	}

	/// <summary>
	/// Stops at the first touch that hits, whereas the overload for Unity's GUITexture checks every
	/// touch.
	/// </summary>
	private static bool CheckTouch(GuiTexture texture)
	{
		bool quantityOfTouches=false;
		
		foreach (Touch touch in Input.touches)
		{
			if (texture.HitTest(touch.position))
			{
				quantityOfTouches=true;
				break;
			}
		}
		
		return quantityOfTouches;
	}
}
