/*
 * A button whose text label is created lazily. Init only stores the parameters, and the first Text
 * assignment loads the font and creates the GuiText at the label position, using the button's
 * align and scale. On mobile, Visible follows the button itself; elsewhere it follows the label
 * and stays false until text is set. SetCount sends a count/max ratio to the material.
 */
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;
using Font = UnityEngine.Font;

public class GuiButtonLabel : GuiButton
{
	private GuiText label;

	private GuiElementInitParameters labelInitParameters;
	
	public GuiButtonLabel()
		: base()
	{
	}
	
	public string Text 
	{
		get 
		{
			if (label != null)
			{
				return label.Text;
			}
			else
			{
				return string.Empty;
			}
		}

		set 
		{
			if (label == null)
			{
				Font font=(Font)Resources.Load(labelInitParameters.FontPath);
				Rect rect=GetElementPositionRect(labelInitParameters.TextPosition, labelInitParameters.Align, labelInitParameters.Scale);
				Vector2 position=new Vector2(rect.x, rect.y);
				label=GuiTextManager.CreateText(value, position, labelInitParameters.TextColor, TextAlignment.Center, labelInitParameters.TextAnchor, font);
			}
			else
			{
				// Later assignments change only the text; the label keeps the position and color
				// it was created with.
				label.Text=value;
			}
		}
	}

	public override bool Visible 
	{
		get 
		{
			if(Version.IsMobileOs)
			    return base.Visible;
			else
			    if (label != null)
			    {
				    return label.IsEnabled;
			    } 
			    else
			    {
				    return false;
			    }
		}
		
		set 
		{
			base.Visible=value;
			if (label != null)
			{
				label.IsEnabled=value;
			}
		}
	}
	
	public override void Init (GuiElementInitParameters initParameters)
	{
		base.Init(initParameters);
		InitLabel(initParameters);
	}

	public void SetCount(float count, float max)
	{
        // Example: count 3 with max 6 sends 0.5, while a negative max becomes 1, so count 3 sends
        // 3.
        if (max < 0) max = 1;
		MainTexture.TextureMaterial.SetFloat("CountLp", (count/max));
	}

	private void InitLabel(GuiElementInitParameters initParameters)
	{
		labelInitParameters=initParameters;
	}

	void OnDestroy()
	{
		if (label != null)
		{
			Destroy(label.gameObject);
		}

		DestroyMainTex();
	}
}
