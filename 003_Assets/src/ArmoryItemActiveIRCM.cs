/*
 * Defines the IRCM active armory item. The constructor supplies its localization keys. The
 * overrides give its ArmoryItem value, its Active slot type, the Product whose price
 * ArmoryItemBase reads, and menu textures stored under active_ircm paths.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

public class ArmoryItemActiveIRCM : ArmoryItemBase
{
    public ArmoryItemActiveIRCM()
    {
        this.NameKey = LocalizationKey.ArmoryItemActiveIRCM;
        this.NameShortKey = LocalizationKey.ArmoryItemActiveIRCMShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemActiveIRCMDescription;
        // Set explicitly to true; the base field also starts true.
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.ActiveIRCM; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Active; } }

    /// <summary>
    /// ArmoryItemBase's Price and IsGold both fetch this Product from PriceManager on each read.
    /// </summary>
    public override Product Product { get { return Product.ArmoryActiveIRCM; } }

    /// <summary>
    /// The four texture paths differ only in suffix: none, _icon, _loading and _short.
    /// </summary>
    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ircm"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ircm_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ircm_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_ircm_short"]; } }

    /// <summary>
    /// Logs the localized name and the count and takes no other action.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
