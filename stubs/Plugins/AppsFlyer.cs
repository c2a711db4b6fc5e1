// Stands in for AppsFlyer, the install-tracking SDK: calls are accepted, nothing is tracked and no
// conversion data is sent back.
public static class AppsFlyer
{
    public static void setAppsFlyerKey(string key)
    {
    }

    public static void setAppID(string appId)
    {
    }

    public static void setCustomerUserID(string customerUserId)
    {
    }

    public static void trackAppLaunch()
    {
    }

    public static void loadConversionData(string callbackObject, string callbackMethod)
    {
    }
}
