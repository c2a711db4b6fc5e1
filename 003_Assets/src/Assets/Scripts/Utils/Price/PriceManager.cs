/*
 * Keeps one table of per-product prices that the game reads at runtime, and reuses some of its
 * entries to carry plain settings: three server addresses packed into an int, a ping threshold, a
 * hangar object version and an online player count. The static constructor fills the table with
 * built-in defaults and then overlays a prices string saved in the profile. SetPrices later
 * overlays another string and saves the merged table back. Both overlays go through
 * ParseAndSetPrices and ChangePrice, so only products that already have a default can be changed.
 * GeneratePricesString writes the table in the format ParseAndSetPrices reads.
 */
namespace Assets.Scripts.Utils.Price
{
using System.Text;
using System;
using UnityEngine;
using System.Collections.Generic;
using global::Plugins.GameCenter.Web;
using global::Plugins.LorroBexCenter.Web;
using System.Globalization;
#region

#endregion

public static class PriceManager
{
    #region Constants

    /// <summary>
    /// Fallbacks returned by the address getters when no entry exists or the stored value is 0;
    /// LoadServerAddresses also packs them into the table as the starting entries.
    /// </summary>
    public const string DefaultAmericanServerAddress = "203.0.113.10";
    /// <summary>
    /// Starting value of the BadPing entry and the fallback of GetBadPing.
    /// </summary>
    public const int DefaultBadPing = 500;
    public const string DefaultEuropeServerAddress = "203.0.113.20";
    public const string DefaultKoreanServerAddress = "203.0.113.30";
    /// <summary>
    /// Separates the fields within one entry of a prices string.
    /// </summary>
    private const char PriceDataDelimiter = ',';
    /// <summary>
    /// Separates entries in a prices string; a trailing one leaves an empty last item, which
    /// parsing skips.
    /// </summary>
    private const char PricesDelimiter = '|';
	/// <summary>
	/// Written only by the callback in GetHelicopterZ10OrderCount, so it keeps its old value (0 at
	/// start) until a response arrives.
	/// </summary>
	public static int HelicopterZ10OrderCount;

    #endregion

    #region Static Fields

    /// <summary>
    /// Shared fallback that GetPrice hands out for products without an entry.
    /// </summary>
    private static readonly Price DefaultPrice = new Price(1, false);
    /// <summary>
    /// Keyed by product and filled once with defaults; after that, parsing only replaces the values
    /// of existing keys and never adds or removes any.
    /// </summary>
    private static readonly Dictionary<Product, Price> ProductPrices = new Dictionary<Product, Price>();

    #endregion

    #region Constructors and Destructors

    /// <summary>
    /// Runs before the first use of any member, so every getter already sees the defaults plus any
    /// prices saved in the profile.
    /// </summary>
    static PriceManager()
    {
        LoadDefaultPrices();
    }

    #endregion

    #region Properties

    /// <summary>
    /// True once SetPrices has applied a string and the profile holds a stored copy; while it is
    /// true, later SetPrices calls are ignored until QueuePricesReloading clears it.
    /// </summary>
    public static bool IsPricesSettedUp { get; private set; }

    #endregion

    #region Public Methods and Operators

    /// <summary>
    /// Writes every entry as "id,value,isGold,priceValue,bonus|", with isGold as 0 or 1. Each entry
    /// always has five fields and the output ends in '|', which ParseAndSetPrices skips as an empty
    /// item. Numbers are written in the invariant culture, so OneGoldPosition becomes
    /// "&lt;id&gt;,100,1,0.99,0|" whatever the device's culture.
    /// </summary>
    public static string GeneratePricesString()
    {
        var stringBuilder = new StringBuilder();
        foreach (var pair in ProductPrices)
        {
            stringBuilder.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}{1}{4}{1}{5}{6}", (int)pair.Key, PriceDataDelimiter, pair.Value.ValueInSilver, Convert.ToInt32(pair.Value.IsGold), pair.Value.PriceValue, pair.Value.Bonus, PricesDelimiter);
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The entry holds an address packed into an int, which GetIpAddress turns back into dotted
    /// form; a stored 0 also falls back to the default. The Europe and Korean getters follow the
    /// same pattern.
    /// </summary>
    public static string GetAmericanServerAddress()
    {
        Price priceData;

        if (ProductPrices.TryGetValue(Product.AmericanServerAddress, out priceData))
        {
            return GetIpAddress(priceData.ValueInSilver, DefaultAmericanServerAddress);
        }

        return DefaultAmericanServerAddress;
    }

    /// <summary>
    /// Reuses ValueInSilver as a plain number; the entry starts at DefaultBadPing and a prices
    /// string can override it.
    /// </summary>
    public static int GetBadPing()
    {
        Price priceData;
        if (ProductPrices.TryGetValue(Product.BadPing, out priceData))
        {
            return priceData.ValueInSilver;
        }

        return DefaultBadPing;
    }

    public static string GetEuropeServerAddress()
    {
        Price priceData;
        if (ProductPrices.TryGetValue(Product.EuropeServerAddress, out priceData))
        {
            return GetIpAddress(priceData.ValueInSilver, DefaultEuropeServerAddress);
        }

        return DefaultEuropeServerAddress;
    }

    

    /// <summary>
    /// Reads the number carried in the HangarObjectVersion entry; 0 when the entry is missing,
    /// which is also its built-in default.
    /// </summary>
    public static int GetHangarObjectVersion()
    {
        Price priceData;
        if (ProductPrices.TryGetValue(Product.HangarObjectVersion, out priceData))
        {
            return priceData.ValueInSilver;
        }

        return 0;
    }

    public static string GetKoreanServerAddress()
    {
        Price priceData;
        if (ProductPrices.TryGetValue(Product.KoreanServerAddress, out priceData))
        {
            return GetIpAddress(priceData.ValueInSilver, DefaultKoreanServerAddress);
        }

        return DefaultKoreanServerAddress;
    }

    /// <summary>
    /// Same pattern as GetHangarObjectVersion: the count arrives as the ValueInSilver of a price
    /// entry and starts at 0.
    /// </summary>
    public static int GetOnlinePlayersCount()
    {
        Price priceData;
        if (ProductPrices.TryGetValue(Product.OnlinePlayersCount, out priceData))
        {
            return priceData.ValueInSilver;
        }

        return 0;
    }

    /// <summary>
    /// Unknown products get DefaultPrice instead of an exception, so callers always receive a
    /// price.
    /// </summary>
    public static Price GetPrice(Product product)
    {
        Price price;
        if (!ProductPrices.TryGetValue(product, out price))
        {
            price = DefaultPrice;
        }

        return price;
    }

    /// <summary>
    /// Each loader uses Dictionary.Add, which throws on a key already present, so this sequence
    /// only succeeds on an empty table, as in the static constructor. A product listed in two
    /// loaders would make the static constructor throw.
    /// </summary>
    public static void LoadDefaultPrices()
    {
        LoadHelicopterDefaultPrices();
        LoadBoostPrices();
        LoadRoundRewardsDefaultPrices();
        LoadArmoryDefaultPrices();
        LoadServerAddresses();
        LoadPingValues();
        LoadMoneyDefaultPrices();
        LoadOther();
        // Applied after the defaults because ChangePrice can only replace existing entries; an
        // empty or missing string leaves the defaults as they are.
        var pricesStringFromProfile = Profile.GetPricesStringFromProfile();
        if (!string.IsNullOrEmpty(pricesStringFromProfile))
        {
            ParseAndSetPrices(pricesStringFromProfile);
        }
    }

    private static void printProductsList(string productString)
    {
        Logger.lol("********** PRICES:");
        Logger.lol("********** BASE STRING:\n");
        string[] entries = productString.Split(new char[] { PricesDelimiter });

        for (int i = 0; i < entries.Length; i += 10)
        {
            string group = string.Empty;

            for (int j = 0; j < 10; j++)
            {
                if (j + i < entries.Length)
                {
                    group = group + entries[j + i] + "\n";
                }
            }

            Logger.lol(string.Empty + group);
        }

        Logger.lol("********** PRICES END");
    }
    /// <summary>
    /// Only clears the flag; prices in the table stay as they are until the next SetPrices call
    /// applies a new string.
    /// </summary>
    public static void QueuePricesReloading()
    {
        IsPricesSettedUp = false;
    }

    /// <summary>
    /// Ignores empty input and any call made while the flag is set. The flag is raised before
    /// parsing. If the profile reads back empty after storing, the flag is lowered again so that a
    /// later call can retry.
    /// </summary>
    public static void SetPrices(string prices)
    {
        if (!string.IsNullOrEmpty(prices) && !IsPricesSettedUp)
        {
            IsPricesSettedUp = true;
            ParseAndSetPrices(prices);
            // Stores the whole merged table rather than the input, so defaults and entries the
            // input did not mention are saved too.
            Profile.StorePrices(GeneratePricesString());
            if (string.IsNullOrEmpty(Profile.GetPricesStringFromProfile()))
            {
                IsPricesSettedUp = false;
            }
        }
    }


    /// <summary>
    /// Does nothing when no connection is reported. Otherwise it queues a request with the product
    /// id as the pId query value, and the callback stores the converted response in
    /// HelicopterZ10OrderCount. The method returns before the response arrives.
    /// </summary>
    public static void GetHelicopterZ10OrderCount()
    {
		if (NetworkManager.IsInternetAvailable) 
		{
		  string url = string.Format("{0}?pId={1}", "http://orders.example/GetProductOrderCount.ashx", Product.HelicopterZ10.To<int>());
		  global::Plugins.LorroBexCenter.Web.WebRequestManager.AddWebRequest(url, null, 60, delegate(global::Plugins.GameCenter.Web.WwwRequest sender, string result)
		  {
			HelicopterZ10OrderCount = result.To<int>();
		  }, true);
		}

    }
	
    /// <summary>
    /// Discounts above 100 give 0; otherwise the price is scaled by (100 - discount) / 100 and
    /// rounded. For example, price 1000 with 15 gives 850, and price 25 with 10 gives 22.5, which
    /// Mathf.Round takes to the even neighbour 22.
    /// </summary>
    public static int GetPriceWithDiscount(int price, int discountInPercentages = 0)
    {
        return discountInPercentages > 100 ? 0 : (int)Mathf.Round(price * (100f - discountInPercentages) / 100f);
    }

#endregion

#region Methods

    /// <summary>
    /// Skips products with no entry, which keeps the table's key set fixed to the defaults.
    /// </summary>
    private static void ChangePrice(Product product, Price newPrice)
    {
        if (ProductPrices.ContainsKey(product))
        {
            ProductPrices[product] = newPrice;
        }
    }

    private static string GetIpAddress(int ipAddressBytes, string defaultAddress)
    {
        // Zero is the value GetIpAddressBytes yields for unusable input, so it maps back to the
        // caller's default.
        if (ipAddressBytes == 0)
        {
            return defaultAddress;
        }

        var segments = new string[]
                           {
                               (ipAddressBytes >> 24 > 0 ? ipAddressBytes >> 24 : 256 + (ipAddressBytes >> 24)).ToString(
                                   CultureInfo.InvariantCulture),
                               ((ipAddressBytes >> 16) & 255).ToString(CultureInfo.InvariantCulture),
                               ((ipAddressBytes >> 8) & 255).ToString(CultureInfo.InvariantCulture),
                               ((ipAddressBytes >> 0) & 255).ToString(CultureInfo.InvariantCulture),
                           };
        var ipAddress = string.Join(".", segments);

        return ipAddress;
    }

    private static int GetIpAddressBytes(string ipAddress)
    {
        if (!string.IsNullOrEmpty(ipAddress))
        {
            var segments = ipAddress.Split('.');

            if (segments.Length == 4)
            {
                var value = 0;

                for (var i = 0; i < 4; i++)
                {
                    var segmentValue = Convert.ToInt32(segments[i]);
                    // A first segment of 128 or more shifts into the sign bit, so such addresses
                    // come out negative.
                    value |= (segmentValue << ((3 - i) * 8));
                }

                return value;
            }
        }

        return 0;
    }

    private static void LoadBoostPrices()
    {
        ProductPrices.Add(Product.BootsGestureDay, new Price(30000, true));
        ProductPrices.Add(Product.BootsGestureWeek, new Price(150000, true));
        ProductPrices.Add(Product.BootsGestureMonth, new Price(500000, true));
        ProductPrices.Add(Product.BootsRepairDay, new Price(100000, true));
        ProductPrices.Add(Product.BootsRepairWeek, new Price(600000, true));
        ProductPrices.Add(Product.BootsRepairMonth, new Price(2000000, true));
        ProductPrices.Add(Product.BootsShieldDay, new Price(50000, true));
        ProductPrices.Add(Product.BootsShieldWeek, new Price(300000, true));
        ProductPrices.Add(Product.BootsShieldMonth, new Price(1000000, true));
        ProductPrices.Add(Product.BootsSilverDay, new Price(30000, true));
        ProductPrices.Add(Product.BootsSilverWeek, new Price(150000, true));
        ProductPrices.Add(Product.BootsSilverMonth, new Price(500000, true));
        ProductPrices.Add(Product.BootsXpDay, new Price(100000, true));
        ProductPrices.Add(Product.BootsXpWeek, new Price(600000, true));
        ProductPrices.Add(Product.BootsXpMonth, new Price(2000000, true));
        ProductPrices.Add(Product.BootsRadarDay, new Price(30000, true));
        ProductPrices.Add(Product.BootsRadarWeek, new Price(150000, true));
        ProductPrices.Add(Product.BootsRadarMonth, new Price(500000, true));
    }

    private static void LoadHelicopterDefaultPrices()
    {
        ProductPrices.Add(Product.HelicopterMd500, new Price(45000, false));
        ProductPrices.Add(Product.HelicopterUh1, new Price(49000, false));
        ProductPrices.Add(Product.HelicopterCh14, new Price(82000, true));
        ProductPrices.Add(Product.HelicopterW3A, new Price(80000, false));
        ProductPrices.Add(Product.HelicopterLynx, new Price(150000, true));
        ProductPrices.Add(Product.HelicopterCsh2, new Price(158000, false));
        ProductPrices.Add(Product.HelicopterMi8, new Price(279000, false));
        ProductPrices.Add(Product.HelicopterAs332, new Price(300000, true));
        ProductPrices.Add(Product.HelicopterAh1W, new Price(600000, true));
        ProductPrices.Add(Product.HelicopterMi24, new Price(576000, false));
        ProductPrices.Add(Product.HelicopterPah2, new Price(1053000, false));
        ProductPrices.Add(Product.HelicopterKa50, new Price(1000000, true));
        ProductPrices.Add(Product.HelicopterAh64, new Price(1500000, true));
        ProductPrices.Add(Product.HelicopterKa52, new Price(1970000, false));
        ProductPrices.Add(Product.HelicopterMi28, new Price(2800000, false));
        ProductPrices.Add(Product.HelicopterUh60, new Price(2500000, true));
        ProductPrices.Add(Product.HelicopterRah66, new Price(5000000, true));
        ProductPrices.Add(Product.HelicopterKa58, new Price(7000000, true));
        ProductPrices.Add(Product.HelicopterX2, new Price(10000000, true));
        ProductPrices.Add(Product.HelicopterAt99, new Price(20000000, false));
        ProductPrices.Add(Product.HelicopterKa85, new Price(50000000, false));
        ProductPrices.Add(Product.HelicopterZ10, new Price(800000000, true));
    }

    /// <summary>
    /// The only defaults built with four arguments; GeneratePricesString and ParseAndSetPrices
    /// carry the extra two as the fourth and fifth fields.
    /// </summary>
    private static void LoadMoneyDefaultPrices()
    {
        ProductPrices.Add(Product.OneGoldPosition, new Price(100, true, 0.99f, 0));
        ProductPrices.Add(Product.TwoGoldPosition, new Price(285, true, 1.99f, 15));
        ProductPrices.Add(Product.ThreeGoldPosition, new Price(580, true, 4.99f, 20));
        ProductPrices.Add(Product.FourGoldPosition, new Price(1200, true, 9.99f, 30));
        ProductPrices.Add(Product.FiveGoldPosition, new Price(3030, true, 19.99f, 40));
        ProductPrices.Add(Product.SixGoldPosition, new Price(6313, true, 49.99f, 50));

        ProductPrices.Add(Product.OneSilverPosition, new Price(200000, false, 0.99f, 0));
        ProductPrices.Add(Product.TwoSilverPosition, new Price(500000, false, 1.99f, 15));
        ProductPrices.Add(Product.ThreeSilverPosition, new Price(1000000, false, 4.99f, 20));
        ProductPrices.Add(Product.FourSilverPosition, new Price(2800000, false, 9.99f, 30));
        ProductPrices.Add(Product.FiveSilverPosition, new Price(5800000, false, 19.99f, 40));
        ProductPrices.Add(Product.SixSilverPosition, new Price(20000000, false, 49.99f, 50));
    }

    /// <summary>
    /// Entries whose ValueInSilver carries a count and a version rather than a price; see
    /// GetOnlinePlayersCount and GetHangarObjectVersion.
    /// </summary>
    private static void LoadOther()
    {
        ProductPrices.Add(Product.OnlinePlayersCount, new Price(0, false));
        ProductPrices.Add(Product.HangarObjectVersion, new Price(0, false));

    }

    private static void LoadFuelPrices()
    {
        ProductPrices.Add(Product.OneFuelBarrel, new Price(0, false));
        ProductPrices.Add(Product.TwoFuelBarrel, new Price(0, false));
        ProductPrices.Add(Product.ThreeFuelBarrel, new Price(0, false));
        ProductPrices.Add(Product.FourFuelBarrel, new Price(0, false));
        ProductPrices.Add(Product.FiveFuelBarrel, new Price(0, false));
        ProductPrices.Add(Product.SecondForRefuel, new Price(0, false));
        ProductPrices.Add(Product.CountFuelForRefuel, new Price(0, false));
        ProductPrices.Add(Product.MaxFuelBarrelLevel, new Price(0, false));
    }

    /// <summary>
    /// Gives BadPing an entry so that a prices string can override the threshold through
    /// ChangePrice.
    /// </summary>
    private static void LoadPingValues()
    {
        ProductPrices.Add(Product.BadPing, new Price(DefaultBadPing, false));
    }

    private static void LoadRoundRewardsDefaultPrices()
    {
        ProductPrices.Add(Product.RewardAssasin, new Price(50000, false));
        ProductPrices.Add(Product.RewardBulletproof, new Price(30000, false));
        ProductPrices.Add(Product.RewardHeadhunter, new Price(20000, false));
        ProductPrices.Add(Product.RewardImmortal, new Price(30000, false));
        ProductPrices.Add(Product.RewardMassiveKiller, new Price(50000, false));
        ProductPrices.Add(Product.RewardProdigy, new Price(25000, false));
        ProductPrices.Add(Product.RewardVendetta, new Price(25000, false));
        ProductPrices.Add(Product.RewardAssasinGold, new Price(20000, true));
        ProductPrices.Add(Product.RewardBulletproofGold, new Price(20000, true));
        ProductPrices.Add(Product.RewardHeadhunterGold, new Price(20000, true));
        ProductPrices.Add(Product.RewardImmortalGold, new Price(20000, true));
        ProductPrices.Add(Product.RewardMassiveKillerGold, new Price(20000, true));
        ProductPrices.Add(Product.RewardProdigyGold, new Price(20000, true));
        ProductPrices.Add(Product.RewardVendettaGold, new Price(20000, true));
        ProductPrices.Add(Product.RewardExperienced, new Price(100000, true));
        ProductPrices.Add(Product.RewardSniper, new Price(100000, true));
        ProductPrices.Add(Product.RewardWarrior, new Price(100000, true));
    }

    private static void LoadArmoryDefaultPrices()
    {
        ProductPrices.Add(Product.ArmoryActiveAmmo, new Price(1000000, true));
        ProductPrices.Add(Product.ArmoryActiveIRCM, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryActiveNone, new Price(0, false));
        ProductPrices.Add(Product.ArmoryActiveRepair, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryActiveShield, new Price(3000000, true));
        ProductPrices.Add(Product.ArmoryActiveStealth, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryGunDefault, new Price(0, false));
        ProductPrices.Add(Product.ArmoryGunFire, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryGunPiercing, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryGunTracer, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryMissileDefault, new Price(0, false));
        ProductPrices.Add(Product.ArmoryMissileEM, new Price(1000000, true));
        ProductPrices.Add(Product.ArmoryMissileFast, new Price(6000000, true));
        ProductPrices.Add(Product.ArmoryMissileNuclear, new Price(6000000, true));
        ProductPrices.Add(Product.ArmoryMissileSlow, new Price(8000000, true));
        ProductPrices.Add(Product.ArmoryMissileStun, new Price(8000000, true));
        ProductPrices.Add(Product.ArmoryPassiveArmor, new Price(3000000, true));
        ProductPrices.Add(Product.ArmoryPassiveLock, new Price(3000000, true));
        ProductPrices.Add(Product.ArmoryPassiveNone, new Price(0, false));
        ProductPrices.Add(Product.ArmoryPassiveSpeed, new Price(3000000, true));
        ProductPrices.Add(Product.ArmoryRocketFire, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryRocketBlind, new Price(2000000, true));
        ProductPrices.Add(Product.ArmoryRocketDefault, new Price(0, false));
        ProductPrices.Add(Product.ArmoryRocketExplosive, new Price(2000000, true));
    }

    /// <summary>
    /// Stores each default address packed by GetIpAddressBytes, so a prices string can replace an
    /// address by sending its packed int as the value field.
    /// </summary>
    private static void LoadServerAddresses()
    {
        ProductPrices.Add(Product.AmericanServerAddress, new Price(GetIpAddressBytes(DefaultAmericanServerAddress), false));
        ProductPrices.Add(Product.EuropeServerAddress, new Price(GetIpAddressBytes(DefaultEuropeServerAddress), false));
        ProductPrices.Add(Product.KoreanServerAddress, new Price(GetIpAddressBytes(DefaultKoreanServerAddress), false));
    }

    /// <summary>
    /// Reads entries of either five fields (id, value, gold flag, price value, bonus) or three
    /// fields (id, value, gold flag), and skips empty items and entries with any other count. For
    /// "12,500,1", the product with id 12 gets value 500 and a true gold flag, because any nonzero
    /// flag converts to true. A non-numeric field makes Convert or float.Parse throw, which ends
    /// the loop with later entries unapplied.
    /// </summary>
    private static void ParseAndSetPrices(string prices)
    {
        if (!string.IsNullOrEmpty(prices))
        {
            string[] entries = prices.Split(PricesDelimiter);
            int index = 0;
            while (index < entries.Length)
            {
                string entry = entries[index];
                if (!string.IsNullOrEmpty(entry))
                {
                    string[] fields = entry.Split(PriceDataDelimiter);
                    if (fields.Length == 5)
                    {
                        // The price value is parsed with the invariant culture to match
                        // GeneratePricesString, so "0.99" reads the same under every device
                        // culture.
                        ChangePrice((Product)Convert.ToInt32(fields[0]), new Price(Convert.ToInt32(fields[1]), Convert.ToBoolean(Convert.ToInt32(fields[2])),
                                                                                      float.Parse(fields[3], CultureInfo.InvariantCulture), Convert.ToInt32(fields[4])));
                    }
                    else if (fields.Length == 3)
                    {
                        ChangePrice((Product)Convert.ToInt32(fields[0]), new Price(Convert.ToInt32(fields[1]), Convert.ToBoolean(Convert.ToInt32(fields[2]))));
                    }
                }
                index++;
            }
        }
    }

    #endregion
}
}
