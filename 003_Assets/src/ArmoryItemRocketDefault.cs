using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// The default rocket, selected by ArmoryData at start. All four textures share the MenuUpgradeRocket image. Its texts use the ArmoryItemRocketDefault keys and its price Product.ArmoryRocketDefault.
/// </summary>
public class ArmoryItemRocketDefault : ArmoryItemBase
{
    public ArmoryItemRocketDefault()
    {
        this.NameKey = LocalizationKey.ArmoryItemRocketDefault;
        this.NameShortKey = LocalizationKey.ArmoryItemRocketDefaultShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemRocketDefaultDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.RocketDefault; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Rocket; } }

    public override Product Product { get { return Product.ArmoryRocketDefault; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocket"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocket"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocket"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocket"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
