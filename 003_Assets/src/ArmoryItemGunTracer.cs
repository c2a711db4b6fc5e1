using UnityEngine;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

/// <summary>
/// Gun-slot item with tracer rounds. Its texts use the ArmoryItemGunTracer keys and its price Product.ArmoryGunTracer.
/// </summary>
public class ArmoryItemGunTracer : ArmoryItemBase
{
    public ArmoryItemGunTracer()
    {
        this.NameKey = LocalizationKey.ArmoryItemGunTracer;
        this.NameShortKey = LocalizationKey.ArmoryItemGunTracerShort;
        this.DescriptionKey = LocalizationKey.ArmoryItemGunTracerDescription;
        this.Enabled = true;
    }

    public override ArmoryItem ArmoryItem { get { return global::ArmoryItem.GunTracer; } }

    public override ArmoryItemType ArmoryItemType { get { return global::ArmoryItemType.Gun; } }

    public override Product Product { get { return Product.ArmoryGunTracer; } }

    public override Texture ItemTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_tracer"]; } }

    public override Texture ItemIcon { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_tracer_icon"]; } }

    public override Texture ItemLoadingTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_tracer_loading"]; } }

    public override Texture ItemShortTexture { get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/Armory/gun_tracer_short"]; } }

    /// <summary>
    /// The effect itself is applied by the weapon code, which reads the selected item; this only
    /// logs the call.
    /// </summary>
    public override void ActivateEffect(int count)
    {
        Logger.lol(this.Name + " ActivateEffect " + count + " times");
    }
}
