using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Rocket-slot item that blinds the target. Its texts use the ArmoryItemRocketBlind keys and its price Product.ArmoryRocketBlind.
/// </summary>
public class ArmoryItemRocketBlind : ArmoryItemBase
{
    public ArmoryItemRocketBlind()
    {
        this.NameKey = LocalizationKey.ArmoryItemRocketBlind;
        this.NameShortKey = LocalizationKey.ArmoryItemRocketBlindShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemRocketBlindDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.RocketBlind; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Rocket; } }

    public override Product Product { get { return Product.ArmoryRocketBlind; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_blind"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_blind_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_blind_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/rocket_blind_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
