using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Gun-slot item with piercing rounds; its textures use the gun_pierce file names. Its texts use the ArmoryItemGunPiercing keys and its price Product.ArmoryGunPiercing.
/// </summary>
public class ArmoryItemGunPiercing : ArmoryItemBase
{
    public ArmoryItemGunPiercing()
    {
        this.NameKey = LocalizationKey.ArmoryItemGunPiercing;
        this.NameShortKey = LocalizationKey.ArmoryItemGunPiercingShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemGunPiercingDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.GunPiercing; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Gun; } }

    public override Product Product { get { return Product.ArmoryGunPiercing; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_pierce"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_pierce_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_pierce_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_pierce_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
