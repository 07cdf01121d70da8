/*
 * Exclusivity values: Free is an alias of None (0); RefreshSession is 1.
 */
namespace Communication.Galaxie.Request
{
    public enum Exclusivity
    {
        None = 0x0,
        Free = None,
        RefreshSession = 0x1,
    }
}
