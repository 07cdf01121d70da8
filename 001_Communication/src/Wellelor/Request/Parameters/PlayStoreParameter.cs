/*
 * Holds Play Store purchase data and its signature. FillProto writes both into a newly created
 * Play Store block of a subscription-creation request.
 */
using com.cyrodor.galaxie.api.proto;

namespace Communication.Galaxie.Request.Parameters
{
    internal class PlayStoreParameter
    {
        public string PurchaseData { get; set; }
        public string Signature { get; set; }

        public void FillProto(ref CreateStoreSubscriptionRequest proto)
        {
            proto.play_store_parameters = new GPlayStoreParameters()
            {
                purchase_data = PurchaseData,
                signature = Signature,
            };
        }
    }
}
