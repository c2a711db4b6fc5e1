using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.StoreKit;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.PilotData.VipStatus;

/// <summary>
/// The game's store over StoreKitBinding: the products sold for real money and the one purchase
/// that may run at a time. The store answers through SamsungIAP, and only a paid answer for the
/// running purchase gives the player anything.
/// </summary>
public static class StoreKitManager
{
    public delegate void ProductPurchasedEventHandler(string productIdentifier, string receipt, int quantity);

    /// <summary>
    /// Raised after a paid purchase has been credited; the receipt is empty, the quantity 1.
    /// </summary>
    public static event ProductPurchasedEventHandler PurchaseSuccessful;

    private const string ProductIdentifierPrefix = "com.example.chaos.";

    /// <summary>
    /// The gift product has no Product value; every gift is bought as this one.
    /// </summary>
    private const int GiftProductId = 454;

    private static readonly Product[] GoldProducts =
    {
        Product.OneGoldPosition, Product.TwoGoldPosition, Product.ThreeGoldPosition,
        Product.FourGoldPosition, Product.FiveGoldPosition, Product.SixGoldPosition
    };

    private static readonly Product[] SilverProducts =
    {
        Product.OneSilverPosition, Product.TwoSilverPosition, Product.ThreeSilverPosition,
        Product.FourSilverPosition, Product.FiveSilverPosition, Product.SixSilverPosition
    };

    private static StoreKitProduct purchasingProduct;
    private static bool isPurchasingGift;

    /// <summary>
    /// Packs take their prices from PriceManager; the other products have no entry there and
    /// carry their store prices, in dollars, here.
    /// </summary>
    static StoreKitManager()
    {
        StoreKitProducts = new List<StoreKitProduct>();
        foreach (Product product in GoldProducts)
        {
            StoreKitProducts.Add(CreateProduct(product, PurchaseType.Gold, 0f));
        }
        foreach (Product product in SilverProducts)
        {
            StoreKitProducts.Add(CreateProduct(product, PurchaseType.Silver, 0f));
        }

        VipStatusProducts = new List<StoreKitProduct>
        {
            CreateProduct(Product.Vip3Days, PurchaseType.Other, 0.99f),
            CreateProduct(Product.Vip14Days, PurchaseType.Other, 2.99f),
            CreateProduct(Product.Vip30Days, PurchaseType.Other, 4.99f),
            CreateProduct(Product.Vip365Days, PurchaseType.Other, 29.99f)
        };
        GiftProducts = new List<StoreKitProduct>
        {
            new StoreKitProduct(GiftProductId, ProductIdentifierPrefix + "gift", PurchaseType.Other, 0.99f)
        };
        NewPilotNameProduct = CreateProduct(Product.NewPilotName, PurchaseType.Other, 0.99f);
        UnlockContentProduct = CreateProduct(Product.UnlockAllContent, PurchaseType.Other, 9.99f);

        StoreKitProducts.AddRange(VipStatusProducts);
        StoreKitProducts.AddRange(GiftProducts);
        StoreKitProducts.Add(NewPilotNameProduct);
        StoreKitProducts.Add(UnlockContentProduct);
        // The pre-order of the Z10; GuiMenuShop adds the helicopter when it is paid.
        StoreKitProducts.Add(CreateProduct(Product.HelicopterZ10, PurchaseType.Helicopter, 4.99f));

        MoneyProductIdentifiers = StoreKitProducts.Where(p => p.IsGold || p.IsSilver).Select(p => p.ProductIdentifier).ToList();

        SamsungIAP.PurchaseSucceededEvent += OnPurchaseSucceeded;
        SamsungIAP.PurchaseFailedEvent += OnPurchaseFailed;
    }

    /// <summary>
    /// Every product sold in the store.
    /// </summary>
    public static List<StoreKitProduct> StoreKitProducts { get; private set; }

    public static List<string> MoneyProductIdentifiers { get; private set; }

    public static List<StoreKitProduct> VipStatusProducts { get; private set; }

    public static List<StoreKitProduct> GiftProducts { get; private set; }

    public static StoreKitProduct NewPilotNameProduct { get; private set; }

    private static StoreKitProduct UnlockContentProduct { get; set; }

    public static bool IsPurchaseInProcess
    {
        get { return purchasingProduct != null; }
    }

    public static bool IsUnlockContentPurchaseAvailable
    {
        get { return !Profile.NoPilots && !Profile.Pilot.AllContentUnlocked; }
    }

    /// <summary>
    /// Buys the unlocking of all content; GuiMenuProfile is told whether it was paid.
    /// </summary>
    public static void UnlockContentProfile()
    {
        if (!Purchase(UnlockContentProduct, false))
        {
            GuiMenuProfile.OnUnlockContentFailed(null);
        }
    }

    internal static bool Purchase(StoreKitProduct product, bool isGift)
    {
        if (IsPurchaseInProcess)
        {
            return false;
        }

        purchasingProduct = product;
        isPurchasingGift = isGift;
        StoreKitBinding.PurchaseProduct(product.ProductIdentifier);
        return true;
    }

    private static StoreKitProduct CreateProduct(Product product, PurchaseType purchaseType, float price)
    {
        return new StoreKitProduct((int)product, ProductIdentifierPrefix + product.ToString().ToLowerInvariant(), purchaseType, price);
    }

    /// <summary>
    /// A failed or cancelled purchase gives nothing and ends the purchase; the player is told so.
    /// </summary>
    private static void OnPurchaseFailed()
    {
        StoreKitProduct product = purchasingProduct;
        purchasingProduct = null;
        if (product != null)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouCannotMakePurchase));
        }
        if (product == UnlockContentProduct)
        {
            GuiMenuProfile.OnUnlockContentFailed(null);
        }
    }

    /// <summary>
    /// Only the answer for the running purchase counts; any other is logged and ignored.
    /// </summary>
    private static void OnPurchaseSucceeded(string productIdentifier)
    {
        StoreKitProduct product = purchasingProduct;
        if (product == null || product.ProductIdentifier != productIdentifier)
        {
            Logger.lol("StoreKitManager: paid answer for " + productIdentifier + " without a purchase of it");
            return;
        }

        purchasingProduct = null;
        if (isPurchasingGift)
        {
            GuiMenuGiftsShop.PurchaseSuccessful();
        }
        else
        {
            GiveProduct(product);
        }

        if (PurchaseSuccessful != null)
        {
            PurchaseSuccessful(productIdentifier, string.Empty, 1);
        }

        Profile.SynchronizeWithPlayerPrefsImmediately();
    }

    /// <summary>
    /// The rename and the Z10 pre-order are given by the PurchaseSuccessful handlers of
    /// GuiMenuProfile and GuiMenuShop.
    /// </summary>
    private static void GiveProduct(StoreKitProduct product)
    {
        if (product.IsGold || product.IsSilver)
        {
            // The pack's bonus comes on top of its amount: 285 gold at 15% gives 327.
            int amount = (int)Math.Min(int.MaxValue, (long)product.MoneyToBuy * (100 + product.BonusValue) / 100);
            if (product.IsGold)
            {
                Profile.Pilot.Gold += amount;
            }
            else
            {
                Profile.Pilot.Money += amount;
            }
            NetworkManager.LogMoney(Enums.MoneyHistoryType.Buy, product.ProductIdentifier, amount, product.IsGold);
        }
        else if (VipStatusProducts.Contains(product))
        {
            GiveVipStatus(VipStatusBase.GetInstance((Product)product.ProductId));
        }
        else if (product == UnlockContentProduct)
        {
            GuiMenuProfile.OnUnlockContentPaid(null);
        }
    }

    /// <summary>
    /// The time left of an active status is added to the new one, which also brings its gold,
    /// silver and boost.
    /// </summary>
    private static void GiveVipStatus(VipStatusBase vipStatus)
    {
        Pilot pilot = Profile.Pilot;
        if (pilot.HasVipStatus)
        {
            vipStatus.SecondsLeft += pilot.VipStatus.SecondsLeft;
        }
        pilot.VipStatus = vipStatus;

        pilot.Gold += vipStatus.GoldBonus;
        pilot.Money += vipStatus.SilverBonus;
        UpgradeBonusHelper.GetUpgradeBonus(vipStatus.BoostBonus, vipStatus.BoostDays * 24);

        NetworkManager.LogMoney(Enums.MoneyHistoryType.Buy, vipStatus.Product.ToString(), vipStatus.GoldBonus, true);
        NetworkManager.LogMoney(Enums.MoneyHistoryType.Buy, vipStatus.Product.ToString(), vipStatus.SilverBonus, false);
    }
}
