using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Rocket-slot item with high-explosive warheads. Its texts use the ArmoryItemRocketExplosive keys and its price Product.ArmoryRocketExplosive.
/// </summary>
public class ArmoryItemRocketExplosive : ArmoryItemBase
{
    public ArmoryItemRocketExplosive()
    {
        this.NameKey = LocalizationKey.ArmoryItemRocketExplosive;
        this.NameShortKey = LocalizationKey.ArmoryItemRocketExplosiveShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemRocketExplosiveDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.RocketExplosive; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Rocket; } }

    public override Product Product { get { return Product.ArmoryRocketExplosive; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_explosive"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_explosive_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_explosive_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_explosive_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
