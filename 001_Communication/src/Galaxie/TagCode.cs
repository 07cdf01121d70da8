/*
 * Tag selection outcomes, numbered 0 to 2 in declaration order.
 */
namespace Communication.Galaxie
{
    public enum TagCode
    {
        AllGoodVibes,
        NoChannelFound,
        MaxTagSelected
    }
}
