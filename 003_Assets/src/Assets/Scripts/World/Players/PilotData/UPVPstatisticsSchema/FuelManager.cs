using System.Collections.Generic;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.Utils.StoreKit;
using Irrelevant.Assets.Scripts.GuiMenu;

namespace Assets.Scripts.World.Players.PilotData.UPVPstatisticsSchema
{
    /// <summary>
    /// The fuel barrels of the service station, bought for gold. Barrel n holds n refuels of
    /// SecondForRefuel seconds each. A barrel is sold only once the price table gives it a gold
    /// price and gives the refuel length.
    /// </summary>
    public static class FuelManager
    {
        private static readonly Product[] FuelBarrels =
        {
            Product.OneFuelBarrel, Product.TwoFuelBarrel, Product.ThreeFuelBarrel, Product.FourFuelBarrel, Product.FiveFuelBarrel
        };

        public static List<StoreKitProduct> GetFuelProducts()
        {
            var products = new List<StoreKitProduct>();
            if (SecondsForRefuel <= 0)
            {
                return products;
            }

            foreach (Product barrel in FuelBarrels)
            {
                Price price = PriceManager.GetPrice(barrel);
                // Gold prices are kept at 10000 units per gold, as for boosts.
                int priceInGold = price.ValueInSilver / 10000;
                if (price.IsGold && priceInGold > 0)
                {
                    products.Add(new StoreKitProduct((int)barrel, string.Empty, PurchaseType.Other, priceInGold));
                }
            }
            return products;
        }

        /// <summary>
        /// The seconds of fuel the barrel gives.
        /// </summary>
        public static int GetValueToBuyByProduct(StoreKitProduct product)
        {
            int refuels = product.ProductId - (int)Product.OneFuelBarrel + 1;
            return refuels * SecondsForRefuel;
        }

        /// <summary>
        /// Expects the price in gold and the seconds of fuel.
        /// </summary>
        public static void OnBuyFuelClick(object[] objects)
        {
            int priceInGold = (int)objects[0];
            int seconds = (int)objects[1];
            if (Profile.Pilot.Gold < priceInGold)
            {
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, priceInGold });
                return;
            }

            Profile.Pilot.Gold -= priceInGold;
            Profile.Pilot.FuelLevelInService += seconds;
            NetworkManager.LogMoney(Enums.MoneyHistoryType.BuyItems, string.Format("Fuel_{0}s", seconds), -priceInGold, true);
            Profile.SynchronizeWithPlayerPrefs();
        }

        private static int SecondsForRefuel
        {
            get { return PriceManager.GetPrice(Product.SecondForRefuel).ValueInSilver; }
        }
    }
}
