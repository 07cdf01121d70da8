/*
 * Holds App Store purchase data and copies it into a subscription-creation request as a newly
 * created App Store parameter block.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class AppStoreParameter
    {
        public string PurchaseData { get; set; }

        public void FillProto(ref CreateStoreSubscriptionRequest proto)
        {
            proto.app_store_parameters = new GAppStoreParameters()
            {
                purchase_data = PurchaseData
            };
        }
    }
}
