/*
 * Two-member platform choice: IOS is 0 and Android is 1, implicitly.
 */
namespace Communication.Galaxie.Request.Parameters
{
    public enum Platform
    {
        IOS,
        Android
    }
}
