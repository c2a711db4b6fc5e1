using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Rocket-slot item with incendiary warheads. Its texts use the ArmoryItemRocketFire keys and its price Product.ArmoryRocketFire.
/// </summary>
public class ArmoryItemRocketFire : ArmoryItemBase
{
    public ArmoryItemRocketFire()
    {
        this.NameKey = LocalizationKey.ArmoryItemRocketFire;
        this.NameShortKey = LocalizationKey.ArmoryItemRocketFireShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemRocketFireDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.RocketFire; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Rocket; } }

    public override Product Product { get { return Product.ArmoryRocketFire; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_fire"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_fire_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_fire_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_fire_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
