/*
 * Two referrer sources, Stingray as 0 and SMC as 1.
 */
namespace Communication.Galaxie
{
    public enum Referrer
    {
        Stingray = 0,
        SMC = 1
    }
}
