namespace Assets.Scripts.Device
{
    /// <summary>
    /// The edition of the game a bundle is built as.
    /// </summary>
    public enum VersionType
    {
        Lite,
        Hd
    }
}
