namespace UnityUtils
{
    /// <summary>
    /// The platform or device build the game runs as.
    /// </summary>
    public enum Device
    {
        Unsupported,
        Pc,
        Mac,
        Android,
        AndroidChina,
        Android360,
        Plugin360,
        AmazonFire,
        Kindle,
        IPhone5,
        IPhoneChina,
        IPad1,
        IPad2,
        IPad3,
        WebGameChina
    }
}
