/*
 * NotSent is fixed at 0, so Pending, Billed and Failed are 1, 2 and 3.
 */
namespace mp
{
    public enum MessageStatus
    {
        NotSent = 0,
        Pending,
        Billed,
        Failed
    }
}
