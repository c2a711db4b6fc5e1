using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Missile-slot item that stuns the target. Its texts use the ArmoryItemMissileStun keys and its price Product.ArmoryMissileStun.
/// </summary>
public class ArmoryItemMissileStun : ArmoryItemBase
{
    public ArmoryItemMissileStun()
    {
        this.NameKey = LocalizationKey.ArmoryItemMissileStun;
        this.NameShortKey = LocalizationKey.ArmoryItemMissileStunShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemMissileStunDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.MissileStun; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Missile; } }

    public override Product Product { get { return Product.ArmoryMissileStun; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_stun"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_stun_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_stun_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/missile_stun_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
