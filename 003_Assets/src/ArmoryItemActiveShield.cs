/*
 * Defines the shield active armory item. Its localization keys, ArmoryItem value and Product all
 * use Shield names, while its four textures come from active_armor paths. ArmoryItemBase derives
 * the item's text, price and settings from these overrides.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

public class ArmoryItemActiveShield : ArmoryItemBase
{
    public ArmoryItemActiveShield()
    {
        this.NameKey = LocalizationKey.ArmoryItemActiveShield;
        this.NameShortKey = LocalizationKey.ArmoryItemActiveShieldShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemActiveShieldDescription;
        this.Enabled = true;
    }

    /// <summary>
    /// ArmoryItemBase matches this value against ArmorySettings entries to find the item's pack
    /// size and modifiers.
    /// </summary>
    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.ActiveShield; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Active; } }

    public override Product Product { get { return Product.ArmoryActiveShield; } }

    /// <summary>
    /// The texture keys use active_armor rather than the class name, so renaming those assets means
    /// editing these four strings.
    /// </summary>
    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_armor"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_armor_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_armor_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_armor_short"]; } }

    /// <summary>
    /// Writes a log entry with the name and activation count and nothing else.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
