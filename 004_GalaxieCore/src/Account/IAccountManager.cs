/*
 * Declares the account actions the app runs against the service: log-on by password, business
 * credentials, Apple, Facebook, guest or device; guest upgrades; provider linking by pairing code,
 * watermark, SSO, free mode or auto-detection; grace periods; session refresh; sleep and wake; and
 * receipt validation. Most actions return a Promise that resolves with StingrayVoid or fails with
 * an Error, which the alias fixes to the communication model's Error. Through
 * IAccountMonitorNotifier it also exposes a busy state and its change event for AccountMonitor to
 * follow.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Stingray.Payment;
using Stingray.UI.Utils;
using Error = Communication.Galaxie.Model.Error;

namespace Galaxie.Core.Account
{
    public interface IAccountManager : IAccountMonitorNotifier
    {
        bool IsProviderBeingFetched { get; }
        /// <summary>
        /// Settable by callers, unlike the read-only IsProviderBeingFetched above.
        /// </summary>
        bool IsAccountLoginInProcess { get; set; }
        UserPreferenceCenter UserPreferenceCenter { get; set; }
        event EventHandler OnSleep;
        Promise<StingrayVoid, Error> ApproveAgreements();
        Promise<StingrayVoid, Error> Awake();
        Promise<StingrayVoid, Error> LogOff();
        Promise<StingrayVoid, Error> RefreshSession(string from);
        Promise<StingrayVoid, Error> SendMarketingPreferences(IEnumerable<MailingListInfo> infos);
        void Sleep();
        Promise<StingrayVoid, Error> AppleLogOn(string accessToken);
        Promise<StingrayVoid, Error> FacebookLogOn(string accessToken);
        List<Data.Model.Feature> GetSessionFeatures();
        Promise<StingrayVoid, Error> GuestModeLogOn();
        /// <summary>
        /// The three GuestUpgradeTo methods take the same credentials as AppleLogOn, FacebookLogOn
        /// and LogOn respectively.
        /// </summary>
        Promise<StingrayVoid, Error> GuestUpgradeToApple(string accessToken);
        Promise<StingrayVoid, Error> GuestUpgradeToFacebook(string accessToken);
        Promise<StingrayVoid, Error> GuestUpgradeToUserPass(string email, string password);
        Promise<StingrayVoid, Error> LinkWithFreeMode();
        Promise<StingrayVoid, Error> LinkWithPairingCode(string pairingCode);
        Promise<StingrayVoid, Error> LinkWithAutoDetectedProvider(string providerId);
        Promise<StingrayVoid, Error> LinkWithSSO(string providerId, string token);
        Promise<StingrayVoid, Error> LinkWithWatermark(string operatorId, string watermark);
        Promise<StingrayVoid, Error> LogOn(string userName, string password);
        Promise<StingrayVoid, Error> LogOnBusinessUsernamePassword(string userName, string password);
        void LogOutOAuth();
        Promise<Data.Model.ProviderListCollection, Error> RequestProviderListCollection();
        /// <summary>
        /// StartGracePeriod needs an operator id, while StartGracePeriodAfterWatermark takes no
        /// argument.
        /// </summary>
        Promise<StingrayVoid, Error> StartGracePeriod(string operatorId);
        Promise<StingrayVoid, Error> StartGracePeriodAfterWatermark();
        Promise<StingrayVoid, Error> UserDeviceLogOn();
        /// <summary>
        /// Takes the purchase data and its signature together with the product and three tracking
        /// identifiers.
        /// </summary>
        Promise<StingrayVoid, Error> ValidateReceipt(string purchaseData, string purchaseSignature, IProduct product, string appsflyerId, string advertisingId, string vendorId);
    }
}
