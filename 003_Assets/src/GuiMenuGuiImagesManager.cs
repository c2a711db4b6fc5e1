/*
 * Keeps a static registry of menu images keyed by name, with lookup, show, hide and destroy
 * helpers. The Init methods build images through one shared routine: it reuses an image already
 * stored under the name (reactivating and reinitializing it) or creates one through
 * GuiMenuManagerNewGui, then stores it under that name. The scaled-rect overload first converts
 * the rect into a position and an align. Names supplies the keys; for the tiled strips and the
 * logo grid they serve as prefixes joined with indices.
 */
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;
using System.Collections.Generic;

public static class GuiMenuGuiImagesManager
{
	/// <summary>
	/// Created lazily on first access; after DestroyAll nulls it, the next access starts a fresh
	/// empty dictionary.
	/// </summary>
	static Dictionary<string, GuiImage> guiImages;
	public static Dictionary<string, GuiImage> GuiImages {
		get {
			if (guiImages == null)
			{
				guiImages = new Dictionary<string, GuiImage>(40);
			}
			return guiImages;
		}}

	public static void DestroyAll()
	{
		foreach (var elem in GuiImages)
		{
			GuiImage i = elem.Value;
			Object.Destroy(i.gameObject);
		}
		// Dropping the dictionary after the loop clears all entries without changing the
		// collection during enumeration, which would throw.
		guiImages = null;
	}

	public static GuiImage GetByName(string name)
	{
		GuiImage result = null;
		// TryGetValue leaves result null for an unknown name, so missing images come back as null.
		if (GuiImages.TryGetValue(name, out result)) {}
		return result;
	}

	public static void Destroy(string name)
	{
		GuiImage result = null;
		if (GuiImages.TryGetValue(name, out result))
		{
			Object.Destroy(result.gameObject);
			// Removing the key keeps later lookups from returning the destroyed object.
			guiImages.Remove(name);
		}
	}
	
	public static void Activate(string name)
	{
		GuiImage result = null;
		if (GuiImages.TryGetValue(name, out result))
		{
			result.gameObject.active = true;
		}
	}

	public static void Deactivate(string name)
	{
		GuiImage result = null;
		if (GuiImages.TryGetValue(name, out result))
		{
			result.gameObject.active = false;
		}
	}

	public static class Init 
	{
		public static void InitializeTopLine()
		{
			InitializeGuiImage(Names.TopLine, "GUI/Textures/Menu3/MenuBorder", new Vector2((DeviceMultipliers.ScreenWidth / 2), -19), new Vector2(0, 1), 1);
		}
		public static void InitializeUserIcon()
		{
			InitializeGuiImage(Names.UserIcon, "GUI/Textures/Menu3/MenuPlayerName", RectHelper.CreateScaledRect(ScaleType.ScalePosition, 560, 4, 36, 31), 1);
		}
		public static void InitializeSilverIcon()
		{
			InitializeGuiImage(Names.SilverIcon, "GUI/Textures/Menu3/MenuSilverBig", RectHelper.CreateScaledRect(ScaleType.ScalePosition, 750, 4, 35, 35), 1);
		}
		public static void InitializeGoldIcon()
		{
			InitializeGuiImage(Names.GoldIcon, "GUI/Textures/Menu3/MenuGoldBig", RectHelper.CreateScaledRect(ScaleType.ScalePosition, 850, 4, 35, 35), 1);
		}
		public static void InitializeZebraTop()
		{
            // Evaluates as -32 + ((int)(t*30) % 32), giving -32..-1; at t = 1.5, 45 % 32 = 13, so
            // offsetX = -19, and the strip drifts right, wrapping every 32 units.
            int offsetX = -32 + (int)(Time.time * 30) % 32;

            // With both multipliers at 1 the bound is 960/32 + 1 = 31 tiles; the extra tile fills
            // the gap left by the negative offset.
            for (int i = 0; i < 960f * DeviceMultipliers.HorizontalMultiplier / DeviceMultipliers.SizeMultiplier / 32 + 1; i++)
            {
                Logger.lol(i);
                InitializeGuiImage(Names.ZebraTop + i, "GUI/Textures/Menu3/MenuZebraLeft", RectHelper.CreateScaledRect(ScaleType.ScalePosition, i * 32 + offsetX, 44, 32, 12, 0, -1), 1);
            }
		}
		
		public static void InitializeZebraBottom()
		{
            // Evaluates as (-(int)(t*30)) % 32, and the remainder keeps the dividend's sign,
            // giving -31..0; at t = 1.5 it is -13, so this strip drifts left.
            int offsetX = -1 * (int)(Time.time * 30) % 32;

            for (int i = 0; i < 960f * DeviceMultipliers.HorizontalMultiplier / DeviceMultipliers.SizeMultiplier / 32 + 1; i++)
            {
				InitializeGuiImage(Names.ZebraBottom + i, "GUI/Textures/Menu3/MenuZebraRight", RectHelper.CreateScaledRect(ScaleType.ScalePosition, i * 32 + offsetX, 499, 32, 7, 0, -1), 1);
            }
		}
		
		public static void InitializeBack()
		{
		}
		
		public static void InitializeMenuName()
		{
		}
		
		public static void InitializeHelicopterName()
		{
		}
		
		public static void InitializeTopButtonLeft()
		{
		}
		
		public static void InitializeTopButtonCentral()
		{
		}

		public static void InitializeTopButtonRight()
		{
		}
		public static void InitializeChaosLogo()
		{
			InitializeGuiImage(Names.ChaosLogo, "GUI/Textures/Menu3/MenuLogo", RectHelper.CreateScaledRect(ScaleType.ScalePosition, 8, 73, 419, 131), 1);
		}
		
		public static void InitializeChaosLogoMulti()
		{
			for (int i = 0; i < 10; i++)
			{
				for (int j = 0; j < 10; j++)
				{
					// Builds a 10 by 10 grid of logos named like "ChaosLogo3 7", stepped 80 across
					// and 55 down.
					InitializeGuiImage(Names.ChaosLogo + i + " " + j, "GUI/Textures/Menu3/MenuLogo", RectHelper.CreateScaledRect(ScaleType.ScalePosition, 8 + i * 80, 73 + j * 55, 419, 131), 1);
				}
			}
		}

		static void InitializeGuiImage(string name, string texturePath, Vector2 position, Vector2 align, float opacity = 1)
		{
			// Reusing an existing image lets repeated calls, such as rebuilding the zebra strips,
			// update objects instead of adding new ones.
			GuiImage image = GuiMenuGuiImagesManager.GetByName(name);
			var parametters = new GuiElementInitParameters
            {
                TexturePath = texturePath,
                Position = position,
                Align = align,
                TextuteColor = new Color(0.5f, 0.5f, 0.5f, opacity)
            };
			if (image != null)
			{
				image.gameObject.active = true;
				image.Init(parametters);
			}
			else
			{
				GuiMenuManagerNewGui.InitGuiElement(out image, parametters);
			}
            // The indexer adds a new entry or overwrites the existing one for this name.
            GuiMenuGuiImagesManager.GuiImages[name] = image;
		}

		static void InitializeGuiImage(string name, string texturePath, Rect scaledRect, float opacity = 1)
		{
			// Key holds the position and Value the align, matching the other overload's
			// parameters.
			var result = GuiMenuManagerNewGui.GetPositionAndAlignByScaledRect(scaledRect);
			var position = result.Key;
			var align = result.Value;
			InitializeGuiImage(name, texturePath, position, align, opacity);
		}
	}

	public static class Names
	{
		public const string TopLine = "TopLine";
		public const string UserIcon = "UserIcon";
		public const string SilverIcon = "SilverIcon";
		public const string GoldIcon = "GoldIcon";
		public const string ZebraTop = "ZebraTop";
		public const string ZebraBottom = "ZebraBottom";
		public const string Back = "Back";
		public const string MenuName = "MenuName";
		public const string HelicopterName = "HelicopterName";
		public const string TopButtonLeft = "TopButtonLeft";
		public const string TopButtonCentral = "TopButtonCentral";
		public const string TopButtonRight = "TopButtonRight";
		public const string ChaosLogo = "ChaosLogo";
	}
}
