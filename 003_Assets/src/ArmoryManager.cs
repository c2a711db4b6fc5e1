using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

using Assets.Scripts.Utils.Price;
using UnityUtils.Secure;

/// <summary>
/// The armory: every item with its stock, the item selected in each of the five slots, and the
/// pack size and modifiers of each item. Stock and slots belong to the current pilot, who pays for
/// them and is given them as prizes; they are kept with the pilot in the profile and written on
/// every change.
/// </summary>
public static class ArmoryManager
{
    private static ArmoryData data;

    /// <summary>
    /// The pilot whose stock data holds; another current pilot has the data read again.
    /// </summary>
    private static Pilot dataPilot;

    /// <summary>
    /// Pack size, value modifier and time modifier (seconds) per item. The values fill the
    /// descriptions: the tracer cuts scatter by 20%, the repair kit gives back 10 strength a
    /// second for 5 seconds, and so on. Default items come without packs.
    /// </summary>
    public static readonly List<ArmorySettings> ArmorySettingsList = new List<ArmorySettings>
    {
        Settings(ArmoryItem.GunDefault, 0, 0, 0),
        Settings(ArmoryItem.GunTracer, 100, 20, 0),
        Settings(ArmoryItem.GunPiercing, 100, 25, 0),
        Settings(ArmoryItem.GunFire, 100, 5, 0),
        Settings(ArmoryItem.RocketDefault, 0, 0, 0),
        Settings(ArmoryItem.RocketFire, 10, 5, 3),
        Settings(ArmoryItem.RocketExplosive, 10, 10, 0),
        Settings(ArmoryItem.RocketBlind, 10, 0, 3),
        Settings(ArmoryItem.MissileDefault, 0, 0, 0),
        Settings(ArmoryItem.MissileFast, 5, 2, 0),
        Settings(ArmoryItem.MissileEM, 5, 0, 0),
        Settings(ArmoryItem.MissileNuclear, 1, 0, 0),
        Settings(ArmoryItem.MissileSlow, 5, 50, 5),
        Settings(ArmoryItem.MissileStun, 5, 0, 3),
        Settings(ArmoryItem.ActiveNone, 0, 0, 0),
        Settings(ArmoryItem.ActiveStealth, 3, 0, 10),
        Settings(ArmoryItem.ActiveShield, 3, 100, 0),
        Settings(ArmoryItem.ActiveRepair, 3, 10, 5),
        Settings(ArmoryItem.ActiveAmmo, 3, 0, 0),
        Settings(ArmoryItem.ActiveIRCM, 3, 0, 0),
        Settings(ArmoryItem.PassiveNone, 0, 0, 0),
        Settings(ArmoryItem.PassiveArmor, 5, 10, 0),
        Settings(ArmoryItem.PassiveSpeed, 5, 10, 0),
        Settings(ArmoryItem.PassiveLock, 5, 50, 0)
    };

    /// <summary>
    /// One item per ArmoryItem value, None excluded.
    /// </summary>
    public static List<ArmoryItemBase> Items { get { return Data.Items; } }

    public static ArmoryItem SelectedGun { get { return Data.SelectedGun; } }

    public static ArmoryItem SelectedRocket { get { return Data.SelectedRocket; } }

    public static ArmoryItem SelectedMissile { get { return Data.SelectedMissile; } }

    public static ArmoryItem SelectedActive { get { return Data.SelectedActive; } }

    public static ArmoryItem SelectedPassive { get { return Data.SelectedPassive; } }

    /// <summary>
    /// Stock of the item selected in each slot; the battle writes the remaining count back here.
    /// </summary>
    public static int CountGun
    {
        get { return GetCount(SelectedGun); }
        set { SetCount(SelectedGun, value); }
    }

    public static int CountRocket
    {
        get { return GetCount(SelectedRocket); }
        set { SetCount(SelectedRocket, value); }
    }

    public static int CountMissile
    {
        get { return GetCount(SelectedMissile); }
        set { SetCount(SelectedMissile, value); }
    }

    public static int CountActive
    {
        get { return GetCount(SelectedActive); }
        set { SetCount(SelectedActive, value); }
    }

    /// <summary>
    /// Built on first use, so the menus may read the armory before Init runs, and again for
    /// another current pilot.
    /// </summary>
    private static ArmoryData Data
    {
        get
        {
            if (data == null || dataPilot != Profile.Pilot)
            {
                Init();
            }
            return data;
        }
    }

    /// <summary>
    /// Builds the item list and loads stock and slots of the current pilot; without a pilot the
    /// armory is empty.
    /// </summary>
    public static void Init()
    {
        dataPilot = Profile.Pilot;
        data = new ArmoryData();
        // ArmoryData makes an item for every enum value and a GunDefault stand-in for None, so
        // each value is kept once.
        var items = new List<ArmoryItemBase>();
        foreach (var item in data.Items)
        {
            if (items.All(i => i.ArmoryItem != item.ArmoryItem))
            {
                items.Add(item);
            }
        }
        data.Items = items;

        foreach (var pair in (dataPilot != null ? dataPilot.ArmoryCounts : string.Empty).Split(';'))
        {
            var parts = pair.Split(':');
            int item;
            int count;
            if (parts.Length == 2 && int.TryParse(parts[0], out item) && int.TryParse(parts[1], out count))
            {
                var armoryItem = GetItem((ArmoryItem)item);
                if (armoryItem != null)
                {
                    armoryItem.CountPurchased = count;
                }
            }
        }

        var selected = (dataPilot != null ? dataPilot.ArmorySelected : string.Empty).Split(';');
        if (selected.Length == 5)
        {
            data.SelectedGun = ParseSelected(selected[0], ArmoryItemType.Gun);
            data.SelectedRocket = ParseSelected(selected[1], ArmoryItemType.Rocket);
            data.SelectedMissile = ParseSelected(selected[2], ArmoryItemType.Missile);
            data.SelectedActive = ParseSelected(selected[3], ArmoryItemType.Active);
            data.SelectedPassive = ParseSelected(selected[4], ArmoryItemType.Passive);
        }
    }

    /// <summary>
    /// Buys packCount packs at the discounted price, in gold or silver as the item is priced. A
    /// balance that does not cover the price buys nothing.
    /// </summary>
    public static void PurchaseItem(ArmoryItem armoryItem, int packCount, int discountInPercentages)
    {
        var item = GetItem(armoryItem);
        if (item == null || packCount <= 0)
        {
            return;
        }

        int cost = GetPriceWithDiscount(armoryItem, discountInPercentages) * packCount;
        if (item.IsGold)
        {
            if (Profile.Pilot.Gold < cost)
            {
                return;
            }
            Profile.Pilot.Gold -= cost;
        }
        else
        {
            if (Profile.Pilot.Money < cost)
            {
                return;
            }
            Profile.Pilot.Money -= cost;
        }

        item.CountPurchased += item.PackSize.Value * packCount;
        Save();
        NetworkManager.LogMoney(Enums.MoneyHistoryType.BuyItems, string.Format("Armory_{0}_x{1}", armoryItem, item.PackSize.Value * packCount), -cost, item.IsGold, false, string.Format("Discount={0}%", discountInPercentages));
    }

    /// <summary>
    /// Adds items given for free, such as a bonus prize.
    /// </summary>
    public static void AddItems(ArmoryItem armoryItem, int count)
    {
        var item = GetItem(armoryItem);
        if (item != null)
        {
            item.CountPurchased += count;
            Save();
        }
    }

    public static void SelectItem(ArmoryItem armoryItem, ArmoryItemType armoryItemType)
    {
        switch (armoryItemType)
        {
            case ArmoryItemType.Gun:
                Data.SelectedGun = armoryItem;
                break;
            case ArmoryItemType.Rocket:
                Data.SelectedRocket = armoryItem;
                break;
            case ArmoryItemType.Missile:
                Data.SelectedMissile = armoryItem;
                break;
            case ArmoryItemType.Active:
                Data.SelectedActive = armoryItem;
                break;
            case ArmoryItemType.Passive:
                Data.SelectedPassive = armoryItem;
                break;
        }
        Save();
    }

    public static void SelectGun(ArmoryItem armoryItem)
    {
        SelectItem(armoryItem, ArmoryItemType.Gun);
    }

    public static void SelectRocket(ArmoryItem armoryItem)
    {
        SelectItem(armoryItem, ArmoryItemType.Rocket);
    }

    public static void SelectMissile(ArmoryItem armoryItem)
    {
        SelectItem(armoryItem, ArmoryItemType.Missile);
    }

    public static ArmoryItem GetSelectedItemForType(ArmoryItemType armoryItemType)
    {
        switch (armoryItemType)
        {
            case ArmoryItemType.Rocket:
                return SelectedRocket;
            case ArmoryItemType.Missile:
                return SelectedMissile;
            case ArmoryItemType.Active:
                return SelectedActive;
            case ArmoryItemType.Passive:
                return SelectedPassive;
            default:
                return SelectedGun;
        }
    }

    /// <summary>
    /// The item a slot falls back to when its stock runs out; it needs no stock.
    /// </summary>
    public static ArmoryItem GetDefaultItemForType(ArmoryItemType armoryItemType)
    {
        switch (armoryItemType)
        {
            case ArmoryItemType.Rocket:
                return ArmoryItem.RocketDefault;
            case ArmoryItemType.Missile:
                return ArmoryItem.MissileDefault;
            case ArmoryItemType.Active:
                return ArmoryItem.ActiveNone;
            case ArmoryItemType.Passive:
                return ArmoryItem.PassiveNone;
            default:
                return ArmoryItem.GunDefault;
        }
    }

    public static bool IsDefaultItem(ArmoryItem armoryItem)
    {
        var item = GetItem(armoryItem);
        return item == null || GetDefaultItemForType(item.ArmoryItemType) == armoryItem;
    }

    public static bool IsDefaultItem(HelicopterUpgradeType helicopterUpgradeType)
    {
        return IsDefaultItem(GetSelectedItemForType(GetArmoryItemTypeForUpgradeType(helicopterUpgradeType)));
    }

    /// <summary>
    /// Each hangar upgrade icon has its armory slot: speed the passive, strength the active, and
    /// each weapon its own.
    /// </summary>
    public static ArmoryItemType GetArmoryItemTypeForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                return ArmoryItemType.Passive;
            case HelicopterUpgradeType.Strength:
                return ArmoryItemType.Active;
            case HelicopterUpgradeType.Rocket:
                return ArmoryItemType.Rocket;
            case HelicopterUpgradeType.AutoAimingRocket:
                return ArmoryItemType.Missile;
            default:
                return ArmoryItemType.Gun;
        }
    }

    public static List<ArmoryItemBase> GetItemsForType(ArmoryItemType armoryItemType, bool onlyEnabled)
    {
        return Items.Where(i => i.ArmoryItemType == armoryItemType && (!onlyEnabled || i.Enabled)).ToList();
    }

    public static int GetCount(ArmoryItem armoryItem)
    {
        var item = GetItem(armoryItem);
        return item != null ? item.CountPurchased : 0;
    }

    public static int GetCountForType(ArmoryItemType armoryItemType)
    {
        return GetCount(GetSelectedItemForType(armoryItemType));
    }

    public static int GetCountForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        return GetCountForType(GetArmoryItemTypeForUpgradeType(helicopterUpgradeType));
    }

    /// <summary>
    /// The picture of the item in the icon's slot, or the upgrade's own picture while the slot
    /// holds its default item.
    /// </summary>
    public static Texture GetImageForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        if (IsDefaultItem(helicopterUpgradeType))
        {
            return UpgradeHelper.GetTextureForUpgradeType(helicopterUpgradeType);
        }
        return GetItem(GetSelectedItemForType(GetArmoryItemTypeForUpgradeType(helicopterUpgradeType))).ItemTexture;
    }

    public static Texture GetImageLoadingForType(ArmoryItemType armoryItemType)
    {
        return GetItem(GetSelectedItemForType(armoryItemType)).ItemLoadingTexture;
    }

    public static string GetShortNameForType(ArmoryItemType armoryItemType)
    {
        return GetItem(GetSelectedItemForType(armoryItemType)).NameShort;
    }

    public static string GetName(ArmoryItem armoryItem)
    {
        return GetItem(armoryItem).Name;
    }

    public static string GetDescription(ArmoryItem armoryItem)
    {
        return GetItem(armoryItem).Description;
    }

    public static bool GetIsGold(ArmoryItem armoryItem)
    {
        return GetItem(armoryItem).IsGold;
    }

    public static int GetPackSize(ArmoryItem armoryItem)
    {
        return GetSettings(armoryItem).PackSize;
    }

    public static int GetValueModifier(ArmoryItem armoryItem)
    {
        return GetSettings(armoryItem).ValueModifier;
    }

    public static int GetTimeModifier(ArmoryItem armoryItem)
    {
        return GetSettings(armoryItem).TimeModifier;
    }

    /// <summary>
    /// The price of one pack, in gold or silver as the item is priced.
    /// </summary>
    public static int GetPriceWithDiscount(ArmoryItem armoryItem, int discountInPercentages)
    {
        return PriceManager.GetPriceWithDiscount(GetItem(armoryItem).Price.Value, discountInPercentages);
    }

    /// <summary>
    /// Default items are not sold, so they have no product.
    /// </summary>
    public static Product? GetProductByArmoryItem(ArmoryItem armoryItem)
    {
        if (IsDefaultItem(armoryItem))
        {
            return null;
        }
        return GetItem(armoryItem).Product;
    }

    private static ArmoryItemBase GetItem(ArmoryItem armoryItem)
    {
        return Items.FirstOrDefault(i => i.ArmoryItem == armoryItem);
    }

    /// <summary>
    /// None and unknown values get a row of zeros.
    /// </summary>
    private static ArmorySettings GetSettings(ArmoryItem armoryItem)
    {
        return ArmorySettingsList.FirstOrDefault(s => s.ArmoryItem == (int)armoryItem) ?? Settings(armoryItem, 0, 0, 0);
    }

    private static ArmorySettings Settings(ArmoryItem armoryItem, int packSize, int valueModifier, int timeModifier)
    {
        return new ArmorySettings { ArmoryItem = (int)armoryItem, PackSize = packSize, ValueModifier = valueModifier, TimeModifier = timeModifier };
    }

    private static void SetCount(ArmoryItem armoryItem, int count)
    {
        var item = GetItem(armoryItem);
        if (item != null && item.CountPurchased != count)
        {
            item.CountPurchased = count;
            Save();
        }
    }

    /// <summary>
    /// A stored value that is not an item of the slot's type gives the slot's default item.
    /// </summary>
    private static ArmoryItem ParseSelected(string value, ArmoryItemType armoryItemType)
    {
        int item;
        if (int.TryParse(value, out item))
        {
            var armoryItem = GetItem((ArmoryItem)item);
            if (armoryItem != null && armoryItem.ArmoryItemType == armoryItemType)
            {
                return armoryItem.ArmoryItem;
            }
        }
        return GetDefaultItemForType(armoryItemType);
    }

    /// <summary>
    /// Counts are written to the pilot as "item:count;" and the slots as
    /// "gun;rocket;missile;active;passive", each item by its integer value. Without a pilot nothing
    /// is kept.
    /// </summary>
    private static void Save()
    {
        var counts = new StringBuilder();
        foreach (var item in Data.Items)
        {
            counts.AppendFormat("{0}:{1};", (int)item.ArmoryItem, item.CountPurchased);
        }
        if (dataPilot == null)
        {
            return;
        }
        dataPilot.ArmoryCounts = counts.ToString();
        dataPilot.ArmorySelected = string.Format("{0};{1};{2};{3};{4}", (int)Data.SelectedGun, (int)Data.SelectedRocket, (int)Data.SelectedMissile, (int)Data.SelectedActive, (int)Data.SelectedPassive);
        Profile.SynchronizeWithPlayerPrefs();
    }
}
