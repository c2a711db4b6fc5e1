using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// The default homing missile, selected by ArmoryData at start. All four textures share the MenuUpgradeAutoLock image. Its texts use the ArmoryItemMissileDefault keys and its price Product.ArmoryMissileDefault.
/// </summary>
public class ArmoryItemMissileDefault : ArmoryItemBase
{
    public ArmoryItemMissileDefault()
    {
        this.NameKey = LocalizationKey.ArmoryItemMissileDefault;
        this.NameShortKey = LocalizationKey.ArmoryItemMissileDefaultShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemMissileDefaultDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.MissileDefault; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Missile; } }

    public override Product Product { get { return Product.ArmoryMissileDefault; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLock"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLock"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLock"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLock"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
