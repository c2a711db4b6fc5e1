/*
 * Common base for every armory item. Subclasses supply the enum identity, slot type, Product and
 * textures. The base turns those into localized text, a price read from PriceManager, a price with
 * the VIP discount applied, and the pack size and modifiers from the matching ArmoryManager
 * settings entry. The purchase count is held in a SecureInt32. Nothing is cached: each property
 * read goes back to its manager.
 */
using System.Linq;
using UnityEngine;
using UnityUtils;
using UnityUtils.Secure;

using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.VipStatus;

public abstract class ArmoryItemBase
{
    protected LocalizationKey nameKey;
    protected LocalizationKey nameShortKey;
    protected LocalizationKey descriptionKey;
    /// <summary>
    /// Starts at zero for every new item; CountPurchased reads and writes its Value.
    /// </summary>
    protected SecureInt32 countPurchased = new SecureInt32(0);
    protected bool isEnabled = true;

    protected ArmoryItemBase()
    {
    }

    public abstract ArmoryItem ArmoryItem { get; }

    public abstract ArmoryItemType ArmoryItemType { get; }

    public string Name { get { return LocalizationManager.ToLocalizedString(this.nameKey); } }

    public LocalizationKey NameKey { set { this.nameKey = value; } }

    public string NameShort { get { return LocalizationManager.ToLocalizedString(this.nameShortKey); } }

    public LocalizationKey NameShortKey { set { this.nameShortKey = value; } }

    /// <summary>
    /// Each read resolves the format string and triggers two separate ArmorySettings lookups, one
    /// for each placeholder.
    /// </summary>
    public string Description { get { return string.Format(LocalizationManager.ToLocalizedString(this.descriptionKey), this.ValueModifier.ToString(), this.TimeModifier.ToString()); } }

    public LocalizationKey DescriptionKey { set { this.descriptionKey = value; } }

    public int CountPurchased
    {
        get { return this.countPurchased.Value; }
        set { this.countPurchased.Value = value; }
    }

    public SecureInt32 Price
    {
        get
        {
            // For gold products, ValueInSilver is divided by 10000 using integer division, so the
            // remainder is dropped. For example, 25000 gives 2, and anything under 10000 gives 0.
            // Silver products keep the value unchanged.
            var result = PriceManager.GetPrice(this.Product).ValueInSilver;
            return new SecureInt32(this.IsGold ? result / 10000 : result);
        }
    }

    /// <summary>
    /// The price of one pack less the pilot's VIP armory discount, in the item's own currency.
    /// </summary>
    public int PriceWithDiscount
    {
        get
        {
            // Works from Price, so the gold division has already been applied before the discount
            // percentage.
            return PriceManager.GetPriceWithDiscount(this.Price.Value, VipStatusHelper.ArmoryDiscountInPercentages);
        }
    }

    public SecureInt32 PackSize
    {
        get
        {
            return new SecureInt32(this.ArmorySettings.PackSize);
        }
    }

    public abstract Product Product { get; }

    public bool IsGold
    {
        get
        {
            return PriceManager.GetPrice(this.Product).IsGold;
        }
    }

    public bool Enabled
    {
        get { return this.isEnabled; }
        set { this.isEnabled = value; }
    }

    public int ValueModifier { get { return this.ArmorySettings.ValueModifier; } }

    public int TimeModifier { get { return this.ArmorySettings.TimeModifier; } }

    /// <summary>
    /// Enumerable.First throws InvalidOperationException when no entry matches. In that case
    /// PackSize, ValueModifier, TimeModifier and Description all fail for this item. Each entry's
    /// ArmoryItem is compared with Parser.To&lt;int&gt; of this item's enum value.
    /// </summary>
    private ArmorySettings ArmorySettings { get { return ArmoryManager.ArmorySettingsList.First(s => s.ArmoryItem == Parser.To<int>(this.ArmoryItem, 0)); } }

    public virtual Texture ItemTexture
    {
        get
        {
            return null;
        }
    }

    public virtual Texture ItemIcon
    {
        get
        {
            return null;
        }
    }

    public virtual Texture ItemLoadingTexture
    {
        get
        {
            return null;
        }
    }

    public virtual Texture ItemShortTexture
    {
        get
        {
            return null;
        }
    }

    public virtual void ActivateEffect(int count)
    {
    }

    /// <summary>
    /// Reads Name, Price, IsGold and PackSize, so it makes the same manager lookups and can fail
    /// the same way those properties do.
    /// </summary>
    public override string ToString()
    {
        var output = "ArmoryItem Info:\n";

        output += "Name:    " + this.Name + "\n";
        output += "Price:   " + this.Price.Value + " " + (this.IsGold ? "Gold" : "Silver") + " for " + this.PackSize.Value + " Items\n";
        output += "Count:   " + this.CountPurchased + "\n";
        output += "Enabled: " + this.Enabled + "\n";

        return output;
    }
}
