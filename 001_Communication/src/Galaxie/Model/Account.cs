using System;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The account a session is attached to: its provider, e-mail address and subscription.
    /// </summary>
    public class Account : DataModel
    {
        public string ProviderId { get; set; }

        public string Email { get; set; }

        public SubscriptionType SubscriptionType { get; set; }

        public SubscriptionPlan SubscriptionPlan { get; set; }

        /// <summary>
        /// Zero when the server sent no remaining time.
        /// </summary>
        public TimeSpan SubscriptionRemainingTime { get; set; }

        public bool Infinite { get; set; }
    }
}
