namespace Galaxie.Core.Features
{
    public class SubscriptionPriceFeature : BaseFeature
    {
        public const string BUCKET_NAME_ENTRY = "bucket_name";

        public override string Description => "Feature telling which subscription price bucket to offer";

        public override string Key => "subscription_price";

        /// <summary>
        /// The "bucket_name" map entry of the server feature, or null when absent.
        /// </summary>
        public string BucketName => GetEntry(BUCKET_NAME_ENTRY);
    }
}
