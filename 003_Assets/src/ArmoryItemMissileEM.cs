using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Missile-slot item with an electromagnetic warhead. Its texts use the ArmoryItemMissileEM keys and its price Product.ArmoryMissileEM.
/// </summary>
public class ArmoryItemMissileEM : ArmoryItemBase
{
    public ArmoryItemMissileEM()
    {
        this.NameKey = LocalizationKey.ArmoryItemMissileEM;
        this.NameShortKey = LocalizationKey.ArmoryItemMissileEMShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemMissileEMDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.MissileEM; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Missile; } }

    public override Product Product { get { return Product.ArmoryMissileEM; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_em"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_em_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_em_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_em_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
