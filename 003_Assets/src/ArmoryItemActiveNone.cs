/*
 * Defines the empty choice for the active slot, which is the value ArmoryData preselects for
 * selectedActive. It still carries its own localization keys, slot type and Product like any other
 * item. As a result it appears in the armory list and is priced through ArmoryItemBase.
 */
using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

public class ArmoryItemActiveNone : ArmoryItemBase
{
    public ArmoryItemActiveNone()
    {
        this.NameKey = LocalizationKey.ArmoryItemActiveNone;
        this.NameShortKey = LocalizationKey.ArmoryItemActiveNoneShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemActiveNoneDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.ActiveNone; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Active; } }

    public override Product Product { get { return Product.ArmoryActiveNone; } }

    /// <summary>
    /// All four texture getters return the same active_default entry, so the empty slot looks the
    /// same in every view.
    /// </summary>
    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_default"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_default"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_default"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/active_default"]; } }

    /// <summary>
    /// Only logs the name and count.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
