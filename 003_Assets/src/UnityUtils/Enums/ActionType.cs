namespace UnityUtils.Enums
{
    /// <summary>
    /// What a promo action offers; ActionItem.ActionType holds its int value.
    /// </summary>
    public enum ActionType
    {
        BuyHelicopter = 1,
        UpgradeBonus = 2,
        FreeBonus = 3
    }
}
