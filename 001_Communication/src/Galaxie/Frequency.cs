/*
 * How often something repeats, from None through Yearly, or Custom.
 */
namespace Communication.Galaxie
{
    public enum Frequency
    {
        None,
        Daily,
        Weekly,
        Monthly,
        Yearly,
        Custom
    }
}
