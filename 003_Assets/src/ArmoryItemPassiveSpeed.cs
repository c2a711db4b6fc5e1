using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Passive-slot item that raises top speed. Its texts use the ArmoryItemPassiveSpeed keys and its price Product.ArmoryPassiveSpeed.
/// </summary>
public class ArmoryItemPassiveSpeed : ArmoryItemBase
{
    public ArmoryItemPassiveSpeed()
    {
        this.NameKey = LocalizationKey.ArmoryItemPassiveSpeed;
        this.NameShortKey = LocalizationKey.ArmoryItemPassiveSpeedShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemPassiveSpeedDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.PassiveSpeed; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Passive; } }

    public override Product Product { get { return Product.ArmoryPassiveSpeed; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_speed"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_speed_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_speed_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_speed_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
