using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Passive-slot item against enemy lock-on. Its texts use the ArmoryItemPassiveLock keys and its price Product.ArmoryPassiveLock.
/// </summary>
public class ArmoryItemPassiveLock : ArmoryItemBase
{
    public ArmoryItemPassiveLock()
    {
        this.NameKey = LocalizationKey.ArmoryItemPassiveLock;
        this.NameShortKey = LocalizationKey.ArmoryItemPassiveLockShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemPassiveLockDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.PassiveLock; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Passive; } }

    public override Product Product { get { return Product.ArmoryPassiveLock; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_lock"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_lock_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_lock_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/passive_lock_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
