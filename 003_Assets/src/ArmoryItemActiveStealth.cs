/*
 * Defines the stealth active armory item. It supplies ArmoryItemBase with its localization keys,
 * its ActiveStealth identity, the Active slot type, the ArmoryActiveStealth Product and four
 * active_stealth textures.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

public class ArmoryItemActiveStealth : ArmoryItemBase
{
    public ArmoryItemActiveStealth()
    {
        this.NameKey = LocalizationKey.ArmoryItemActiveStealth;
        this.NameShortKey = LocalizationKey.ArmoryItemActiveStealthShort;
        // The base formats the text for this key with ValueModifier as {0} and TimeModifier as
        // {1}. Both come from this item's ArmorySettings entry.
        this.DescriptionKey = LocalizationKey.ArmoryItemActiveStealthDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.ActiveStealth; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Active; } }

    public override Product Product { get { return Product.ArmoryActiveStealth; } }

    /// <summary>
    /// Each getter indexes MainMenuTextures with a fixed path on every read.
    /// </summary>
    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_stealth"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_stealth_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_stealth_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_stealth_short"]; } }

    /// <summary>
    /// Logs the localized name and count; it changes no state.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
