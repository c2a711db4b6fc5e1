/*
 * Defines the repair active armory item: localization keys, ActiveRepair identity, Active slot
 * type, the ArmoryActiveRepair Product and four textures under active_repair paths. The base class
 * builds name, description, price and settings lookups from these values.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

public class ArmoryItemActiveRepair : ArmoryItemBase
{
    public ArmoryItemActiveRepair()
    {
        this.NameKey = LocalizationKey.ArmoryItemActiveRepair;
        this.NameShortKey = LocalizationKey.ArmoryItemActiveRepairShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemActiveRepairDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.ActiveRepair; } }

    /// <summary>
    /// This type groups the item with the other Active items. ArmoryData does not check it when
    /// SelectedActive is assigned.
    /// </summary>
    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Active; } }

    public override Product Product { get { return Product.ArmoryActiveRepair; } }

    /// <summary>
    /// The lookups go through the GuiMenuManager singleton on each access, so that instance must
    /// exist whenever a texture is read.
    /// </summary>
    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_repair"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_repair_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_repair_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_repair_short"]; } }

    /// <summary>
    /// Logs the localized name and count only.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
