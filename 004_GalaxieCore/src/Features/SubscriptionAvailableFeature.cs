/*
 * Feature whose Key is SUBSCRIPTION_AVAILABLE, described as telling whether subscriptions are
 * available to the current user.
 */
using System.ComponentModel;

namespace Galaxie.Core.Features
{
    public class SubscriptionAvailableFeature : BaseFeature
    {
        public override string Description => "Feature telling if subscriptions is available for the current user";
        public override string Key => "SUBSCRIPTION_AVAILABLE";
    }
}
