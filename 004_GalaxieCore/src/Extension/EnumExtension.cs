/*
 * Treats both the Premium and Enterprise subscription plans as premium; every other plan is not.
 */
using Communication.Galaxie;

namespace Galaxie.Core.Extension
{
    static class EnumExtension
    {
        public static bool IsPremium(this SubscriptionPlan plan) => plan == SubscriptionPlan.Premium || plan == SubscriptionPlan.Enterprise;
    }
}
