/*
 * Turns a store products response into a StoreAvailableProducts model, skipping entries with a
 * null or empty product name. Purchase products add only their name. Subscription products add
 * their name to the ID list and also add a SubscriptionProduct that carries the trial flag and
 * duration in seconds.
 */
using Communication.Galaxie.Model;
using com.cyrodor.galaxie.api.proto;
using Communication.Parser;

namespace Communication.Galaxie.Request.Parser
{
    internal class GetStoreAvailableProductsParser : ProtoParser<GetStoreAvailableProductswithTrialsResponse>
    {
        protected override DataModel Parse(GetStoreAvailableProductswithTrialsResponse response)
        {
            var availableProduct = new StoreAvailableProducts();

            foreach (var product in response.purchase_product)
            {
                if (!string.IsNullOrEmpty(product.product_name))
                {
                    availableProduct.NonSubscriptionProductIds.Add(product.product_name);
                }
            }

            foreach (var product in response.subscription_product)
            {
                // The same name filter feeds both subscription collections, so they stay in step.
                // For example, entries named a, empty and b give the IDs a and b and two
                // SubscriptionProduct objects.
                if (!string.IsNullOrEmpty(product.product_name))
                {
                    availableProduct.SubscriptionProductIds.Add(product.product_name);
                    availableProduct.SubscriptionProducts.Add(new SubscriptionProduct
                    {
                        ProductId = product.product_name,
                        IsTrial = product.is_trial,
                        DurationInSec = product.duration_in_sec
                    });
                }
            }

            return availableProduct;
        }
    }
}
