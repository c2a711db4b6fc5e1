/*
 * An element that pairs a texture with a lazily created text label, built from the stored init
 * parameters on the first Text assignment. Until then, label color and position changes are
 * written into those parameters so the new label picks them up, and the requested visibility waits
 * in isLabelVisible. Visible reads false while no label exists.
 */
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;
using Font = UnityEngine.Font;

public class GuiLabel : GuiElementBase
{
	private GuiText label;

	private GuiElementInitParameters labelInitParameters;

	private bool isLabelVisible = true;

	public GuiLabel()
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
				Vector2 position = new Vector2(rect.x, rect.y);
				label=GuiTextManager.CreateText(value, position, labelInitParameters.TextColor, TextAlignment.Center, labelInitParameters.TextAnchor, font);
				// Applies a Visible value that was set before the label existed.
				label.IsEnabled=isLabelVisible;
			}
			else
			{
				label.Text=value;
			}
		}
	}

	public override bool Visible 
	{
		get 
		{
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
			isLabelVisible=value;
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
		Active = mainTextureColor.a >= 0.01f;
	}

	public override void SetElementPosition(Vector2 position, Vector2 align, float scale)
	{
		base.SetElementPosition(position, align, scale);
		SetLabelPosition(position, align, scale);
	}
	
	public void SetLabelColor(Color color)
	{
		if (label != null)
		{
			label.TextColor=color;
		}
		else
		{
			// This writes into the same parameter object that was passed to Init, so any other
			// holder of it sees the change too.
			labelInitParameters.TextColor=color;
		}

		Active = mainTextureColor.a >= 0.01f;
	}

	public override void SetTextureColor(Color color)
	{
		base.SetTextureColor(color);
		Active = mainTextureColor.a >= 0.01f;
	}
	
	public void SetLabelPosition(Vector2 position, Vector2 align, float scale)
	{
		// When no label exists, the computed rect is not used; only the raw position, align and
		// scale are stored, and they are converted when the label is created.
		Rect rect = GetElementPositionRect(position, align, scale);
		if (label != null)
		{
			label.Position=new Vector2(rect.x, rect.y);
		}
		else
		{
			labelInitParameters.TextPosition=position;
			labelInitParameters.Align=align;
			labelInitParameters.Scale=scale;
		}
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
