// Stands in for AGSClient of the Amazon GameCircle plug-in: the player is not signed in.
public static class AGSClient
{
    public static bool IsServiceReady()
    {
        return false;
    }
}
