using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Missile-slot item with a nuclear warhead. Its texts use the ArmoryItemMissileNuclear keys and its price Product.ArmoryMissileNuclear.
/// </summary>
public class ArmoryItemMissileNuclear : ArmoryItemBase
{
    public ArmoryItemMissileNuclear()
    {
        this.NameKey = LocalizationKey.ArmoryItemMissileNuclear;
        this.NameShortKey = LocalizationKey.ArmoryItemMissileNuclearShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemMissileNuclearDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.MissileNuclear; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Missile; } }

    public override Product Product { get { return Product.ArmoryMissileNuclear; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_nuclear"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_nuclear_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_nuclear_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_nuclear_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
