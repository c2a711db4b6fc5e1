/*
 * Keeps one screen label per mission object whose health is shown, creating it on first text
 * update and repositioning all labels each call to UpdateHealthPosition. Init must run first,
 * since it creates the dictionary the other methods use.
 */
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.Menu;
using GameEngine.Data;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;
using System.Collections.Generic;

public class GuiMissionObjectHealth 
{
	Dictionary<MissionObject, GuiLabel> labels;
	float scale;
	public GuiMissionObjectHealth() {}

	public void Init(float guiScale)
	{
		scale = guiScale;
	 	labels = new Dictionary<MissionObject, GuiLabel>();	
	}

	public void UpdateHealth(MissionObject missionObject, string text)
	{
		// Objects without NeedShowHealth never get a label, so updates for them do nothing.
		if(!missionObject.NeedShowHealth)
			return;
		if(!labels.ContainsKey(missionObject))
		{	
			AddMissionObject(missionObject);
		}
		labels[missionObject].Text = text;
	}

	public void UpdateHealthPosition()
	{
		foreach(var kvp in labels)
		{
			if(kvp.Key!=null)
			{
				// Projects a point 50 world units above the object, using the game camera when one
				// is set and the main camera otherwise.
				var tempPos = kvp.Key.Transform.position + Vector3.up * 50;
				var screenPos = GameContent.Instance._gameCamera != null ? GameContent.Instance._gameCamera.WorldToScreenPoint(tempPos) : Camera.main.WorldToScreenPoint(tempPos);
				var position2d = GameContent.Instance._gameCamera != null ? GameContent.Instance._gameCamera.WorldToScreenPoint(kvp.Key.Transform.position) : Camera.main.WorldToScreenPoint(kvp.Key.Transform.position);

				// If the raised point lands under 50 pixels from the object on screen, it is
				// pushed out to exactly 50 along the same direction; an offset of 20 becomes 50.
				if(Vector3.Distance(screenPos, position2d)<50)
				{
					screenPos = (screenPos - position2d).normalized*50 + position2d;
				}

				// A non-positive z means the point is behind the camera, so the label is hidden.
				if(screenPos.z>0)
				{
					kvp.Value.Visible = true;
					// Screen pixels are divided by the GUI scale; the element sits 25 pixels below
					// the label text.
					kvp.Value.SetElementPosition((screenPos - Vector3.up * 25) /scale, new Vector2(0,0), scale);
					kvp.Value.SetLabelPosition(screenPos / scale, new Vector2(0,0), scale);
				}
				else
				{
					kvp.Value.Visible = false;
				}									
			}
		}
	}

	Color GetColorByFraction (Team team)
	{
		var mode = Options.GameType;
		switch(mode)
		{
			case GameType.Mission:
				return GuiColorManager.GetColorByTeam(team);
			default:
				// Outside mission mode, every label gets half-transparent white.
				return new Color(1,1,1,0.5f);
		}
	}

	string GetTextureMissionObject(MissionObject mo)
	{
		return mo.IndicatorTexturePath;
	}

	void AddMissionObject(MissionObject missionObject)
	{
		if(!labels.ContainsKey(missionObject))
		{						
			 
			GuiLabel label;
			var initParams  = new GuiElementInitParameters()
			{
				TexturePath = GetTextureMissionObject(missionObject),
				TextuteColor = GetColorByFraction(missionObject.PlayerTeam),
				TextAnchor = TextAnchor.MiddleCenter,
				FontPath = Irrelevant.Assets.Scripts.GUI.Font.Gost16,
				TextColor = new Color(1,1,1)
			};
			GuiManager.Instance.InitGuiElement<GuiLabel>(out label,initParams);

			labels.Add(missionObject, label);
		}
	}

	public void DestroyGuiObject(MissionObject missionObject)
	{
		if(missionObject.NeedShowHealth && labels.ContainsKey(missionObject))
		{
			Object.Destroy(labels[missionObject]);	
			labels.Remove(missionObject);
		}
	}
}
