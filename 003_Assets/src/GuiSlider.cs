using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

/// <summary>
/// Horizontal bar whose drawn width follows Slider from 0 to 1.
/// </summary>
public class GuiSlider : GuiElementBase
{
	private float height;

	private float scale;

	private float slider;

	private float width;

	private float baseScaleY;

	private Vector2 basePosition;

	public GuiSlider()
		: base()
	{
	}

	public float Slider 
	{
		get 
		{
			return slider;
		}

		set 
		{
			slider=value;
			// Width scales with the fill value while the height is half of the height set by Init or
			// SetElementPosition.
			MainTexture.Scale=new Vector2(width*scale*Slider/2f, baseScaleY/2f);
			// Position shifts from the position set by Init or SetElementPosition by half the texture
			// size times the new scale.
			MainTexture.Position=new Vector2((basePosition.x+(MainTexture.Texture.width/2*MainTexture.Scale.x)),
				(basePosition.y-(MainTexture.Texture.height/2*MainTexture.Scale.y)));
			// Shows only the middle 55% of the texture horizontally, starting 23% in.
			MainTexture.TextureMaterial.mainTextureScale=new Vector2(0.55f, 1.0f);
			MainTexture.TextureMaterial.mainTextureOffset=new Vector2(0.23f, 0.0f);
		}
	}

	public override void Init (GuiElementInitParameters initParameters)
	{
		base.Init(initParameters);
		InitSlider(initParameters);
	}

	public override void SetElementPosition(Vector2 position, Vector2 align, float scale)
	{
		base.SetElementPosition(position, align, scale);
		baseScaleY=MainTexture.Scale.y;
		basePosition=MainTexture.Position;
	}

	protected override Rect GetElementPositionRect(Vector2 position, Vector2 align, float scale)
	{
		return new Rect(Screen.width * align.x + position.x * scale, Screen.height * align.y + position.y * scale, width * scale * Slider, height * scale);
	}

	protected void InitSlider(GuiElementInitParameters initParameters)
	{
		scale=initParameters.Scale;
		// Only half of the configured width is used as the full bar width.
		width=initParameters.Width/2f;
		height=initParameters.Height;
		baseScaleY=MainTexture.Scale.y;
		basePosition=MainTexture.Position;
		// Raised render queue draws the bar after textures on the default queue.
		MainTexture.TextureMaterial.renderQueue += 20;
	}
}
