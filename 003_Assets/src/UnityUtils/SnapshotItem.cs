namespace UnityUtils
{
    /// <summary>
    /// One entry of a top-scores snapshot. Nothing reads its fields yet, so only the Error is kept.
    /// </summary>
    public class SnapshotItem : JsonBase
    {
    }
}
