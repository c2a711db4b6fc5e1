using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Gun-slot item with incendiary rounds. Its texts use the ArmoryItemGunFire keys and its price Product.ArmoryGunFire.
/// </summary>
public class ArmoryItemGunFire : ArmoryItemBase
{
    public ArmoryItemGunFire()
    {
        this.NameKey = LocalizationKey.ArmoryItemGunFire;
        this.NameShortKey = LocalizationKey.ArmoryItemGunFireShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemGunFireDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.GunFire; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Gun; } }

    public override Product Product { get { return Product.ArmoryGunFire; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_fire"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_fire_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_fire_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_fire_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
