/*
 * Base for texture GUI elements. It owns a lazily created GuiTexture and keeps the element's color
 * next to it. Init loads one or two textures from Resources, stores the color, and places the
 * texture at a screen fraction plus a scaled offset. Being active is tied to the stored alpha:
 * below 0.01, setting Active or changing the color turns off the game object and the texture.
 * Destroying the element also destroys the texture's game object.
 */
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

public abstract class GuiElementBase : UnityBehaviour
{
	protected Color mainTextureColor;
	private GuiTexture mainTexture;

	protected GuiElementBase()
		: base()
	{
	}


	public virtual bool Active 
	{
		get 
		{
			return gameObject.activeSelf;
		}

		set 
		{
			// Asking for active with an alpha below 0.01 still deactivates, so a transparent
			// element stays off.
			gameObject.SetActive(value && mainTextureColor.a >= 0.01);
			MainTexture.IsEnabled = value && mainTextureColor.a >= 0.01;
		}
	}

	public virtual bool Visible 
	{
		get 
		{
			return Active;
		}

		set 
		{
			// The texture flag is first set from value alone; the Active setter may then turn it
			// off again if the color is transparent.
			MainTexture.IsEnabled=value;
			Active = (value & mainTextureColor.a >= 0.01);
		}
	}

	public GuiTexture MainTexture 
	{
		get 
		{
			if (mainTexture == null)
			{
				mainTexture=GuiTexture.Instantiate();
			}

			return mainTexture;
		}
	}

	public virtual void Init(GuiElementInitParameters initParameters)
	{
		InitTexture(initParameters);
	}

	public void MultTextureColor(float k)
	{
		// Scales all four channels, alpha included, so repeated calls with k below 1 fade the
		// element until it deactivates below 0.01.
		mainTextureColor*=k;
		MainTexture.TextureColor=mainTextureColor;
		Active = mainTextureColor.a >= 0.01;
	}

	public void SetAbsolutePosition(Vector2 position, float scale)
	{
		MainTexture.Position=new Vector2(position.x, position.y);
		MainTexture.Scale=new Vector2(scale, scale);
	}
	
	public virtual void SetElementPosition(Vector2 position, Vector2 align, float scale)
	{
		Rect rect = GetElementPositionRect(position, align, scale);
		MainTexture.Position=new Vector2(rect.x, rect.y);
		MainTexture.Scale=new Vector2(scale, scale);
	}

	public virtual void SetTextureColor(Color color)
	{
		mainTextureColor = color;
		MainTexture.TextureColor=color;
		Active = mainTextureColor.a >= 0.01;
	}

	public void SetTexturePath(string path)
	{
		MainTexture.Texture=(Texture2D)Resources.Load(path);
        RecalcDimension();
	}

	public void SetTexture(Texture texture)
	{
		MainTexture.Texture=texture;
	    RecalcDimension();
	}

    public void RecalcDimension()
    {
        MainTexture.RecalcDims();
    }

	protected virtual Rect GetElementPositionRect(Vector2 position, Vector2 align, float scale)
	{
		if (MainTexture.Texture != null)
		{
			// Example: on an 800-wide screen with align.x 0.5, position.x -40 and scale 2, x is
			// 400 - 80 = 320. The size is the texture's pixel size and is not scaled.
			return new Rect(Screen.width * align.x + position.x * scale, Screen.height * align.y + position.y * scale, MainTexture.Texture.width, MainTexture.Texture.height);
		}
		else
		{
			return new Rect(Screen.width * align.x + position.x * scale, Screen.height * align.y + position.y * scale, 0f, 0f);
		}
	}

	private void InitTexture(GuiElementInitParameters initParameters)
	{
		if(!string.IsNullOrEmpty(initParameters.TexturePath))
		{
			if (string.IsNullOrEmpty(initParameters.SecondTexturePath))
			{
				MainTexture.Init(Vector2.zero, initParameters.TextuteColor, (Texture)Resources.Load(initParameters.TexturePath), new Vector2(1f, 1f), false, null);
			}
			else
			{
				MainTexture.Init(Vector2.zero, initParameters.TextuteColor, (Texture)Resources.Load(initParameters.TexturePath), new Vector2(1f, 1f), true, (Texture)Resources.Load(initParameters.SecondTexturePath));
			}
		}

		// The color is stored even when no texture path is given, so the Active check below still
		// follows its alpha.
		mainTextureColor=initParameters.TextuteColor;

		Rect rect = GetElementPositionRect(initParameters.Position, initParameters.Align, initParameters.Scale);
		MainTexture.Position=new Vector2(rect.x, rect.y);
		MainTexture.Scale=new Vector2(initParameters.Scale, initParameters.Scale);
		Active = (mainTextureColor.a >= 0.01);
	}

	void OnDestroy()
	{
		DestroyMainTex();
	}

	protected void DestroyMainTex()
	{
		if (mainTexture != null)
		{
			Destroy(mainTexture.gameObject);
			mainTexture = null;
		}
	}
}
