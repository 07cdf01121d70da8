/*
 * Plans 0 to 6 plus Paid at 8; NONE aliases None.
 */
namespace Communication.Galaxie
{
    public enum SubscriptionPlan
    {
        None = 0,
        Guest,
        Basic,
        Premium,
        PremiumTrial,
        Enterprise = 5,
        Free = 6,
        NONE = None,
        Paid = 8
    }
}
