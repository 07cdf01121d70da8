// Stands in for the backend's small calls: legal texts, contact-us categories and messages,
// server info, features, web-player QR pairing and the store (which never finds a purchase:
// the app stays unpaid).
using System;
using System.Globalization;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public GetTermsAndConditionsResponse GetTermsAndConditions(GetTermsAndConditionsRequest request) =>
            new GetTermsAndConditionsResponse { content = Catalog.Legal.Terms };

        public GetTermsAndConditionsResponse GetTermsAndConditionsWithoutSession(
            GetTermsAndConditionsWithoutSessionRequest request) =>
            new GetTermsAndConditionsResponse { content = Catalog.Legal.Terms };

        public GetPrivacyPolicyResponse GetPrivacyPolicy(GetPrivacyPolicyRequest request) =>
            new GetPrivacyPolicyResponse { content = Catalog.Legal.Privacy };

        public GetPrivacyPolicyResponse GetPrivacyPolicyWithoutSession(
            GetPrivacyPolicyWithoutSessionRequest request) =>
            new GetPrivacyPolicyResponse { content = Catalog.Legal.Privacy };

        public GetContactUsCategoriesResponse GetContactUsCategories(GetContactUsCategoriesRequest request)
        {
            var response = new GetContactUsCategoriesResponse();
            foreach (var category in Catalog.ContactUsCategories)
            {
                response.category.Add(new GContactUsCategory { key = category.Key, text = category.Text });
            }

            return response;
        }

        public ContactUsResponse ContactUs(ContactUsRequest request)
        {
            if (Catalog.ContactUsCategories.All(c => c.Key != request.category_key))
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown category " + request.category_key);
            }

            if (string.IsNullOrWhiteSpace(request.user_comment))
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "The message is empty");
            }

            Session.Account.ContactMessages.Add(
                $"{request.category_key} from {request.user_name} <{request.user_email}>: {request.user_comment}");
            return new ContactUsResponse { success = true };
        }

        public GetServerInfoResponse GetServerInfo(GetServerInfoRequest request) => new GetServerInfoResponse
        {
            version = "1.0",
            environment_name = "local",
            date_time = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture)
        };

        /// <summary>
        /// A client gets those of its supported features this server implements (Data/features.json).
        /// </summary>
        public GetFeaturesResponse GetFeatures(GetFeaturesRequest request)
        {
            var response = new GetFeaturesResponse();
            foreach (var feature in request.supported_features.Where(f => Catalog.Features.Server.Contains(f.name)))
            {
                response.valid_features.Add(new GFeature { name = feature.name });
            }

            return response;
        }

        public GetFeaturesWithoutSessionResponse GetFeaturesWithoutSession(GetFeaturesWithoutSessionRequest request)
        {
            var response = new GetFeaturesWithoutSessionResponse { anonymous_token = Store.NewToken() };
            foreach (var feature in request.supported_features.Where(f => Catalog.Features.Server.Contains(f.name)))
            {
                response.valid_features.Add(new GFeature { name = feature.name });
            }

            return response;
        }

        public AuthenticateDeviceQrCodeResponse AuthenticateDeviceQrCode(AuthenticateDeviceQrCodeRequest request)
        {
            if (string.IsNullOrWhiteSpace(request.qr_code))
            {
                throw Error(GError.Type.Enum.ERROR_INVALID_PAIRING_CODE, "Unknown web player code");
            }

            if (store.UsedQrCodes.Contains(request.qr_code))
            {
                throw Error(GError.Type.Enum.ERROR_ALREADY_REDEEMED_PAIRING_CODE, "Web player code already used");
            }

            store.UsedQrCodes.Add(request.qr_code);
            store.EventLogs.Add($"web player {request.qr_code} paired with {Session.Account.Id}");
            return new AuthenticateDeviceQrCodeResponse { success = true };
        }

        public GetStoreAvailabilityResponse GetStoreAvailability(GetStoreAvailabilityRequest request) =>
            new GetStoreAvailabilityResponse { is_available = request.store == GStore.Enum.PLAY_STORE };

        public GetStoreAvailableProductsResponse GetStoreAvailableProducts(GetStoreAvailableProductsRequest request)
        {
            var response = new GetStoreAvailableProductsResponse();
            response.subscription_product.AddRange(SubscriptionProducts(request.store));
            return response;
        }

        public GetStoreAvailableProductswithTrialsResponse GetStoreAvailableProductsWithTrials(
            GetStoreAvailableProductsWithTrialsRequest request)
        {
            var response = new GetStoreAvailableProductswithTrialsResponse();
            response.subscription_product.AddRange(SubscriptionProducts(request.store));
            return response;
        }

        /// <summary>
        /// One monthly subscription, on the Play store only.
        /// </summary>
        private static AvailableProduct[] SubscriptionProducts(GStore.Enum store) => store == GStore.Enum.PLAY_STORE
            ? new[] { new AvailableProduct { product_name = "premium_monthly", duration_in_sec = 30L * 24 * 3600 } }
            : new AvailableProduct[0];

        /// <summary>
        /// No store receipt can be checked here, so no subscription is ever created.
        /// </summary>
        public CreateStoreSubscriptionResponse CreateStoreSubscription(CreateStoreSubscriptionRequest request) =>
            throw Error(GError.Type.Enum.ERROR_INVALID_RECEIPT, "The purchase could not be verified");

        public GetStoreAccountResponse GetStoreAccount(GetStoreAccountRequest request) =>
            throw Error(GError.Type.Enum.ERROR_STORE_ACCOUNT_NOT_FOUND, "No store account for this user");
    }
}
