using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// The empty passive slot, which ArmoryData selects by default. All four textures share the passive_default image. Its texts use the ArmoryItemPassiveNone keys and its price Product.ArmoryPassiveNone.
/// </summary>
public class ArmoryItemPassiveNone : ArmoryItemBase
{
    public ArmoryItemPassiveNone()
    {
        this.NameKey = LocalizationKey.ArmoryItemPassiveNone;
        this.NameShortKey = LocalizationKey.ArmoryItemPassiveNoneShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemPassiveNoneDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.PassiveNone; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Passive; } }

    public override Product Product { get { return Product.ArmoryPassiveNone; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_default"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_default"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_default"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_default"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
