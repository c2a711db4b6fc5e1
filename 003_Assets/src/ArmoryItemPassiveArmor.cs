using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Passive-slot armor; these textures are the passive_armor files, not the active_armor ones of ActiveShield. Its texts use the ArmoryItemPassiveArmor keys and its price Product.ArmoryPassiveArmor.
/// </summary>
public class ArmoryItemPassiveArmor : ArmoryItemBase
{
    public ArmoryItemPassiveArmor()
    {
        this.NameKey = LocalizationKey.ArmoryItemPassiveArmor;
        this.NameShortKey = LocalizationKey.ArmoryItemPassiveArmorShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemPassiveArmorDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.PassiveArmor; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Passive; } }

    public override Product Product { get { return Product.ArmoryPassiveArmor; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_armor"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_armor_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_armor_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_armor_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
