namespace Enums
{
    /// <summary>
    /// Why the pilot's money changed, as logged to the server.
    /// </summary>
    public enum MoneyHistoryType
    {
        Buy,
        BuyItems,
        BuyHelicopterForMoney,
        Expense,
        GoldToSilver,
        SalaryForMission,
        BonusForFacebook,
        BonusForSupportUnitAction
    }
}
