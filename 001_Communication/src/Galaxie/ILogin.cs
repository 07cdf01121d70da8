using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Stingray.UI.Utils;

namespace Communication.Galaxie
{
    /// <summary>
    /// Contract for every sign-in, linking, upgrade and sign-off flow; each flow settles with
    /// either the resulting Session or an Error.
    /// </summary>
    public interface ILogin
    {
        /// <summary>
        /// Raised when the session is logged off, so listeners can drop state tied to the old
        /// session.
        /// </summary>
        event Action OnSessionLogOff;
        /// <summary>
        /// Raised with the new Session each time the session is refreshed.
        /// </summary>
        event Action<Session> OnSessionRefreshed;

        /// <summary>
        /// Creates an account from the given user name, password and email, then logs it on and
        /// settles with the resulting Session.
        /// </summary>
        Promise<Session, Error> CreateLogOnUser(string userName,
                                                string password,
                                                string email);

        /// <summary>
        /// Uses an alternative flow (exceptional) to log on the user to authenticated device flow.
        /// When this kind of login is encountered, some anomalies may happen, as the user has an
        /// active session on by Authenticated Device. The anomalies concern but are not limited to:
        /// LogOff, overwrite session (LogOnUser, LogOnUserDevice, LogOnBusiness).
        /// Use with care.
        /// </summary>
        /// <param name="pinCode">e.g 0x3, 0x6, etc.</param>
        /// <returns></returns>
        Promise<Session, Error> LogOnPinCode(string pinCode);


        /// <summary>
        /// This login flow will manage the steps of a session login using one of the provided Facebook token and session Ssl identifier.This is to be used
        /// when a valid Facebook access token is detained. Facebook access tokens can be obtained in many ways, most commonly using Faceboot user
        /// authentication API <see cref="https://developers.facebook.com/docs/facebook-login/manually-build-a-login-flow/"/>.
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        Promise<Session, Error> LogOnFacebook(string accessToken);


        /// <summary>
        /// This login flow will manage the steps of a session login using an Apple token. This is to be used
        /// when a valid Apple access token is detained. Apple access tokens can be obtained using the
        /// UnityCloudAuthentication Plugin through the utility method GetAppleLoginAccessToken.
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        Promise<Session, Error> LogOnApple(string accessToken);

        /// <summary>
        /// This login will try to fetch or create a guest user. The guest mode is different from
        /// LogOnFacebook or LogOnUser in the sense that no credentials are required and the guest
        /// ID is tied to physical hardware (hard coded). At the moment, only one guest ID is configured
        /// for a given Operator(Client).
        /// </summary>
        /// <param name="guestID"></param>
        /// <returns></returns>
        Promise<Session, Error> LogOnGuestMode(string guestID);

        /// <summary>
        /// This is almost the same flow but does not require a username and a password.
        /// </summary>
        /// <returns></returns>
        Promise<Session, Error> LogOnUserDevice();

        /// <summary>
        /// This login flow will manage the steps of a session login using the provided username and password.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Promise<Session, Error> LogOnUser(string userName,
                                          string password);

        /// <summary>
        /// This login flow will manage the steps of a business session login using the provided username and password.
        /// </summary>
        /// <returns></returns>
        Promise<Session, Error> LogOnBusinessUsernamePassword(string userName,
                                                              string password);

        /// <summary>
        /// Resumes the session after Sleep; settles with StingrayVoid because only success or
        /// failure matters.
        /// </summary>
        Promise<StingrayVoid, Error> Awake();
        /// <summary>
        /// Pairs with Awake; returns nothing, so callers get no signal when it is done.
        /// </summary>
        void Sleep();

        /// <summary>
        /// This call manages the logOff use case to release any allocated resources related
        /// to the session, and will restart a new session. A profile is required to initialize
        /// a new session and assistants need to be configured to avoid sending personalized
        /// recommendation.
        /// Only a fresh new session can be logged on after this call.
        /// The session broadcasting of changes using the Session Proxy events is deactivated and
        /// error messages will be returned to prevent some requests to be sent to server
        /// </summary>
        Promise<StingrayVoid, Error> LogOff();

        /// <summary>
        /// Logs off the current Session and any related OAuth Sessions, regardless
        /// of the petitioner service type. Not supported by any other service.
        /// </summary>
        /// <param name="operatorId">The operation ID responsible for logging off the OAuth service</param>
        /// <returns></returns>
        Promise<StingrayVoid, Error> LogOffOAuth(string operatorId);

        /// <summary>
        /// Refresh the session to compute recommendation up to the current seed.
        /// </summary>
        /// <param name="isNewSession"></param>
        /// <returns></returns>
        Promise<Session, Error> RefreshSession(bool isNewSession, string from);

        /// <summary>
        /// This login flow will manage the steps of a session login using SSO service flow.
        /// This is to be used when an auto login URL has been updated.
        /// </summary>
        /// <param name="operatorId">The operator ID to obtain the appropriate </param>
        /// <param name="operatorToken">The session token of the service</param>
        Promise<Session, Error> LinkProviderSSO(string operatorId, string operatorToken);

        /// <summary>
        /// This login flow will manage the steps of a session login using OAuth service flow.
        /// This is to be used when a pairing code string was acquired through User Authentication.
        /// </summary>
        /// <param name="pairingCode">The pairing code of the service</param>
        Promise<Session, Error> LinkProviderPairingCode(string pairingCode);

        /// <summary>
        /// This login flow will manage the steps of a session login through a watermark URL redirection.
        /// This is to be used when an auto login URL has been executed.
        /// </summary>
        /// <param name="operatorId"></param>
        /// <param name="watermark"></param>
        Promise<Session, Error> LinkProviderWatermark(string operatorId, string watermark);

        /// <summary>
        /// This login flow will manage the steps of a session login detecting the wifi provider,
        /// without credentials or previous OAuth operator flow.
        ///
        /// The wifi provider detection is performed server side, where the incoming IP is resolved
        /// to an Wi-Fi service provider company.
        /// </summary>
        /// <param name="providerId"></param>
        Promise<Session, Error> LinkAutoDetectedProvider(string providerId);

        /// <summary>
        /// This login flow will manage the steps of a session login detecting the wifi provider,
        /// without credentials or previous OAuth operator flow.
        ///
        /// The wifi provider detection is performed server side, where the incoming IP is resolved
        /// to an Wi-Fi service provider company.
        /// </summary>
        Promise<Session, Error> LinkFreeMode();

        /// <summary>
        /// Start or stop a grace period. Both require the operator credentials.
        /// </summary>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        Promise<Session, Error> StartGracePeriod(string operatorId);

        /// <summary>
        /// Start a free trial Stingray Premium account. This link a guest mode session to a special form of
        /// premium subscription dubbed "StingrayTrial". Trial users will have a pop up displayed for advertising
        /// purpose. This service isn't renewed on a monthly basis, nor this ends with LogOff.
        /// </summary>
        /// <returns></returns>
        Promise<Session, Error> StartStingrayTrial();

        /// <summary>
        /// Called when a purchase is completed (Stingray store only)
        /// One part of the application ask the user to incarnate the purchase in a promo code. This method
        /// links the promotionCode with a recurly token of a recurly transaction. Once linked, the user is
        /// disconnect and have to be logged again to enjoy the subscription.
        /// </summary>
        /// <param name="storeSubscriptionParameter"></param>
        /// <returns></returns>
        Promise<Session, Error> ValidateReceipt(StoreSubscriptionParameter storeSubscriptionParameter);

        /// <summary>
        /// Approving agreements on the session is a required step to sign on certain type
        /// of accounts. The app needs to prompt the user for account creation, browsing the socal
        /// file, activation, etc.
        /// </summary>
        /// <returns></returns>
        Promise<Session, Error> ApproveAgreements();

        /// <summary>
        /// Communicates marketing preferences of the user to the service provider.
        /// </summary>
        /// <returns></returns>
        Promise<Session, Error> SendMarketingPreferences(IEnumerable<MailingListInfo> infos);

        /// <summary>
        /// Upgrade the user to a regular account (or to an free registration account if the user
        /// is logged as a guest.
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        Promise<GuestUpgradeFacebookAnswer, Error> GuestUpgradeToFacebook(string accessToken);


        /// <summary>
        /// Upgrade the user to a regular account (or to an free registration account if the user
        /// is logged as a guest.
        /// </summary>
        /// <param name="accessToken"></param>
        /// <returns></returns>
        Promise<GuestUpgradeAppleAnswer, Error> GuestUpgradeToApple(string accessToken);

        /// <summary>
        /// Upgrade the user to a regular account (or to an free registration account if the user
        /// is logged as a guest.
        /// </summary>
        /// <param name="email"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        Promise<Session, Error> GuestUpgradeToUserPass(string email,
                                                       string password);

        /// <summary>
        /// Forces the session to expire in a couple of seconds. A Bad session response
        /// will be received by the server. This is for QA purpose ONLY.
        /// </summary>
        void ExpireSessionForTest();

        /// <summary>
        /// Emulates a Garbage connection for unit testing.
        /// </summary>
        /// <returns></returns>
        void MakeSessionGarbage();

    }
}
