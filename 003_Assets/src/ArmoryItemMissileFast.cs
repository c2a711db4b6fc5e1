using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Missile-slot item that locks on faster. Its texts use the ArmoryItemMissileFast keys and its price Product.ArmoryMissileFast.
/// </summary>
public class ArmoryItemMissileFast : ArmoryItemBase
{
    public ArmoryItemMissileFast()
    {
        this.NameKey = LocalizationKey.ArmoryItemMissileFast;
        this.NameShortKey = LocalizationKey.ArmoryItemMissileFastShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemMissileFastDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.MissileFast; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Missile; } }

    public override Product Product { get { return Product.ArmoryMissileFast; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_fast"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_fast_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_fast_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_fast_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
