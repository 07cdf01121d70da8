using MobileAPI.Additions.Model;

namespace Communication.AppServer
{
    /// <summary>
    /// A purchase made in the iOS store: its currency and price, the store receipt, the app's
    /// bundle id and the login identity that bought it. Sent with the batch log.
    /// </summary>
    public class LogIOsPurchase : DataLakeLog
    {
        private const string EVENT_NAME = "ios_purchase";
        private const string PROPERTY_CURRENCY = "currency";
        private const string PROPERTY_PRICE = "price";
        private const string PROPERTY_RECEIPT = "receipt";
        private const string PROPERTY_BUNDLE_ID = "bundle_id";
        private const string PROPERTY_LOGIN_IDENTITY_ID = "login_identity_id";

        public LogIOsPurchase(string currencyCode, double price, string receipt, string bundleId, string loginIdentityId) : base(EVENT_NAME)
        {
            Properties[PROPERTY_CURRENCY] = currencyCode;
            Properties[PROPERTY_PRICE] = price;
            Properties[PROPERTY_RECEIPT] = receipt;
            Properties[PROPERTY_BUNDLE_ID] = bundleId;
            Properties[PROPERTY_LOGIN_IDENTITY_ID] = loginIdentityId;
        }
    }
}
