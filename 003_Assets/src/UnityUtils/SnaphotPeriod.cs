namespace UnityUtils
{
    /// <summary>
    /// The period a top-scores snapshot covers.
    /// </summary>
    public enum SnaphotPeriod
    {
        Day,
        Week,
        Month
    }
}
