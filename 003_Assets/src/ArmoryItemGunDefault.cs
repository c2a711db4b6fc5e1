/*
 * Defines the default gun armory item: its localization keys, GunDefault identity, Gun slot type,
 * the ArmoryGunDefault Product and its textures. ArmoryData's createItem also uses this class as
 * the fallback for enum values that have no case.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

public class ArmoryItemGunDefault : ArmoryItemBase
{
    public ArmoryItemGunDefault()
    {
        this.NameKey = LocalizationKey.ArmoryItemGunDefault;
        this.NameShortKey = LocalizationKey.ArmoryItemGunDefaultShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemGunDefaultDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.GunDefault; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Gun; } }

    public override Product Product { get { return Product.ArmoryGunDefault; } }

    /// <summary>
    /// All four textures point at the same MenuUpgradeGun entry rather than at an Armory-folder
    /// image.
    /// </summary>
    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGun"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGun"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGun"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGun"]; } }

    /// <summary>
    /// Logs the localized name and count and does nothing more.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
