using System.Collections.Generic;

namespace Communication.Galaxie.Model
{
    /// <summary>
    /// The product ids the store sells; the subscriptions also with their backend description.
    /// </summary>
    public class StoreAvailableProducts : DataModel
    {
        public IList<string> NonSubscriptionProductIds { get; set; } = new List<string>();
        public IList<string> SubscriptionProductIds { get; set; } = new List<string>();
        public List<SubscriptionProduct> SubscriptionProducts { get; set; } = new List<SubscriptionProduct>();
    }
}
