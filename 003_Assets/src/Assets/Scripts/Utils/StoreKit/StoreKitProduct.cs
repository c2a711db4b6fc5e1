using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.Utils.StoreKit
{
    /// <summary>
    /// One product of the game's store: its game id (a Product value, or 454 for gifts), its store
    /// identifier and its price. Gold and silver packs take their amount, bonus and price from
    /// PriceManager, so a server price string changes them too.
    /// </summary>
    public class StoreKitProduct
    {
        private const string DollarSymbol = "$";

        private readonly float price;

        public StoreKitProduct(int productId, string productIdentifier, PurchaseType purchaseType, float price)
        {
            ProductId = productId;
            ProductIdentifier = productIdentifier;
            PurchaseType = purchaseType;
            this.price = price;
        }

        public int ProductId { get; private set; }

        /// <summary>
        /// The id the store knows the product by; purchase answers carry it.
        /// </summary>
        public string ProductIdentifier { get; private set; }

        public PurchaseType PurchaseType { get; private set; }

        public bool IsGold
        {
            get { return PurchaseType == PurchaseType.Gold; }
        }

        public bool IsSilver
        {
            get { return PurchaseType == PurchaseType.Silver; }
        }

        /// <summary>
        /// The gold or silver a pack gives before its bonus; 0 for any other product.
        /// </summary>
        public int MoneyToBuy
        {
            get { return IsMoney ? PriceManager.GetPrice((Product)ProductId).ValueInSilver : 0; }
        }

        /// <summary>
        /// The bonus of a pack in percent of MoneyToBuy; 0 for any other product.
        /// </summary>
        public int BonusValue
        {
            get { return IsMoney ? PriceManager.GetPrice((Product)ProductId).Bonus : 0; }
        }

        /// <summary>
        /// In CurrencySymbol for store products; in gold for the fuel barrels of FuelManager.
        /// </summary>
        public float Price
        {
            get { return IsMoney ? PriceManager.GetPrice((Product)ProductId).PriceValue : price; }
        }

        public string CurrencySymbol
        {
            get { return DollarSymbol; }
        }

        private bool IsMoney
        {
            get { return IsGold || IsSilver; }
        }

        /// <summary>
        /// Starts the purchase in the store; false when another purchase is still running. A gift
        /// is paid by the player and given to the friend chosen in the gifts shop, so the player
        /// gets nothing for it.
        /// </summary>
        public bool Purchase(bool isGift = false)
        {
            return StoreKitManager.Purchase(this, isGift);
        }
    }
}
