/*
 * Instantiates GUI element prefabs loaded through Resources, choosing the prefab path from the
 * element's type, stamping the device size multiplier into the init parameters and then calling
 * the element's Init. It also converts a screen-space rect into a center-aligned position. On
 * Awake the component publishes itself as Instance and initializes the shop menu, which it then
 * updates every frame.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

public class GuiMenuManagerNewGui : UnityBehaviour
{
	public static GuiMenuManagerNewGui Instance
	{
		get;
		private set;
	}

	public static void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters) where T : GuiElementBase
	{
		string prefabPath = null;

		// A type not matched by any branch leaves prefabPath null, and that null is still passed
		// to the three-argument overload.
		if (typeof(T) == typeof(GuiButton))
		{
		    prefabPath = "GUI/Prefabs/GuiButtonPrefab";
		}
		else if (typeof(T) == typeof(GuiLabel))
		{
		    prefabPath = "GUI/Prefabs/GuiLabelPrefab";
		}
		else if (typeof(T) == typeof(GuiImage))
		{
		    prefabPath = "GUI/Prefabs/GuiImagePrefab";
		}
        else if (typeof(T) == typeof(GuiButtonLabel))
        {
            prefabPath = "GUI/Prefabs/GuiButtonLabelPrefab";
        }
        else if (typeof(T) == typeof(GuiSlider))
        {
            prefabPath = "GUI/Prefabs/GuiSliderPrefab";
        }

		InitGuiElement(out element, initParameters, prefabPath);
	}

	public static void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters, string prefabPath) where T : GuiElementBase
	{
        // This overwrites any Scale the caller set, before Init sees it.
        initParameters.Scale = DeviceMultipliers.SizeMultiplier;
		element = InstantiateComponent<T>(Resources.Load(prefabPath));
		element.Init(initParameters);
    }

    public static KeyValuePair<Vector2, Vector2> GetPositionAndAlignByScaledRect(Rect scaledRect)
    {
        var alignment = new Vector2(0.5f, 0.5f);
        // Measures the rect's center from the screen center, with the vertical axis flipped; for
        // example xMin 0, width 100 and ScreenWidth 800 give x = 50 + (0 - 400) = -350.
        var position = new Vector2(
            scaledRect.width / 2f + (scaledRect.xMin - DeviceMultipliers.ScreenWidth / 2),
            -(scaledRect.height / 2f + scaledRect.yMin - DeviceMultipliers.ScreenHeight / 2));

        return new KeyValuePair<Vector2, Vector2>(position, alignment);
    }

    protected override void Awake()
	{
		// Instance is assigned before the shop's Init runs, so that Init already sees it.
		Instance = this;
        GuiMenuShopNewGui.Init();
    }

    protected override void Update()
    {
        GuiMenuShopNewGui.Update();
    }
}
