// Stands in for the Fortumo mobile-payment plug-in: paying by mobile is not offered here, so no
// payment starts and no payment message ever arrives.
public static class FortumoManager
{
    public static bool CanPayByMobile
    {
        get { return false; }
    }

    public static void PaymentRequestForGold()
    {
    }

    public static void PollBroadcastMessages()
    {
    }
}
