/*
 * Mutable settings object read by the GUI elements' Init. The constructor sets the texture color
 * to half-gray at half alpha and ZPosition to 1; every other member keeps its type default.
 */
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
	using UnityEngine;
	
	 public class GuiElementInitParameters
	{
		public GuiElementInitParameters()
		{
			TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			ZPosition = 1.0f;
		}

		public Vector2 Align { get; set; }

		public string FontPath { get; set; }

		public float Height { get; set; }

		public Vector2 Position { get; set; }

		public float Scale { get; set; }

		public TextAnchor TextAnchor { get; set; }

		public Color TextColor { get; set; }

		public Vector2 TextPosition { get; set; }

		public string TexturePath { get; set; }

		public string SecondTexturePath { get; set; }

		public Color TextuteColor { get; set; }

		public float Width { get; set; }

		public float ZPosition { get; set; }
	}
}
