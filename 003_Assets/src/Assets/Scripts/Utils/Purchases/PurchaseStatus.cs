/*
 * Purchase outcomes; ServerError is 0 and therefore the default value.
 */
namespace Assets.Scripts.Utils.Purchases
{
    public enum PurchaseStatus
    {
        ServerError,
        ValidationError,
        Faild,
        Success
    }
}
