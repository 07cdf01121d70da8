namespace Communication.Galaxie.Model
{
    /// <summary>
    /// A subscription the store sells, as the backend describes it: its store product id, whether
    /// it starts with a trial, and how long one period lasts.
    /// </summary>
    public class SubscriptionProduct : DataModel
    {
        public string ProductId { get; set; }
        public bool IsTrial { get; set; }
        public long DurationInSec { get; set; }
    }
}
