/*
 * Builds an account model from a session's account proto. It copies the provider and the e-mail,
 * which is null when unspecified, and reads the subscription details only when the proto carries a
 * subscription.
 */
using System;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie.Request;

namespace Communication.Galaxie.Model.Parser
{
    /// <summary>
    /// Turns the account of a session into an account model.
    /// </summary>
    internal class Account
    {
        public virtual Model.Account Parse(GAccount proto)
        {
            var model = new Model.Account
            {
                ProviderId = proto.operator_id,
                Email = proto.email_addressSpecified ? proto.email_address : null
            };
            // An account without a subscription keeps SubscriptionType.None and SubscriptionPlan.None.
            var subscription = proto.subscription;
            if (subscription != null)
            {
                model.SubscriptionType = subscription.type.ToGalaxieSubscriptionType();
                model.SubscriptionPlan = subscription.plan.ToGalaxieSubscriptionPlan();
                // An unspecified remaining time becomes TimeSpan.Zero; for example, 90 specified
                // minutes give one hour and thirty minutes.
                model.SubscriptionRemainingTime = subscription.remaining_minutesSpecified
                    ? TimeSpan.FromMinutes(subscription.remaining_minutes)
                    : TimeSpan.Zero;
                // Copied as sent and not tied to the remaining time above.
                model.Infinite = subscription.infinite;
            }
            return model;
        }
    }
}
