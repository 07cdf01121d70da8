/*
 * Manages the account's login lifecycle on top of the login service. The logon, link, upgrade,
 * trial and grace-period methods forward to that service and pass the returned session promise
 * through InitializeLogOnPromise. On success it copies the session country onto the account, marks
 * the account logged in and stores it. Session refreshes raised by the login service reparse the
 * account, rebuild the feature list and refetch the provider when its id changed. The first
 * refresh marks the manager initialized, which Awake and Sleep depend on. A binding on the account
 * flushes storage on premium or provider changes, and busy state follows a stack of pending
 * promises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.ModelParser;
using Galaxie.Core.Extension;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Service;
using Galaxie.Core.utilities;
using Stingray.Payment;
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Account
{
    /// <summary>
    /// One instance holds subscriptions on the login service, the lineup manager and the account
    /// binding, and keeps them until Dispose removes them.
    /// </summary>
    internal class AccountManager : IAccountManager, IAccountMonitorNotifier, IDisposable
    {
        private readonly Data.Model.Account account;
        private readonly Stingray.UI.Utils.Binding accountBinding;
        private readonly IDataStorage dataStorage;
        private readonly IGuestID guestID;
        private readonly ILineupManager lineupManager;
        private readonly ILogin login;
        private readonly IModelParserFactory modelParserFactory;
        private readonly IRemoteQuery remoteQuery;
        private readonly ISubscriptionPlanRepository subscriptionPlanRepository;
        /// <summary>
        /// Holds the promises registered by AddBusy; the IsBusy property mirrors its flag through
        /// UpdateBusy.
        /// </summary>
        private readonly BusyTracker busyTracker = new BusyTracker();
        private readonly IMarketingCloudUtils marketingCloudUtils;
        /// <summary>
        /// Set by the first SessionRefreshed and never reset in this class. Until it is set, Awake
        /// returns a cancelled promise and Sleep raises no event.
        /// </summary>
        private bool isInitialized;
        /// <summary>
        /// The in-flight provider-list request that concurrent RequestProviderListCollection calls
        /// share. It is cleared on success, on failure and in Dispose, so a later call starts a new
        /// request.
        /// </summary>
        private Promise<Data.Model.ProviderListCollection, Error> providerPromise;
        /// <summary>
        /// Null until a refresh arrives whose session carries features. GetSessionFeatures hands
        /// out this same list, and Dispose clears it in place.
        /// </summary>
        private List<Data.Model.Feature> sessionFeatures;
        public event System.Action OnBusyChanged = delegate { };
        /// <summary>
        /// Starts as an empty delegate, so it can be invoked without a null check and the add
        /// accessor's GetInvocationList has something to read.
        /// </summary>
        private EventHandler onSleepDelegate = delegate { };

        public AccountManager(
            ISubscriptionPlanRepository subscriptionPlanRepository,
            Data.Model.Account account,
            ILogin login,
            IRemoteQuery remoteQuery,
            IDataStorage dataStorage,
            IModelParserFactory modelParserFactory,
            ILineupManager lineupManager, IGuestID guestID,
            IMarketingCloudUtils marketingCloudUtils)
        {
            // The login service drives account state from here on: refreshes reparse the account,
            // and a server-side logoff clears it.
            this.login = login ?? throw new ArgumentNullException("login");
            login.OnSessionRefreshed += SessionRefreshed;
            login.OnSessionLogOff += OnSessionLogOff;

            this.dataStorage = dataStorage ?? throw new ArgumentNullException("dataStorage");
            this.remoteQuery = remoteQuery ?? throw new ArgumentNullException("remoteQuery");
            this.modelParserFactory = modelParserFactory ?? throw new ArgumentNullException("modelParserFactory");
            this.subscriptionPlanRepository = subscriptionPlanRepository ?? throw new ArgumentNullException("subscriptionPlanRepository");
            this.guestID = guestID ?? throw new ArgumentNullException("guestID");
            this.marketingCloudUtils = marketingCloudUtils ?? throw new ArgumentNullException("marketingCloudUtils");

            this.account = account ?? throw new ArgumentNullException("account");
            // The binding calls the two handlers with the old and new value whenever the account's
            // SubscriptionPlan or Provider changes.
            accountBinding = new Stingray.UI.Utils.Binding { BindingSource = account };
            accountBinding.Bind<Data.Model.Account, SubscriptionPlan?>(a => a.SubscriptionPlan, OnAccountSubscriptionPlanChanged);
            accountBinding.Bind<Data.Model.Account, Data.Model.Provider>(a => a.Provider, OnProviderChanged);

            this.lineupManager = lineupManager ?? throw new ArgumentNullException("lineupManager");
            // Tune-state changes are forwarded as sleep or awake requests, but only while the
            // account is sleeping.
            lineupManager.TunedStateChanged += OnTunedStateChanged;
        }

        /// <summary>
        /// True from the moment SessionRefreshed starts a provider fetch until that request
        /// settles, whether it succeeds or fails.
        /// </summary>
        public virtual bool IsProviderBeingFetched { get; private set; }

        /// <summary>
        /// LogOn and the Apple and Facebook guest upgrades set this flag. Only the upgrade
        /// callbacks clear it, once their request settles.
        /// </summary>
        public bool IsAccountLoginInProcess { get; set; }
        public bool IsBusy { get; private set; }
        public UserPreferenceCenter UserPreferenceCenter { get; set; }

        private Data.Model.ProviderListCollection ProviderListCollection { get; set; }

        public event EventHandler OnSleep
        {
            add
            {
                // Delegate equality makes re-adding the same handler a no-op, so each subscriber
                // is notified once per sleep.
                if (!onSleepDelegate.GetInvocationList().Contains(value))
                {
                    onSleepDelegate += value;
                }
            }

            remove
            {
                onSleepDelegate -= value;
            }
        }

        /// <summary>
        /// Passes false for busy tracking, so IsBusy does not change. Success still marks the
        /// account logged in and stores it.
        /// </summary>
        public virtual Promise<StingrayVoid, Error> ApproveAgreements()
        {
            return InitializeLogOnPromise(login.ApproveAgreements(), false);
        }

        /// <summary>
        /// There are three outcomes. Before the first session refresh, the account is marked awake
        /// and a cancelled promise comes back. Once initialized and sleeping, the flag clears and
        /// login.Awake's own promise is returned. Once initialized and already awake, the returned
        /// promise is fulfilled at once.
        /// </summary>
        public virtual Promise<StingrayVoid, Error> Awake()
        {
            Promise<StingrayVoid, Error> awakePromise;

            if (isInitialized)
            {
                if (account.IsSleeping)
                {
                    account.IsSleeping = false;
                    return login.Awake();
                }

                awakePromise = new Promise<StingrayVoid, Error>();
                awakePromise.Fulfill(null);
            }
            else
            {
                account.IsSleeping = false;
                awakePromise = new Promise<StingrayVoid, Error>();
                awakePromise.Cancel();
            }

            return awakePromise;
        }

        public virtual Promise<StingrayVoid, Error> LogOff()
        {
            // Local state is cleared before the server logoff is sent, so the account is already
            // logged out here even if login.LogOff later fails.
            OnLogout();
            // Raised whether or not IsBusy changed.
            OnBusyChanged();
            return login.LogOff();
        }


        /// <summary>
        /// The from argument is passed through to the login service. Success applies the same
        /// account update as InitializeLogOnPromise. The busy stack tracks the login promise, not
        /// the one returned here.
        /// </summary>
        public virtual Promise<StingrayVoid, Error> RefreshSession(string from)
        {
            var promise = new Promise<StingrayVoid, Error>();

            var sessionPromise = login.RefreshSession(true, from);
            AddBusy(sessionPromise);
            sessionPromise.OnThen += delegate(Session newSession)
            {
                account.CountryCode = newSession?.CountryCode;
                account.IsLoggedIn = true;
                account.Store();
                promise.Fulfill(null);
            };
            sessionPromise.OnOtherwise += delegate(Error error)
            {
                promise.Fail(error);
            };

            return promise;
        }

        public virtual Promise<StingrayVoid, Error> SendMarketingPreferences(IEnumerable<MailingListInfo> infos)
        {
            return InitializeLogOnPromise(login.SendMarketingPreferences(infos), false);
        }

        /// <summary>
        /// Does nothing when already sleeping. The flag is set even before initialization, which
        /// lets SessionRefreshed raise the suppressed event on the first refresh.
        /// </summary>
        public virtual void Sleep()
        {
            if (!account.IsSleeping)
            {
                if (isInitialized)
                {
                    onSleepDelegate(this, EventArgs.Empty);
                }

                account.IsSleeping = true;
            }
        }

        public Promise<StingrayVoid, Error> AppleLogOn(string accessToken)
        {
            var communicationPromise = login.LogOnApple(accessToken);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> CreateLogOn(string userName, string password, string email)
        {
            var communicationPromise = login.CreateLogOnUser(userName, password, email);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Promise<StingrayVoid, Error> FacebookLogOn(string accessToken)
        {
            var communicationPromise = login.LogOnFacebook(accessToken);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public List<Data.Model.Feature> GetSessionFeatures()
        {
            return sessionFeatures;
        }

        public Promise<StingrayVoid, Error> GuestModeLogOn()
        {
            // The guest id comes from guestID; the guest upgrades reset it when the server reports
            // CREATE or UPGRADE.
            var communicationPromise = login.LogOnGuestMode(guestID.GetId());
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> GuestUpgradeToApple(string accessToken)
        {
            IsAccountLoginInProcess = true;
            var applePromise = login.GuestUpgradeToApple(accessToken);
            var communicationPromise = new Promise<Session, Error>();
            // The upgrade answer is unwrapped to its Session, so InitializeLogOnPromise handles it
            // like any other logon. The guest id is reset before the session promise settles.
            applePromise.OnThen += delegate (GuestUpgradeAppleAnswer answer)
            {
                CheckRenewGuestID(answer.AccountAction);
                communicationPromise.Fulfill(answer.Session);
                IsAccountLoginInProcess = false;
            };
            applePromise.OnOtherwise += delegate (Error error)
            {
                communicationPromise.Fail(error);
                IsAccountLoginInProcess = false;
            };

            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> GuestUpgradeToFacebook(string accessToken)
        {
            IsAccountLoginInProcess = true;
            var facebookPromise = login.GuestUpgradeToFacebook(accessToken);
            var communicationPromise = new Promise<Session, Error>();
            // Same unwrapping as the Apple upgrade, with the Facebook answer type.
            facebookPromise.OnThen += delegate (GuestUpgradeFacebookAnswer answer)
            {
                CheckRenewGuestID(answer.AccountAction);
                communicationPromise.Fulfill(answer.Session);
                IsAccountLoginInProcess = false;
            };
            facebookPromise.OnOtherwise += delegate (Error error)
            {
                communicationPromise.Fail(error);
                IsAccountLoginInProcess = false;
            };

            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> GuestUpgradeToUserPass(string email, string password)
        {
            var communicationPromise = login.GuestUpgradeToUserPass(email, password);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LinkWithFreeMode()
        {
            var communicationPromise = login.LinkFreeMode();
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LinkWithPairingCode(string pairingCode)
        {
            var communicationPromise = login.LinkProviderPairingCode(pairingCode);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LinkWithAutoDetectedProvider(string providerId)
        {
            var communicationPromise = login.LinkAutoDetectedProvider(providerId);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LinkWithSSO(string providerId, string token)
        {
            var communicationPromise = login.LinkProviderSSO(providerId, token);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LinkWithWatermark(string operatorId, string watermark)
        {
            var communicationPromise = login.LinkProviderWatermark(operatorId, watermark);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LogOn(string userName, string password)
        {
            IsAccountLoginInProcess = true;
            var communicationPromise = login.LogOnUser(userName, password);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LogOnBusinessUsernamePassword(string userName, string password)
        {
            var communicationPromise = login.LogOnBusinessUsernamePassword(userName, password);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> LogOnPinCode(string pinCode)
        {
            var communicationPromise = login.LogOnPinCode(pinCode);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public void LogOutOAuth()
        {
            // Only OAuth subscriptions have a provider-side session to end; for other types this
            // does nothing.
            if (account.SubscriptionType == SubscriptionType.Oauth)
            {
                login.LogOffOAuth(account.ProviderId);
            }
        }

        /// <summary>
        /// Returns the cached list when there is one. Otherwise it joins the in-flight request, or
        /// starts a new one if none is pending. Each caller gets its own promise, chained from the
        /// shared request. For example, two calls made before the response share one request;
        /// OnProviderList then caches the result, and a third call is fulfilled from that cache.
        /// </summary>
        public Promise<Data.Model.ProviderListCollection, Error> RequestProviderListCollection()
        {
            Promise<Data.Model.ProviderListCollection, Error> routeProviderPromise = providerPromise;
            var providerPromise2 = new Promise<Data.Model.ProviderListCollection, Error>();

            if (ProviderListCollection == null)
            {
                if (routeProviderPromise == null)
                {
                    routeProviderPromise = remoteQuery.GetProviderList();
                    providerPromise = routeProviderPromise;
                    routeProviderPromise.OnThen += OnProviderList;
                    routeProviderPromise.OnOtherwise += delegate (Error error)
                    {
                        // Clearing the field on failure lets the next call send a new request
                        // instead of chaining onto the failed one.
                        providerPromise = null;
                    };
                }

                routeProviderPromise.ChainResultTo(providerPromise2);
            }
            else
            {
                providerPromise2.Fulfill(ProviderListCollection);
            }

            return providerPromise2;
        }

        public Promise<StingrayVoid, Error> StartGracePeriod(string operatorId)
        {
            var communicationPromise = login.StartGracePeriod(operatorId);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> StartGracePeriodAfterWatermark()
        {
            // Uses the account's current provider id in place of an operator id supplied by the
            // caller.
            var communicationPromise = login.StartGracePeriod(account.ProviderId);
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> StartStingrayTrial()
        {
            var communicationPromise = login.StartStingrayTrial();
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> UserDeviceLogOn()
        {
            var communicationPromise = login.LogOnUserDevice();
            return InitializeLogOnPromise(communicationPromise, true);
        }

        public Promise<StingrayVoid, Error> ValidateReceipt(string purchaseData, string purchaseSignature, IProduct product, string appsflyerId, string advertisingId, string vendorId)
        {
            // Only Android and iOS can send a receipt. Any other platform throws synchronously,
            // before any request is made.
            if (DeviceUtils.Platform != Stingray.UI.Device.Platform.Android && DeviceUtils.Platform != Stingray.UI.Device.Platform.iOS)
            {
                throw new ArgumentException("Platform " + DeviceUtils.Platform + " not supported.");
            }

            var parameters = new StoreSubscriptionParameter
            {
                PurchaseData = purchaseData,
                Signature = purchaseSignature
            };

            switch (DeviceUtils.Platform)
            {
                case Stingray.UI.Device.Platform.Android:
                    parameters.Platform = Communication.Galaxie.Request.Parameters.Platform.Android;
                    break;
                case Stingray.UI.Device.Platform.iOS:
                    parameters.Platform = Communication.Galaxie.Request.Parameters.Platform.IOS;
                    break;
            }

            if (product != null)
            {
                // Store prices arrive in micros; for example, a PriceMicros of 4990000 becomes
                // 4.99.
                parameters.PaymentInfoParameter = new PaymentInfoParameter
                {
                    Price = product.PriceMicros / 1000000.0f,
                    Currency = product.CurrencyCode
                };

                if (product.HasIntroductoryPrice)
                {
                    parameters.PaymentInfoParameter.IntroPriceInfo = new IntroPriceInfoParameter
                    {
                        IntroPrice = product.IntroductoryPriceMicros / 1000000.0f,
                        IntroPriceCycles = (int)product.IntroductoryPriceCycles
                    };
                }
            }

            // The Appsflyer block is sent only when an Appsflyer id is present. The advertising
            // and vendor ids are included as given, even when empty.
            if (!string.IsNullOrEmpty(appsflyerId))
            {
                parameters.AppsflyerParameter = new AppsflyerParameter
                {
                    AdvertisingId = advertisingId,
                    AppsflyerId = appsflyerId,
                    VendorId = vendorId
                };
            }

            // The private overload stores the account on success but leaves login state, country
            // and busy state unchanged.
            var communicationPromise = login.ValidateReceipt(parameters);
            return ValidateReceipt(communicationPromise);
        }

        /// <summary>
        /// With disposing set to false, nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                login.OnSessionRefreshed -= SessionRefreshed;
                login.OnSessionLogOff -= OnSessionLogOff;
                lineupManager.TunedStateChanged -= OnTunedStateChanged;
                // Replacing the delegate with an empty one drops every OnSleep subscriber at once.
                onSleepDelegate = delegate { };

                if (providerPromise != null)
                {
                    // Cancels any pending shared provider-list request before the field is
                    // cleared.
                    providerPromise.Cancel();
                }

                providerPromise = null;

                if (sessionFeatures != null)
                {
                    sessionFeatures.Clear();
                }

                if (accountBinding != null)
                {
                    accountBinding.Dispose();
                }
            }
        }

        /// <summary>
        /// Pushes the promise and recomputes busy state, then pops it and recomputes again when the
        /// promise settles in any way. UpdateBusy raises OnBusyChanged only when IsBusy actually
        /// flips.
        /// </summary>
        private void AddBusy<T>(Promise<T, Error> promise)
        {
            busyTracker.AddToBusyStack(promise);
            UpdateBusy();
            promise.OnAlways += delegate
            {
                busyTracker.RemoveFromBusyStack(promise);
                UpdateBusy();
            };
        }

        /// <summary>
        /// Only the CREATE and UPGRADE actions reset the guest id. Any other value, null included,
        /// leaves it unchanged.
        /// </summary>
        private void CheckRenewGuestID(string accountAction)
        {
            switch (accountAction)
            {
                case "CREATE":
                case "UPGRADE":
                    guestID.ResetId();
                    break;
            }
        }

        /// <summary>
        /// Turns a session promise into a void promise. On success, the country code is taken from
        /// the session (a null session gives a null country), the account is marked logged in and
        /// stored, and only then is the promise fulfilled, so continuations see stored state.
        /// isBusy decides whether this promise counts toward IsBusy.
        /// </summary>
        private Promise<StingrayVoid, Error> InitializeLogOnPromise(Promise<Session, Error> communicationPromise, bool isBusy)
        {
            var promise = new Promise<StingrayVoid, Error>();

            if (isBusy)
            {
                AddBusy(promise);
            }

            communicationPromise.OnThen += delegate (Session newSession)
            {
                account.CountryCode = newSession?.CountryCode;
                account.IsLoggedIn = true;

                account.Store();
                promise.Fulfill(null);
            };

            communicationPromise.OnOtherwise += delegate (Error error)
            {
                promise.Fail(error);
            };

            return promise;
        }

        /// <summary>
        /// The repository always receives a plan, with null becoming the default value. Storage is
        /// flushed only when a logged-in account moves between premium and non-premium.
        /// </summary>
        private void OnAccountSubscriptionPlanChanged(SubscriptionPlan? oldPlan, SubscriptionPlan? newPlan)
        {
            subscriptionPlanRepository.SetSubscriptionPlan(newPlan.GetValueOrDefault());

            if (account.IsLoggedIn && oldPlan.Value.IsPremium() != newPlan.Value.IsPremium())
            {
                dataStorage.Flush();
            }
        }

        /// <summary>
        /// Shared by LogOff and the server-side logoff. It logs the account out, forgets saved
        /// product ids, turns off in-app messaging, drops the preference center and fully flushes
        /// storage.
        /// </summary>
        private void OnLogout()
        {
            account.Logout();
            SubscriptionModel.SavedProductIds = null;
            marketingCloudUtils.EnableInAppMessaging(false);
            UserPreferenceCenter = null;

            dataStorage.FullFlush();
        }

        /// <summary>
        /// Only a change away from a non-null provider flushes storage. For example, when a refresh
        /// switches provider A to B, SessionRefreshed first sets null, which flushes because the
        /// old value is A, and then assigns the fetched B, which does not flush because the old
        /// value is null.
        /// </summary>
        private void OnProviderChanged(Data.Model.Provider old, Data.Model.Provider value)
        {
            if (account.IsLoggedIn && old != null)
            {
                dataStorage.Flush();
            }
        }

        private void OnProviderList(Data.Model.ProviderListCollection providerListCollection)
        {
            ProviderListCollection = providerListCollection;
            providerPromise = null;
        }

        /// <summary>
        /// Runs OnLogout only if the account still counts as logged in.
        /// </summary>
        private void OnSessionLogOff()
        {
            if (account.IsLoggedIn)
            {
                OnLogout();
            }
        }

        /// <summary>
        /// While the account sleeps, Live and Timeshift put the session to sleep and Tuning wakes
        /// it; other states are ignored. The promises returned by these calls are discarded.
        /// </summary>
        private void OnTunedStateChanged(TunedState tuneState)
        {
            if (account.IsSleeping)
            {
                switch (tuneState)
                {
                    case TunedState.Live:
                    case TunedState.Timeshift:
                        login.Sleep();
                        break;
                    case TunedState.Tuning:
                        login.Awake();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The assignment goes through the binding, so OnProviderChanged runs with null as the old
        /// value.
        /// </summary>
        private void PromiseOnGetProvider(Data.Model.Provider provider)
        {
            account.Provider = provider;
        }

        /// <summary>
        /// Runs on every session refresh from the login service and reparses the account from the
        /// new session.
        /// </summary>
        private void SessionRefreshed(global::Communication.Galaxie.Model.Session newSession)
        {
            modelParserFactory.GetParser<ModelParserAccount>().Parse(account, newSession);
            account.CountryCode = newSession.CountryCode;

            // When a session carries no features, the previous list stays in place.
            if (newSession.Features != null)
            {
                var featureParser = modelParserFactory.GetParser<ModelParserFeature>();
                sessionFeatures = newSession.Features.Features.Select(feature => featureParser.Parse(feature)).ToList();
            }

            var providerId = newSession.Account.ProviderId;

            if (!string.IsNullOrEmpty(providerId))
            {
                // The provider is refetched only when the session's provider id differs from the
                // one already loaded.
                if (account.Provider == null || account.Provider.Id != providerId)
                {
                    IsProviderBeingFetched = true;

                    // Clearing the provider first means readers see no provider, rather than a
                    // stale one, while the fetch runs.
                    account.Provider = null;

                    var promise = remoteQuery.GetProviderWithSession();
                    promise.OnThen += PromiseOnGetProvider;
                    promise.OnAlways += delegate
                    {
                        IsProviderBeingFetched = false;
                    };
                }
            }
            else
            {
                // An empty provider id in the session removes the account's provider.
                account.Provider = null;
            }

            // If Sleep was called before the first refresh, its event was suppressed; it is raised
            // here instead, with the flag still true.
            if (!isInitialized)
            {
                isInitialized = true;

                if (account.IsSleeping)
                {
                    onSleepDelegate(this, EventArgs.Empty);
                    account.IsSleeping = true;
                }
            }
        }

        /// <summary>
        /// Compares against the tracker and raises OnBusyChanged only on a transition.
        /// </summary>
        private void UpdateBusy()
        {
            var isBusy = busyTracker.IsBusy;

            if (IsBusy != isBusy)
            {
                IsBusy = isBusy;
                OnBusyChanged();
            }
        }

        /// <summary>
        /// Stores the account on success without touching country, logged-in state or busy
        /// tracking.
        /// </summary>
        private Promise<StingrayVoid, Error> ValidateReceipt(Promise<Session, Error> communicationPromise)
        {
            var promise = new Promise<StingrayVoid, Error>();

            communicationPromise.OnThen += delegate (Session newSession)
            {
                account.Store();
                promise.Fulfill(null);
            };

            communicationPromise.OnOtherwise += delegate (Error error)
            {
                promise.Fail(error);
            };

            return promise;
        }
    }
}
