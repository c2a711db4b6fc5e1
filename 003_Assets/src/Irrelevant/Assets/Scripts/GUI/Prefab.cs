/*
 * Gathers GUI prefab locations as constants in the same extension-free form, under GUI/Prefabs, as
 * the Resources paths GuiTextManager loads. Because they are const, their values are copied into
 * every place that uses them at compile time.
 */
namespace Irrelevant.Assets.Scripts.GUI
{
    /**
     * Prefab resource paths.
     */
    public class Prefab
    {
        public const string GuiButtonLabelPrefab = "GUI/Prefabs/GuiButtonLabelPrefab";
        public const string GuiButtonPrefab      = "GUI/Prefabs/GuiButtonPrefab";
        public const string GuiImagePrefab       = "GUI/Prefabs/GuiImagePrefab";
        public const string GuiLabelPrefab       = "GUI/Prefabs/GuiLabelPrefab";
        public const string GuiSliderPrefab      = "GUI/Prefabs/GuiSliderPrefab";
        public const string GuiSliderTeamPrefab  = "GUI/Prefabs/GuiSlider2Prefab";
        public const string GuiTexturePrefab     = "GUI/Prefabs/GuiTexturePrefab";
    }
}
