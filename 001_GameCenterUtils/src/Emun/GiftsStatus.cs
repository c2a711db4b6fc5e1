namespace GameCenterUtils.Emun
{
    /// <summary>
    ///     Gifts status enum
    /// </summary>
    public enum GiftsStatus
    {
        ///     Gifts are sent & unread
        Created = 1,

        ///     Gift is sent & already read
        Delivered = 2,

        ///     Gift is received
        Received = 3
    }
}
