/*
 * Purchase kinds stored as a byte, from Other 0 to Helicopter 3.
 */
namespace Assets.Scripts.Utils.StoreKit
{
    public enum PurchaseType : byte
    {
        Other,
        Gold,
        Silver,
        Helicopter
    }
}
