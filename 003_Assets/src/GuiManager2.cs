using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

/// <summary>
/// Class-manager for all GUI-elements.
/// </summary>
public class GuiManager2 : UnityBehaviour
{
    private GuiButton buttonFireBullet;
    private void InitButtonFireBullet()
    {
        InitGuiElement(
            out buttonFireBullet,
            new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui house marker",
                Position = new Vector2(0f, 0f),
                Align = new Vector2(0.5f, 0.5f),
            }
        );
    }


    /// <summary>
    /// Creates the fire button when the component starts, so Update can read its pressed state from
    /// the first frame after.
    /// </summary>
    protected override void Start() {
        InitButtonFireBullet();
    }

    protected override void Update()
    {
        if (buttonFireBullet.IsPressed)
        {
            // Logs the unscaled frame time on each frame the fire button reads as pressed, so a
            // held button logs once per frame.
            Logger.lol("touch: " + Time.unscaledDeltaTime);
        }
    }

    /// <summary>
    /// Generic "initializes" given element with default prefab instantiation path.
    /// </summary>
    /// <typeparam name="T"> Impies to be any type of GuiElementBase. </typeparam>
    /// <param name="element"> Element to initialize. </param>
    /// <param name="initParameters"> Initialization parameters for given element. </param>
    public void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters) where T : GuiElementBase
    {
        // Stays null for any type other than GuiButton or GuiImage, and that null path is then
        // handed to Resources.Load.
        string prefabPath = null;

        if (typeof(T) == typeof(GuiButton))
        {
            prefabPath = "GUI/Prefabs/GuiButtonPrefab";
        }
        else if (typeof(T) == typeof(GuiImage))
        {
            prefabPath = "GUI/Prefabs/GuiImagePrefab";
        }

        InitGuiElement(out element, initParameters, prefabPath);
    }

    /// <summary>
    /// Generic "initializes" given element and prefab instantiation path in assets.
    /// </summary>
    /// <typeparam name="T"> Impies to be any type of GuiElementBase. </typeparam>
    /// <param name="element"> Element to initialize. </param>
    /// <param name="initParameters"> Initialization parameters for given element. </param>
    /// <param name="prefabPath"> Prefab instantiation path in assets.</param>
    public void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters, string prefabPath) where T : GuiElementBase
    {
        // Overwrites any Scale the caller set, so every element made through this method is
        // created at scale 1.
        initParameters.Scale = 1f;

        element = InstantiateComponent<T>(Resources.Load(prefabPath));
        element.Init(initParameters);
    }
}
