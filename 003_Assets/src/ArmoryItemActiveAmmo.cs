/*
 * Describes the ammo active armory item: its localization keys, its ActiveAmmo identity, its
 * Active slot type, the shop Product it is priced by, and four menu textures. ArmoryItemBase turns
 * these overrides into the item's name, description, price and pack size.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

public class ArmoryItemActiveAmmo : ArmoryItemBase
{
    /// <summary>
    /// Sets the three localization keys through the base's write-only properties. Name, NameShort
    /// and Description resolve them again on each read.
    /// </summary>
    public ArmoryItemActiveAmmo()
    {
        this.NameKey = LocalizationKey.ArmoryItemActiveAmmo;
        this.NameShortKey = LocalizationKey.ArmoryItemActiveAmmoShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemActiveAmmoDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.ActiveAmmo; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Active; } }

    public override Product Product { get { return Product.ArmoryActiveAmmo; } }

    /// <summary>
    /// Each texture getter looks its path up in GuiMenuManager's MainMenuTextures on every read;
    /// nothing is cached here.
    /// </summary>
    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ammo"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ammo_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ammo_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ammo_short"]; } }

    /// <summary>
    /// Only writes a log line with the localized name and the count.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
