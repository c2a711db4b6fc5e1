/*
 * Holds constant string tokens that name network results: success, a needed update or restore,
 * news, prices, and account, device or chat blocks.
 */
namespace Assets.Scripts.Utils.Network
{
    public class NetworkCommands
    {
        public const string Success = "SUCCESS";
        public const string NeedUpdate = "UPDATEPATH";
        
        public const string NeedRestore = "NEEDTORESTORE";
        public const string GotNews = "NEWS";
        public const string NeedSetPrices = "PRICES";
        public const string Blocked = "BLOCKED";
        public const string DeviceBlocked = "DEVICEBLOCKED";
        public const string ChatBlocked = "CHATBLOCKED";
    }
}
