/*
 * Keeps the client's login session with the server and runs every outgoing request through a
 * nested request queue. The public log-on, link, upgrade, profile and receipt methods build a
 * request, queue it through RequestManagerDelegate, and pass any Session that comes back to
 * OnNewSession. OnNewSession swaps the stored session, updates the loggers, raises the refresh,
 * profile and current-profile events and restarts the activity timer. Before sending a
 * session-dependent request, the queue calls back into InjectSession, which refreshes the token
 * when it is invalid, expired or about to expire. A one-minute UI-thread timer stamps and stores
 * the session's last-event time. A session idle for two minutes or more has its end logged and is
 * replaced on refresh or wake.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request;
using Communication.Galaxie.Request.Implementation;
using Communication.Galaxie.Request.Parameters;
using Communication.Segment;
using MobileAPI.Model;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Utils;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie
{

    internal partial class SessionManager : ILogin, IProfile, ISessionProvider, IRequestManager, IGetSession, IDisposable
    {
        #region Constructors

        /// <summary>
        /// The two dependencies not checked here, galaxieCommunicator and errorNotifier, go
        /// straight to RequestManagerDelegate, whose constructor throws on null. userPreference is
        /// checked but not stored; it is only handed to Session. The request manager receives this
        /// instance as its ISessionProvider, so every queued session-dependent request calls back
        /// into InjectSession and ExpireSession. The Session is created before anything can be
        /// queued, so later code reads Session without null checks.
        /// </summary>
        public SessionManager(IUserPreference userPreference, ISystemTimeProvider timeProvider, IUIThreadQueue uiThread,
            IServerConfig serverConfig, IPhoenixLogger phoenixLogger, ISessionErrorManager sessionErrorManager,
            IGalaxieCommunicator galaxieCommunicator, IErrorNotifier errorNotifier, SegmentUserMonitor segmentUserMonitor)
        {
            if (userPreference == null)
                throw new ArgumentNullException(nameof(userPreference));
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.serverConfig = serverConfig ?? throw new ArgumentNullException(nameof(serverConfig));
            this.sessionErrorManager = sessionErrorManager ?? throw new ArgumentNullException(nameof(sessionErrorManager));
            this.phoenixLogger = phoenixLogger ?? throw new ArgumentNullException(nameof(phoenixLogger));
            this.segmentUserMonitor = segmentUserMonitor ?? throw new ArgumentNullException(nameof(segmentUserMonitor));

            this.requestManager = new RequestManagerDelegate(this, uiThread, serverConfig, phoenixLogger, galaxieCommunicator, errorNotifier);
            Session = new Session(timeProvider, userPreference);
            Session.Retrieve();
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Both read through to whichever Session object is current; OnNewSession replaces that
        /// object, so a cached SessionToken can go stale after any refresh or log-on.
        /// </summary>
        public bool IsSessionValid => Session.IsValid();
        public string SessionToken => Session.Token;

        #endregion

        #region ILogin implementation

        /// <summary>
        /// The add accessor ignores a handler that is already subscribed, so adding the same
        /// delegate twice still raises it once; remove is unconditional. The backing field starts
        /// as a no-op lambda, so GetInvocationList and the raising code never see null.
        /// </summary>
        public event Action<Error> OnCurrentProfileError
        {
            add
            {
                if (!currentProfileHandler.GetInvocationList().Contains(value as Action<Error>))
                    currentProfileHandler += value;
            }
            remove { currentProfileHandler -= value; }
        }

        /// <summary>
        /// Raised with a fresh empty collection on LogOff, and with the server's collection after
        /// profile calls and whenever a new session carries one.
        /// </summary>
        public event Action<ProfileCollection> OnProfilesUpdate
        {
            add
            {
                if (!profilesUpdateHandler.GetInvocationList().Contains(value as Action<ProfileCollection>))
                    profilesUpdateHandler += value;
            }
            remove { profilesUpdateHandler -= value; }
        }

        /// <summary>
        /// Raised only at the end of LogOff, after Session.Invalidate and the empty profile update.
        /// It is separate from IRequestManager.OnSessionLogOff, which the queue raises.
        /// </summary>
        public event Action OnSessionLogOff
        {
            add
            {
                if (!sessionLogOffHandler.GetInvocationList().Contains(value as Action))
                    sessionLogOffHandler += value;
            }
            remove { sessionLogOffHandler -= value; }
        }

        /// <summary>
        /// Raised by OnNewSession for every installed session: log-on, link, upgrade, refresh and
        /// profile responses that return a whole session.
        /// </summary>
        public event Action<Session> OnSessionRefreshed
        {
            add
            {
                if (!currentSessionRefreshedHandler.GetInvocationList().Contains(value as Action<Session>))
                    currentSessionRefreshedHandler += value;
            }
            remove { currentSessionRefreshedHandler -= value; }
        }

        /// <summary>
        /// The logger and analytics session are cleared and the timer is cancelled right away.
        /// Invalidation, the empty profile update and the log-off event run in OnAlways, so they
        /// happen whether the session-end request succeeds or fails. The returned promise is only
        /// ever fulfilled, never failed.
        /// </summary>
        public virtual Promise<StingrayVoid, Error> LogOff()
        {
            phoenixLogger.SetSessionInfo(null);
            segmentUserMonitor.SetSession(null);
            CancelTimer();
            var ans = new Promise<StingrayVoid, Error>();
            LogSessionEnd(true).OnAlways += () =>
            {
                Session.Invalidate();
                profilesUpdateHandler(new ProfileCollection());
                sessionLogOffHandler();
                ans.Fulfill(null);
            };
            return ans;
        }

        /// <summary>
        /// The public overload always uses a normal-priority refresh; priority refreshes come only
        /// from InjectSession for requests in the Session sequence.
        /// </summary>
        public virtual Promise<Session, Error> RefreshSession(bool forceNewSession, string from)
        {
            return RefreshSession(forceNewSession, false, from);
        }

        /// <summary>
        /// The session returned by the server is installed through OnNewSession before the caller's
        /// promise is fulfilled, so subscribers see the new session first. Errors pass through
        /// unchanged.
        /// </summary>
        public Promise<Session, Error> ApproveAgreements()
        {
            var baseAnswer = ApproveAgreementsRequest();
            var ans = new Promise<Session, Error>();
            baseAnswer.OnThen += newSession =>
            {
                OnNewSession(newSession, nameof(ApproveAgreements));
                ans.Fulfill(newSession);
            };
            baseAnswer.OnOtherwise += ans.Fail;
            return ans;
        }

        /// <summary>
        /// If there is no valid session, this only fulfils; the timer is not started.
        /// </summary>
        public Promise<StingrayVoid, Error> Awake()
        {
            var ans = new Promise<StingrayVoid, Error>();
            if (Session.IsValid())
            {
                // Example: last event stored at 10:00 by Sleep, woken at 10:03; the three-minute
                // gap is at least OLD_SESSION_DELAY, so a new session is forced and the timer
                // restarts through OnNewSession when the refresh succeeds. If the refresh fails,
                // the timer stays stopped.
                if (OLD_SESSION_DELAY <= timeProvider.Now() - Session.LastEventTimeStamp)
                {
                    var tmp = RefreshSession(true, false, "awake");
                    tmp.OnThen += s => ans.Fulfill(null);
                    tmp.OnOtherwise += ans.Fail;
                    return ans;
                }
                // Gap under two minutes: the session is kept and StartTimer also stamps the last
                // event as now.
                StartTimer();
            }
            ans.Fulfill(null);
            return ans;
        }

        /// <summary>
        /// Uses the create-user parameter with an email, unlike LogOnUser, which only signs in with
        /// username and password.
        /// </summary>
        public Promise<Session, Error> CreateLogOnUser(string username, string password, string email)
        {
            var ans = new Promise<Session, Error>();
            PromiseUserPassLogOn(username, password, email, ans);
            return ans;
        }

        /// <summary>
        /// The server returns only a ProfileCollection, so it replaces the cached collection
        /// directly. OnNewSession is not called, and neither the session nor the timer changes.
        /// </summary>
        public Promise<ProfileCollection, Error> CreateProfile()
        {
            var baseAnswer = CreateProfileRequest();
            var ans = new Promise<ProfileCollection, Error>();
            baseAnswer.OnThen += newProfileCollection =>
            {
                Session.ProfileCollection = newProfileCollection;
                profilesUpdateHandler(newProfileCollection);
                ans.Fulfill(newProfileCollection);
            };
            // Errors are routed through HookProfileErrorPromise with a label instead of failing
            // the promise directly.
            baseAnswer.OnOtherwise += error => HookProfileErrorPromise(ans, error, "Create Profile");
            return ans;
        }

        /// <summary>
        /// Delete returns a whole session, so it is installed through OnNewSession. A
        /// CurrentProfileDeleted response error therefore reaches OnCurrentProfileError, and the
        /// caller gets only the new profile collection.
        /// </summary>
        public Promise<ProfileCollection, Error> DeleteProfile(ProfileVersion profileVersion)
        {
            var baseAnswer = DeleteProfileRequest(profileVersion);
            var ans = new Promise<ProfileCollection, Error>();
            baseAnswer.OnThen += newSession =>
            {
                OnNewSession(newSession, nameof(DeleteProfileRequest));
                ans.Fulfill(newSession.ProfileCollection);
            };
            baseAnswer.OnOtherwise += error => HookProfileErrorPromise(ans, error, "Delete Profile");
            return ans;
        }

        #endregion

        #region ISessionProvider

        /// <summary>
        /// Standard dispose pattern; the only effect is replacing the four subscriber lists with
        /// no-op lambdas. The timer and request queue are not touched.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                currentProfileHandler = (d) => { };
                currentSessionRefreshedHandler = (d) => { };
                profilesUpdateHandler = (d) => { };
                sessionLogOffHandler = () => { };
            }
        }

        /// <summary>
        /// RequestManagerDelegate calls this when a request fails with InvalidSessionToken. The
        /// token comparison means a failure carrying an older token does not expire a session that
        /// has already been refreshed since.
        /// </summary>
        public void ExpireSession(string token)
        {
            if (Session.Token == token)
                Session.Expired();
        }

        /// <summary>
        /// Marks the current session expired with no token check, so the next session-dependent
        /// request makes InjectSession refresh.
        /// </summary>
        public void ExpireSessionForTest()
        {
            session.Expired();
        }

        /// <summary>
        /// Same handling as CreateProfile: the cached collection is replaced and announced without
        /// installing a session.
        /// </summary>
        public Promise<ProfileCollection, Error> GetProfileList()
        {
            var baseAnswer = GetProfileListRequest();
            var ans = new Promise<ProfileCollection, Error>();
            baseAnswer.OnThen += profileCollection =>
            {
                Session.ProfileCollection = profileCollection;
                profilesUpdateHandler(profileCollection);
                ans.Fulfill(profileCollection);
            };
            baseAnswer.OnOtherwise += ans.Fail;
            return ans;
        }

        /// <summary>
        /// OnNewSession is attached to the returned promise before ChainResultTo links it to the
        /// queue result. The upgrade's embedded Session is therefore installed when the answer
        /// arrives, while the caller still receives the full upgrade answer.
        /// </summary>
        public Promise<GuestUpgradeAppleAnswer, Error> GuestUpgradeToApple(string accessToken)
        {
            var guestUpgradeRequest = new GuestUpgradeToAppleRequest
            {
                AccessToken = accessToken,
                SupportedFeatures = serverConfig.SupportedFeatures,
                MobileNetworkName = serverConfig.SimCarrier,
            };

            var baseAnswer = requestManager.QueueRequest(guestUpgradeRequest);
            var ans = new Promise<GuestUpgradeAppleAnswer, Error>();
            ans.OnThen += answer =>
            {
                OnNewSession(answer.Session, nameof(GuestUpgradeToApple));
            };
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        /// <summary>
        /// Same flow as the Apple upgrade, with a Facebook access token.
        /// </summary>
        public Promise<GuestUpgradeFacebookAnswer, Error> GuestUpgradeToFacebook(string accessToken)
        {
            var guestUpgradeRequest = new GuestUpgradeToFacebookRequest
            {
                AccessToken = accessToken,
                SupportedFeatures = serverConfig.SupportedFeatures,
                MobileNetworkName = serverConfig.SimCarrier,
            };

            var baseAnswer = requestManager.QueueRequest(guestUpgradeRequest);
            var ans = new Promise<GuestUpgradeFacebookAnswer, Error>();
            ans.OnThen += answer =>
            {
                OnNewSession(answer.Session, nameof(GuestUpgradeToFacebook));
            };
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        /// <summary>
        /// This upgrade answers with a plain Session, so HookSessionPromise installs it, unlike the
        /// Apple and Facebook upgrades, which pull it out of a wrapper answer.
        /// </summary>
        public Promise<Session, Error> GuestUpgradeToUserPass(string email, string password)
        {
            var guestUpgradeRequest = new GuestUpgradeToUserPassRequest
            {
                UserName = email,
                Password = password,
                SupportedFeatures = serverConfig.SupportedFeatures,
                MobileNetworkName = serverConfig.SimCarrier,
            };

            var baseAnswer = requestManager.QueueRequest(guestUpgradeRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);

            return HookSessionPromise(ans, nameof(GuestUpgradeToUserPass));
        }

        /// <summary>
        /// The queue calls this for every session-dependent request just before sending. It
        /// resolves with the same request object, with Token filled in.
        /// </summary>
        public Promise<BaseRequest, Error> InjectSession(BaseRequest request)
        {
            var ans = new Promise<BaseRequest, Error>();

            Promise<Session, Error> getSessionPromise;
            // A refresh happens when there is no valid session, when it is expired, or when it
            // will expire soon and the one-minute cooldown in nextRefreshTime has passed.
            if (!Session.IsValid() ||
                Session.IsExpired() ||
                ShouldRefreshSession())
            {
                // Requests in the Session sequence get the priority refresh request; all other
                // requests use a normal refresh.
                getSessionPromise = RefreshSession(false, request.SequentialType == SequentialType.Session, "Inject Session for " + request.Path);
            }
            else
            {
                getSessionPromise = new Promise<Session, Error>();
                getSessionPromise.Fulfill(Session);
            }

            getSessionPromise.OnThen += answer =>
            {
                request.Token = answer.Token;
                ans.Fulfill(request);
            };
            getSessionPromise.OnOtherwise += error =>
            {
                // A failed refresh is tolerated while the existing session is still valid and
                // unexpired, for example a failed expire-soon refresh, so the request goes out
                // with the old token. Only when the session is unusable does the request itself
                // fail.
                if (!Session.IsValid() || Session.IsExpired())
                {
                    ans.Fail(error);
                    return;
                }

                request.Token = Session.Token;
                ans.Fulfill(request);
            };

            return ans;
        }

        /// <summary>
        /// Every Link* method queues its link request with the server's supported features and
        /// installs the returned session through HookSessionPromise, using its own name as the log
        /// label.
        /// </summary>
        public Promise<Session, Error> LinkFreeMode()
        {
            var promise = LinkAccountByFreeMode();

            return HookSessionPromise(promise, nameof(LinkFreeMode));
        }

        public Promise<Session, Error> LinkAutoDetectedProvider(string providerId)
        {
            var promise = LinkAccountByAutoDetectedProvider(providerId);

            return HookSessionPromise(promise, nameof(LinkAutoDetectedProvider));
        }

        public Promise<Session, Error> LinkProviderPairingCode(string pairingCode)
        {
            var promise = LinkAccountByPairingCodeRequest(pairingCode);

            return HookSessionPromise(promise, nameof(LinkProviderPairingCode));
        }

        public Promise<Session, Error> LinkProviderSSO(string operatorId, string operatorToken)
        {
            var promise = LinkAccountBySSORequest(operatorId, operatorToken);

            return HookSessionPromise(promise, nameof(LinkProviderSSO));
        }

        public Promise<Session, Error> LinkProviderWatermark(string operatorId, string watermark)
        {
            var promise = LinkAccountByWatermarkRequest(operatorId, watermark);

            return HookSessionPromise(promise, nameof(LinkProviderWatermark));
        }

        /// <summary>
        /// Only sends the OAuth log-out request: the local session, the timer and the log-off
        /// events are untouched, and the success payload is discarded.
        /// </summary>
        public Promise<StingrayVoid, Error> LogOffOAuth(string operatorId)
        {
            var ans = new Promise<StingrayVoid, Error>();
            var tmp = new LogoutOAuth
            {
                OperatorId = operatorId
            };
            var baseAnswer = requestManager.QueueRequest(tmp);
            baseAnswer.OnThen += model => ans.Fulfill(null);
            baseAnswer.OnOtherwise += ans.Fail;
            return ans;
        }

        /// <summary>
        /// Every LogOn* method delegates to a Promise*LogOn helper that stamps startTimeStamp
        /// first. The Session setter then copies that time onto the session installed when the
        /// log-on succeeds.
        /// </summary>
        public Promise<Session, Error> LogOnApple(string accessToken)
        {
            var ans = new Promise<Session, Error>();
            PromiseLogOnApple(accessToken, ans);
            return ans;
        }

        public Promise<Session, Error> LogOnBusinessUsernamePassword(string username, string password)
        {
            var ans = new Promise<Session, Error>();
            PromiseBusinessUsernamePasswordLogOn(username, password, ans);
            return ans;
        }

        public Promise<Session, Error> LogOnFacebook(string accessToken)
        {
            var ans = new Promise<Session, Error>();
            PromiseLogOnFacebook(accessToken, ans);
            return ans;
        }

        public Promise<Session, Error> LogOnGuestMode(string guestID)
        {
            var ans = new Promise<Session, Error>();
            PromiseGuestModeLogOn(guestID, ans);
            return ans;
        }

        public Promise<Session, Error> LogOnPinCode(string pinCode)
        {
            var ans = new Promise<Session, Error>();
            PromisePinCodeLogOn(pinCode, ans);
            return ans;
        }

        public Promise<Session, Error> LogOnUser(string username, string password)
        {
            var ans = new Promise<Session, Error>();
            PromiseUserPassLogOn(username, password, ans);
            return ans;
        }

        public Promise<Session, Error> LogOnUserDevice()
        {
            var ans = new Promise<Session, Error>();
            PromiseUserDeviceLogOn(ans);
            return ans;
        }

        /// <summary>
        /// Overwrites the in-memory token in place; nothing is stored and no events are raised.
        /// </summary>
        public void MakeSessionGarbage()
        {
            session.Token = "Test token just ignore it in the logs";
        }

        public Promise<ProfileCollection, Error> ResetProfile(ProfileVersion profileVersion)
        {
            var baseAnswer = ResetProfileRequest(profileVersion);
            // The null-conditional only protects the log label; a null profileVersion is still
            // sent in the request.
            return HookProfileCollectionPromise(baseAnswer, "reset profile " + profileVersion?.ProfileId);
        }

        /// <summary>
        /// Sends SelectPermanentProfile with a null ProfileVersion; the overload below sends a
        /// specific version.
        /// </summary>
        public Promise<ProfileCollection, Error> SelectPermanentProfile()
        {
            var baseAnswer = SelectPermanentProfileRequest(null);
            return HookProfileCollectionPromise(baseAnswer, "Select permanent profile");
        }

        public Promise<ProfileCollection, Error> SelectPermanentProfile(ProfileVersion profileVersion)
        {
            var baseAnswer = SelectPermanentProfileRequest(profileVersion);
            return HookProfileCollectionPromise(baseAnswer, "select permanent profile with version");
        }

        public Promise<ProfileCollection, Error> SelectProfile(ProfileVersion profileVersion)
        {

            // Selecting a profile is sent as a SwitchProfile request and answered with a whole
            // session, which HookProfileCollectionPromise installs.
            var baseAnswer = SwitchProfileRequest(profileVersion);
            return HookProfileCollectionPromise(baseAnswer, "Select profile with version");
        }

        /// <summary>
        /// Same install-then-fulfil flow as ApproveAgreements.
        /// </summary>
        public Promise<Session, Error> SendMarketingPreferences(IEnumerable<MailingListInfo> infos)
        {
            var baseAnswer = SendMarketingPreferencesRequest(infos);
            var ans = new Promise<Session, Error>();
            baseAnswer.OnThen += newSession =>
            {
                OnNewSession(newSession, nameof(SendMarketingPreferences));
                ans.Fulfill(newSession);
            };
            baseAnswer.OnOtherwise += ans.Fail;
            return ans;
        }

        /// <summary>
        /// Stopping the timer and stamping the last event now gives Awake the exact moment to
        /// measure idle time from. Example: sleep at 10:00 and wake at 10:01, and the session is
        /// kept; wake at 10:05, and a new one is forced.
        /// </summary>
        public void Sleep()
        {
            CancelTimer();
            UpdateLastEvent();
        }

        /// <summary>
        /// The start time is stamped before the request, so the session installed on success starts
        /// at this call.
        /// </summary>
        public Promise<Session, Error> StartGracePeriod(string operatorId)
        {
            startTimeStamp = timeProvider.Now();
            var answer = StartGracePeriodPromise(operatorId);

            return HookSessionPromise(answer, nameof(StartGracePeriod));
        }

        public Promise<Session, Error> StartStingrayTrial()
        {
            // No new startTimeStamp is taken here, so the installed session keeps the start time
            // of the last log-on or new-session refresh.
            var promise = StartStingrayTrialPromise();
            return HookSessionPromise(promise, nameof(StartStingrayTrial));
        }

        /// <summary>
        /// Name-only update: userSettings is sent as null.
        /// </summary>
        public Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, string name)
        {
            return UpdateProfileImpl(profileVersion, name, null);
        }

        /// <summary>
        /// Settings-only update sends an empty string as Name, not null, so the request differs
        /// from the name-only overload's null settings.
        /// </summary>
        public Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion,
            IDictionary<string, string> userSettings)
        {
            return UpdateProfileImpl(profileVersion, "", userSettings);
        }

        public Promise<ProfileCollection, Error> UpdateProfile(ProfileVersion profileVersion, string name,
            IDictionary<string, string> userSettings)
        {
            return UpdateProfileImpl(profileVersion, name, userSettings);
        }

        /// <summary>
        /// Receipt validation answers with a whole session, which is installed before the caller's
        /// promise is fulfilled.
        /// </summary>
        public Promise<Session, Error> ValidateReceipt(StoreSubscriptionParameter storeSubscriptionParameter)
        {
            var baseAnswer = ValidateReceiptRequest(storeSubscriptionParameter);
            var ans = new Promise<Session, Error>();
            baseAnswer.OnThen += newSession =>
            {
                OnNewSession(newSession, nameof(ValidateReceipt));
                ans.Fulfill(newSession);
            };
            baseAnswer.OnOtherwise += ans.Fail;
            return ans;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// Period of the activity timer in milliseconds: 60000 ms stamps and stores the last event
        /// once a minute while awake.
        /// </summary>
        public const long LAST_EVENT_UPDATE_RATE_MS = 60000;
        /// <summary>
        /// Idle gap that makes a session old. Awake and RefreshSession then start a new session,
        /// and LogSessionEnd adds the current and last-event times to its report.
        /// </summary>
        private static readonly TimeSpan OLD_SESSION_DELAY = TimeSpan.FromMinutes(2);
        /// <summary>
        /// Cooldown after any refresh attempt, successful or not, before an expire-soon session may
        /// trigger another refresh from InjectSession.
        /// </summary>
        public const long EXPIRE_SOON_REFRESH_DELAY_IN_MINUTES = 1;

        private readonly IPhoenixLogger phoenixLogger;
        private readonly SegmentUserMonitor segmentUserMonitor;
        private readonly IServerConfig serverConfig;
        private readonly ISessionErrorManager sessionErrorManager;
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUIThreadQueue uiThread;
        /// <summary>
        /// The handler fields start as no-op lambdas, so they are invoked without null checks and
        /// the dedupe in the event accessors always has an invocation list to search.
        /// </summary>
        private Action<Error> currentProfileHandler = (d) => { };
        private Action<Session> currentSessionRefreshedHandler = (d) => { };
        /// <summary>
        /// Token of the last session whose end was reported; LogSessionEnd skips a session whose
        /// token matches, so one session's end is not reported twice.
        /// </summary>
        private string lastSessionEndToken;
        /// <summary>
        /// Earliest time ShouldRefreshSession may allow an expire-soon refresh; starting at the
        /// epoch lets the first check pass.
        /// </summary>
        private DateTime nextRefreshTime = CommunicationConstants.EPOCH_TIME_ZERO;
        private Action<ProfileCollection> profilesUpdateHandler = (d) => { };
        private Session session;
        private readonly IRequestManager requestManager;
        private Action sessionLogOffHandler = () => { };
        /// <summary>
        /// Copied onto every session assigned through the Session property; log-ons, grace periods
        /// and new-session refreshes set it beforehand.
        /// </summary>
        private DateTime startTimeStamp;

        SessionInfo IGetSession.SessionInfo => Session.SessionInfo;

        /// <summary>
        /// The setter dereferences the new value, so a null session must not be assigned. It
        /// replaces whatever StartTimeStamp the incoming session had with the locally recorded
        /// start time.
        /// </summary>
        private Session Session
        {
            get { return session; }
            set
            {
                session = value;
                session.StartTimeStamp = startTimeStamp;
            }
        }

        /// <summary>
        /// This is the only log-on here that sets RetryType.None, so HTTP failure, timeout, Dynamo
        /// and unknown errors are not retried for it.
        /// </summary>
        private Promise<Session, Error> AppleLogOn(string accessToken)
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnAppleParameter { AuthorizationCode = accessToken },
                RetryType = RetryType.None
            };
            return InitializeLogOnRequest(loginRequest);
        }

        /// <summary>
        /// Like the other private *Request helpers below, this queues the request and chains the
        /// queue's DataModel result into a promise of the type the caller expects.
        /// </summary>
        private Promise<Session, Error> ApproveAgreementsRequest()
        {
            var agreementsRequest = new ApproveAgreements();
            var baseAnswer = requestManager.QueueRequest(agreementsRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        /// <summary>
        /// Removes the pending OnTimerFinished callback by passing the same method group that
        /// PostDelayed received, which stops the self-rescheduling chain.
        /// </summary>
        private void CancelTimer()
        {
            uiThread.Cancel(OnTimerFinished);
        }

        private Promise<Session, Error> CreateBusinessUsernamePasswordLogOn(string username, string password)
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnBusinessUsernamePasswordParameter { Username = username, Password = password },
            };
            return InitializeLogOnRequest(loginRequest);
        }

        private Promise<Session, Error> CreateGuestModeLogOn(string uniqueGuestID)
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnGuestModeParameter { UniqueGuestID = uniqueGuestID }
            };
            return InitializeLogOnRequest(loginRequest);
        }

        private Promise<Session, Error> CreatePinCodeLogOn(string pinCode)
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnPinCodeParameter { PinCode = pinCode }
            };
            return InitializeLogOnRequest(loginRequest);
        }

        private Promise<ProfileCollection, Error> CreateProfileRequest()
        {
            var createProfileRequest = new CreateProfile();
            var baseAnswer = requestManager.QueueRequest(createProfileRequest);
            var ans = new Promise<ProfileCollection, Error>();
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        private Promise<Session, Error> CreateUserDeviceLogOn()
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnUserDeviceParameter()
            };
            return InitializeLogOnRequest(loginRequest);
        }

        /// <summary>
        /// Account-creation variant: the parameter carries an email together with the credentials.
        /// </summary>
        private Promise<Session, Error> CreateUserPassLogOn(string username, string password, string email)
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnUserPassCreateParameter { Email = email, Username = username, Password = password }
            };
            return InitializeLogOnRequest(loginRequest);
        }

        private Promise<Session, Error> DeleteProfileRequest(ProfileVersion profileVersion)
        {
            var deleteProfileRequest = new DeleteProfile { ProfileVersion = profileVersion };
            var baseAnswer = requestManager.QueueRequest(deleteProfileRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        private Promise<Session, Error> FacebookLogOn(string accessToken)
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnFacebookParameter { AccessToken = accessToken }
            };
            return InitializeLogOnRequest(loginRequest);
        }

        private Promise<ProfileCollection, Error> GetProfileListRequest()
        {
            var getProfileListRequest = new GetProfileList();
            var baseAnswer = requestManager.QueueRequest(getProfileListRequest);
            var answer = new Promise<ProfileCollection, Error>();
            baseAnswer.ChainResultTo(answer);
            return answer;
        }

        /// <summary>
        /// Used by profile operations that answer with a whole session: the session is installed,
        /// the caller gets only its profile collection, and errors go through
        /// HookProfileErrorPromise with the given label.
        /// </summary>
        private Promise<ProfileCollection, Error> HookProfileCollectionPromise(Promise<Session, Error> profileSessionPromise, string from)
        {
            var ans = new Promise<ProfileCollection, Error>();

            profileSessionPromise.OnThen += newSession =>
            {
                OnNewSession(newSession, "HookProfileCollectionPromise: " + from);
                ans.Fulfill(newSession.ProfileCollection);
            };

            profileSessionPromise.OnOtherwise += error => HookProfileErrorPromise(ans, error, from);

            return ans;
        }

        /// <summary>
        /// Installs a successful session through OnNewSession, then fulfils. Errors pass straight
        /// through, and the "from" label only reaches analytics-data logs.
        /// </summary>
        private Promise<Session, Error> HookSessionPromise(Promise<Session, Error> sessionPromise, string from)
        {
            var ans = new Promise<Session, Error>();
            sessionPromise.OnThen += (newSession) =>
            {
                OnNewSession(newSession, "HookSessionPromise " + from);
                ans.Fulfill(newSession);
            };
            sessionPromise.OnOtherwise += ans.Fail;
            return ans;
        }

        /// <summary>
        /// Every log-on request gets the same client context: platform, product, app, language,
        /// device, features, carrier and IP address from serverConfig, plus the current client
        /// time.
        /// </summary>
        private Promise<Session, Error> InitializeLogOnRequest(LogOn request)
        {
            request.Platform = serverConfig.Platform;
            request.Product = serverConfig.Product;
            request.ClientTime = timeProvider.Now();
            request.ClientApp = serverConfig.ClientApp;
            request.Language = serverConfig.Language;
            request.DeviceId = serverConfig.DeviceId;
            request.SupportedFeatures = serverConfig.SupportedFeatures;
            request.MobileNetworkName = serverConfig.SimCarrier;
            request.ClientIP = serverConfig.IpAddress;

            var baseAnswer = requestManager.QueueRequest(request);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        private Promise<Session, Error> LinkAccountByFreeMode()
        {
            var linkRequest = new LinkAccountByFreeModeRequest
            {
                SupportedFeatures = serverConfig.SupportedFeatures
            };

            var baseAnswer = requestManager.QueueRequest(linkRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);

            return ans;
        }

        private Promise<Session, Error> LinkAccountByPairingCodeRequest(string pairingCode)
        {
            var linkRequest = new LinkAccountByPairingCode
            {
                PairingCode = pairingCode,
                SupportedFeatures = serverConfig.SupportedFeatures
            };

            var baseAnswer = requestManager.QueueRequest(linkRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);

            return ans;
        }

        private Promise<Session, Error> LinkAccountByAutoDetectedProvider(string providerId)
        {
            var linkRequest = new LinkAccountByAutoDetection
            {
                OperatorId = providerId,
                SupportedFeatures = serverConfig.SupportedFeatures
            };

            var baseAnswer = requestManager.QueueRequest(linkRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);

            return ans;
        }

        private Promise<Session, Error> LinkAccountBySSORequest(string operatorId, string operatorToken)
        {
            var linkRequest = new LinkAccountBySSO
            {
                OperatorId = operatorId,
                OperatorToken = operatorToken,
                SupportedFeatures = serverConfig.SupportedFeatures
            };

            var baseAnswer = requestManager.QueueRequest(linkRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);

            return ans;
        }

        private Promise<Session, Error> LinkAccountByWatermarkRequest(string operatorId, string watermark)
        {
            var linkRequest = new LinkAccountByWatermark
            {
                Operator = operatorId,
                Watermark = watermark,
                SupportedFeatures = serverConfig.SupportedFeatures
            };

            var baseAnswer = requestManager.QueueRequest(linkRequest);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);

            return ans;
        }

        /// <summary>
        /// Reports the end of the current session once per token, and resolves immediately when
        /// there is nothing to report.
        /// </summary>
        private Promise<StingrayVoid, Error> LogSessionEnd(bool fromLogOff)
        {
            bool resolved = false;
            var promise = new Promise<StingrayVoid, Error>();

            // Skips reporting when there is no valid session or this token's end was already
            // reported.
            if (Session.IsValid() && !Equals(Session.Token, lastSessionEndToken))
            {
                var lastEvent = Session.LastEventTimeStamp;
                // Start times earlier than EPOCH_TIME_ZERO are clamped to it, so an unset start
                // time yields a duration measured from the epoch rather than from
                // DateTime.MinValue.
                var begin = DateTime.Compare(Session.StartTimeStamp, CommunicationConstants.EPOCH_TIME_ZERO) < 0
                    ? CommunicationConstants.EPOCH_TIME_ZERO
                    : Session.StartTimeStamp;
                // Example: start 10:00, last event 10:25, so the reported duration is 25 minutes.
                // A last event earlier than the start gives a negative duration, and nothing is
                // sent.
                var duration = lastEvent - begin;
                var now = timeProvider.Now();

                if (TimeSpan.Zero <= duration)
                {
                    // The token is marked as reported before the request goes out, so even a
                    // failed report is not repeated for the same token.
                    lastSessionEndToken = Session.Token;
                    var logSessionEndRequest = new LogSessionEnd { Token = Session.Token, Duration = duration };

                    // Continuing the example, with now at 10:30 the five-minute gap exceeds
                    // OLD_SESSION_DELAY, so the report also carries the current time and the
                    // last-event time.
                    if (OLD_SESSION_DELAY <= now - lastEvent)
                    {
                        logSessionEndRequest.CurrentTime = now;
                        logSessionEndRequest.EventTime = lastEvent;
                    }

                    // On log-off the queue is reset first: sequences are cancelled, exclusive
                    // promises dropped and the session id bumped. The end report queued next
                    // therefore starts on fresh sequences and is not cancelled by that reset.
                    if (fromLogOff)
                    {
                        requestManager.LogOffSession();
                    }

                    var baseAnswer = requestManager.QueueRequest(logSessionEndRequest);
                    baseAnswer.OnThen += model => promise.Fulfill(null);
                    baseAnswer.OnOtherwise += promise.Fail;
                    resolved = true;

                }
            }

            // Every path that sends nothing still fulfils, so callers waiting on OnAlways in
            // LogOff and RefreshSession always continue.
            if (!resolved)
            {
                promise.Fulfill(null);
            }

            return promise;
        }

        /// <summary>
        /// Central place where any server-issued session is installed; every public operation that
        /// gets a session back passes through here.
        /// </summary>
        private void OnNewSession(Session newSession, string from)
        {
            Session = newSession;
            phoenixLogger.SetSessionInfo(Session.SessionInfo);
            // A failure while handing the session to the analytics user monitor is logged and does
            // not stop the rest of the installation.
            try
            {
                segmentUserMonitor.SetSession(Session);
            }
            catch (Exception ex)
            {
                phoenixLogger.Log(new LogBadIdentify { Info = ex.Message, Stack = ex.StackTrace, Message = "Crash while saving user Identity" });
            }

            // Missing or empty analytics data is only logged, tagged with the caller's label; the
            // session is still installed.
            if (newSession?.AnalyticsData == null)
            {
                phoenixLogger.Log(new LogBadAnalyticData { From = from, Message = "AnalyticsData is NULL" });
            }
            else if (newSession.AnalyticsData.AnalyticsItems?.Count == 0)
            {
                phoenixLogger.Log(new LogBadAnalyticData { From = from, Message = "AnalyticsData is Empty" });
            }

            // Subscribers are told of the new session before the timer restarts, and before the
            // profile update and current-profile error.
            currentSessionRefreshedHandler(Session);
            StartTimer();

            if (newSession.ProfileCollection != null)
                profilesUpdateHandler(newSession.ProfileCollection);

            // The server can report that the current profile was deleted or reset; either one is
            // raised to OnCurrentProfileError as the matching client error type.
            switch (newSession.ResponseError)
            {
                case ResponseError.CurrentProfileDeleted:
                    currentProfileHandler(new Error { ErrorType = ErrorType.CurrentProfileIdWasDeleted });
                    break;
                case ResponseError.CurrentProfileReset:
                    currentProfileHandler(new Error { ErrorType = ErrorType.CurrentProfileIdWasReset });
                    break;
            }
        }

        /// <summary>
        /// Every refresh error goes to the session error manager first. The listed types are
        /// treated as temporary and keep the current session; any other type is logged and triggers
        /// a full LogOff.
        /// </summary>
        private Promise<StingrayVoid, Error> OnRefreshSessionTokenError(Error error, string from)
        {
            sessionErrorManager.NotifySessionError(error);
            Promise<StingrayVoid, Error> ans = null;

            switch (error.ErrorType)
            {
                case ErrorType.RoppFindFailed:
                case ErrorType.RoppBuildFailed:
                case ErrorType.DynamoDbLowThroughput:
                case ErrorType.GeoBlockingKeepInitializingError:
                case ErrorType.GeoBlockingSessionNotFound:
                case ErrorType.Maintenance:
                    break;
                default:
                    phoenixLogger.Log(new LogRefreshError
                    {
                        CorrelationID = error.LogErrorInfo?.CorrelationID,
                        Message = $"Refresh failed with Error:{error.ErrorType}",
                        Info = error.LogErrorInfo?.Info,
                        From = from
                    });
                    ans = LogOff();
                    break;
            }

            // For kept sessions an already-fulfilled promise is returned, so the caller's OnAlways
            // runs right away.
            if (ans == null)
            {
                ans = new Promise<StingrayVoid, Error>();
                ans.Fulfill(null);
            }

            return ans;
        }

        /// <summary>
        /// Reschedules itself after each stamp, so while awake the last event is stored every
        /// LAST_EVENT_UPDATE_RATE_MS until CancelTimer removes the pending call.
        /// </summary>
        private void OnTimerFinished()
        {
            UpdateLastEvent();
            uiThread.PostDelayed(OnTimerFinished, LAST_EVENT_UPDATE_RATE_MS);
        }

        private void PromiseBusinessUsernamePasswordLogOn(string username, string password, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = CreateBusinessUsernamePasswordLogOn(username, password);

            HookSessionPromise(answer, "BusinessUsernamePasswordLogOn")
                .ChainResultTo(promise);
        }

        private void PromiseGuestModeLogOn(string uniqueGuestID, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = CreateGuestModeLogOn(uniqueGuestID);

            HookSessionPromise(answer, "GuestModeLogOn")
                .ChainResultTo(promise);
        }

        private void PromiseLogOnApple(string accessToken, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = AppleLogOn(accessToken);

            answer.OnThen += (newSession) =>
            {
                OnNewSession(newSession, nameof(LogOnApple));
            };

            answer.ChainResultTo(promise);
        }

        private void PromiseLogOnFacebook(string accessToken, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = FacebookLogOn(accessToken);

            answer.OnThen += (newSession) =>
            {
                OnNewSession(newSession, nameof(LogOnFacebook));
            };

            answer.ChainResultTo(promise);
        }

        private void PromisePinCodeLogOn(string pinCode, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = CreatePinCodeLogOn(pinCode);

            HookSessionPromise(answer, "PinCodeLogOn")
                .ChainResultTo(promise);
        }

        /// <summary>
        /// Sends the refresh and settles the caller's promise.
        /// </summary>
        private void PromiseRefreshSessionToken(bool usePriotaryCall, bool isNewSession, Promise<Session, Error> promise, string from)
        {
            var answer = RefreshSessionToken(isNewSession, usePriotaryCall);

            answer.OnThen += (newSession) =>
            {
                OnNewSession(newSession, "refresh from " + from);
                // On success, the session is installed first, then the next expire-soon refresh is
                // pushed one minute out.
                nextRefreshTime = timeProvider.Now().AddMinutes(EXPIRE_SOON_REFRESH_DELAY_IN_MINUTES);
                promise.Fulfill(newSession);
            };

            answer.OnOtherwise += (error) =>
            {
                // The cooldown is set on failure too, so failing expire-soon refreshes are not
                // retried by every request. The caller's promise fails only after any resulting
                // LogOff has finished.
                nextRefreshTime = timeProvider.Now().AddMinutes(EXPIRE_SOON_REFRESH_DELAY_IN_MINUTES);
                OnRefreshSessionTokenError(error, from).OnAlways += () =>
                {
                    promise.Fail(error);
                };
            };
        }

        private void PromiseUserDeviceLogOn(Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = CreateUserDeviceLogOn();

            HookSessionPromise(answer, nameof(CreateUserDeviceLogOn))
                .ChainResultTo(promise);
        }

        private void PromiseUserPassLogOn(string username, string password, Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = UserPassLogOn(username, password);

            HookSessionPromise(answer, nameof(UserPassLogOn))
                .ChainResultTo(promise);
        }

        private void PromiseUserPassLogOn(string username, string password, string email,
            Promise<Session, Error> promise)
        {
            startTimeStamp = timeProvider.Now();
            var answer = CreateUserPassLogOn(username, password, email);

            HookSessionPromise(answer, nameof(UserPassLogOn) + " with email")
                .ChainResultTo(promise);
        }

        /// <summary>
        /// Fails at once with NoValidSession when there is nothing to refresh. Otherwise it either
        /// renews the token or ends the old session and asks for a new one.
        /// </summary>
        private Promise<Session, Error> RefreshSession(bool forceNewSession, bool usePriotaryCall, string from)
        {
            var ans = new Promise<Session, Error>();

            if (!Session.IsValid())
            {
                ans.Fail(new Error
                {
                    ErrorType = ErrorType.NoValidSession,
                    Message = "There's no session to refresh"
                });
                return ans;
            }

            // Example: last event 10:00, refresh requested at 10:02. The gap equals
            // OLD_SESSION_DELAY, so the old session's end is reported and a new session is
            // requested even without forceNewSession.
            if (forceNewSession || OLD_SESSION_DELAY <= timeProvider.Now() - Session.LastEventTimeStamp)
            {
                LogSessionEnd(false).OnAlways += () =>
                {
                    // After the end report, the start time and last event are reset to now and
                    // stored before the new-session refresh is sent. The installed session then
                    // starts at this moment.
                    startTimeStamp = timeProvider.Now();
                    UpdateLastEvent();
                    PromiseRefreshSessionToken(usePriotaryCall, true, ans, from);
                };
            }
            else
            {
                PromiseRefreshSessionToken(usePriotaryCall, false, ans, from);
            }

            return ans;
        }

        /// <summary>
        /// Builds a normal or priority refresh request from the current token and client context;
        /// NewSession tells the server whether to open a new session or renew the token.
        /// </summary>
        private Promise<Session, Error> RefreshSessionToken(bool newSession, bool usePriotaryCall)
        {
            var ans = new Promise<Session, Error>();
            var refreshRequest = usePriotaryCall ?
                (LoginRefresh)new PriorityLoginRefresh() : new LoginRefresh();
            refreshRequest.OldToken = Session.Token;
            refreshRequest.Language = serverConfig.Language;
            refreshRequest.NewSession = newSession;
            refreshRequest.ClientTime = timeProvider.Now();
            refreshRequest.SupportedFeatures = serverConfig.SupportedFeatures;
            refreshRequest.MobileNetworkName = serverConfig.SimCarrier;
            refreshRequest.ClientIP = serverConfig.IpAddress;

            var baseAnswer = requestManager.QueueRequest(refreshRequest);
            baseAnswer.ChainResultTo(ans);

            return ans;
        }

        private Promise<Session, Error> ResetProfileRequest(ProfileVersion profileVersion)
        {
            var resetProfileRequest = new ResetProfile { ProfileVersion = profileVersion };
            var baseAnswer = requestManager.QueueRequest(resetProfileRequest);
            var answer = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(answer);
            return answer;
        }

        private Promise<Session, Error> SelectPermanentProfileRequest(ProfileVersion profileVersion)
        {
            var selectPermanentProfile = new SelectPermanentProfile { ProfileVersion = profileVersion };
            var baseAnswer = requestManager.QueueRequest(selectPermanentProfile);
            var ans = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        private Promise<Session, Error> SendMarketingPreferencesRequest(IEnumerable<MailingListInfo> infos)
        {
            var preferencesRequest = new SendMarketingCommunicationPreferences { MailingListInfos = infos };
            var baseAnswer = requestManager.QueueRequest(preferencesRequest);
            var session = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(session);
            return session;
        }

        /// <summary>
        /// Example: a refresh attempt at 10:00 sets nextRefreshTime to 10:01. An expire-soon
        /// session is then sent unchanged at 10:00:30, but triggers a refresh again from 10:01 on.
        /// </summary>
        private bool ShouldRefreshSession()
        {
            return Session.WillExpireSoon() && nextRefreshTime <= timeProvider.Now();
        }

        private Promise<Session, Error> StartGracePeriodPromise(string operatorId)
        {
            var request = new StartGracePeriod { Operator = operatorId };
            var baseAnswer = requestManager.QueueRequest(request);
            var answer = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(answer);
            return answer;
        }

        private Promise<Session, Error> StartStingrayTrialPromise()
        {
            // Client time here comes from DateTime.Now, not from the injected time provider used
            // by the other requests.
            var request = new StartStingrayTrial { ClientTime = DateTime.Now };
            var baseAnswer = requestManager.QueueRequest(request);
            var answer = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(answer);
            return answer;
        }

        /// <summary>
        /// Cancelling first keeps exactly one timer chain pending even when StartTimer runs on
        /// every new session. The last event is also stamped immediately rather than a minute
        /// later.
        /// </summary>
        private void StartTimer()
        {
            CancelTimer();
            uiThread.PostDelayed(OnTimerFinished, LAST_EVENT_UPDATE_RATE_MS);
            UpdateLastEvent();
        }

        private Promise<Session, Error> SwitchProfileRequest(ProfileVersion profileVersion)
        {
            var switchProfile = new SwitchProfile { ProfileVersion = profileVersion };
            var baseAnswer = requestManager.QueueRequest(switchProfile);
            var answer = new Promise<Session, Error>();
            baseAnswer.ChainResultTo(answer);
            return answer;
        }

        /// <summary>
        /// Stamps the current session and persists it with Store, so the idle gap is measured from
        /// the last stored activity.
        /// </summary>
        private void UpdateLastEvent()
        {
            Session.LastEventTimeStamp = timeProvider.Now();
            Session.Store();
        }

        /// <summary>
        /// The update answers with one UserProfile, not a session. It replaces the profile with the
        /// same id at the same position in the cached collection, then announces that collection.
        /// </summary>
        private Promise<ProfileCollection, Error> UpdateProfileImpl(ProfileVersion profileVersion, string name, IDictionary<string, string> userSettings)
        {
            var baseAnswer = UpdateProfileRequest(profileVersion, name, userSettings);
            var ans = new Promise<ProfileCollection, Error>();

            baseAnswer.OnThen += newProfile =>
            {
                var profileCollection = Session.ProfileCollection;
                // First throws inside the callback if the cached collection has no profile with
                // the returned id, and the caller's promise is then not fulfilled by this handler.
                var oldProfile = profileCollection.Profiles.First(
                    profile => newProfile.ProfileVersion.ProfileId == profile.ProfileVersion.ProfileId);
                var index = profileCollection.Profiles.IndexOf(oldProfile);
                profileCollection.Profiles.RemoveAt(index);
                profileCollection.Profiles.Insert(index, newProfile);
                profilesUpdateHandler(profileCollection);
                ans.Fulfill(profileCollection);
            };

            baseAnswer.OnOtherwise += error => HookProfileErrorPromise(ans, error, "Update profile");

            return ans;
        }

        private Promise<UserProfile, Error> UpdateProfileRequest(ProfileVersion profileVersion, string name = null, IDictionary<string, string> userSettings = null)
        {
            var updateProfileRequest = new UpdateProfile
            {
                ProfileVersion = profileVersion,
                Name = name,
                UserSettings = userSettings
            };
            var baseAnswer = requestManager.QueueRequest(updateProfileRequest);
            var ans = new Promise<UserProfile, Error>();
            baseAnswer.ChainResultTo(ans);
            return ans;
        }

        private Promise<Session, Error> UserPassLogOn(string username, string password)
        {
            var loginRequest = new LogOn
            {
                LogOnParameter = new LogOnUserPassParameter { Username = username, Password = password }
            };
            return InitializeLogOnRequest(loginRequest);
        }

        private Promise<Session, Error> ValidateReceiptRequest(StoreSubscriptionParameter storeSubscriptionParameter)
        {
            var logOnContinue = new CreateStoreSubscription
            {
                StoreSubscriptionParameter = storeSubscriptionParameter
            };
            var requestResult = requestManager.QueueRequest(logOnContinue);
            var answer = new Promise<Session, Error>();
            requestResult.ChainResultTo(answer);
            return answer;
        }

        #endregion

        /// <summary>
        /// The explicit IRequestManager members forward to the nested delegate, so outside code
        /// that holds this class as IRequestManager uses the same queue as the session logic.
        /// </summary>
        void IRequestManager.CancelSequence(SequentialType type)
        {
            requestManager.CancelSequence(type);
        }

        void IRequestManager.LogOffSession()
        {
            requestManager.LogOffSession();
        }

        Promise<DataModel, Error> IRequestManager.QueueRequest(BaseRequest request)
        {
            return requestManager.QueueRequest(request);
        }

        event EventHandler IRequestManager.OnSessionLogOff
        {
            add => requestManager.OnSessionLogOff += value;
            remove => requestManager.OnSessionLogOff -= value;
        }

        /// <summary>
        /// Orders requests per SequentialType and drops repeats per Exclusivity. Each sequence is a
        /// chain of promises: Tail is the last queued request, and Head is the one most recently
        /// sent. A session id counter discards answers that arrive after a log-off.
        /// </summary>
        private class RequestManagerDelegate : IRequestManager
        {
            private readonly IGalaxieCommunicator galaxieCommunicator;
            private readonly IErrorNotifier errorNotifier;
            private readonly IPhoenixLogger phoenixLogger;
            private readonly IServerConfig serverConfig;
            private readonly ISessionProvider sessionProvider;
            private readonly IUIThreadQueue uiThread;
            /// <summary>
            /// One pending promise per non-Free exclusivity. While it is unresolved, a repeat
            /// request gets that same promise, and the repeat's own request object is never sent.
            /// </summary>
            private readonly IDictionary<Exclusivity, Promise<DataModel, Error>> exclusivePromises = new Dictionary<Exclusivity, Promise<DataModel, Error>>();
            /// <summary>
            /// Head and tail per sequence type. QueueRequest indexes this directly, so every type
            /// used must have had a head created.
            /// </summary>
            private readonly IDictionary<SequentialType, Pair> sequentialPromises = new Dictionary<SequentialType, Pair>();
            private EventHandler onSessionLogOff = (d, i) => { };
            /// <summary>
            /// Generation number checked by SendRequestAsync; LogOffSession increments it so
            /// answers to older requests are cancelled.
            /// </summary>
            private int sessionId = 1;

            public RequestManagerDelegate(ISessionProvider sessionProvider,
                IUIThreadQueue uiThread,
                IServerConfig serverConfig,
                IPhoenixLogger phoenixLogger,
                IGalaxieCommunicator galaxieCommunicator,
                IErrorNotifier errorNotifier)
            {
                this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
                this.sessionProvider = sessionProvider ?? throw new ArgumentNullException(nameof(sessionProvider));
                this.serverConfig = serverConfig ?? throw new ArgumentNullException(nameof(serverConfig));
                this.phoenixLogger = phoenixLogger ?? throw new ArgumentNullException(nameof(phoenixLogger));
                this.galaxieCommunicator = galaxieCommunicator ?? throw new ArgumentNullException(nameof(galaxieCommunicator));
                this.errorNotifier = errorNotifier ?? throw new ArgumentNullException(nameof(errorNotifier));

                // Creates an already-fulfilled head for each index from zero up to the enum's
                // declared field count, before any request is queued.
                var count = typeof(SequentialType).GetTypeInfo().DeclaredFields.Count();
                for (var i = 0; i < count; ++i)
                {
                    CreateNewHead((SequentialType)i);
                }
            }

            /// <summary>
            /// Same dedupe as the outer events: a handler already present is not added again.
            /// </summary>
            public event EventHandler OnSessionLogOff
            {
                add
                {
                    if (!onSessionLogOff.GetInvocationList().Contains(value as EventHandler))
                        onSessionLogOff += value;
                }
                remove { onSessionLogOff -= value; }
            }

            //NOTE: This can cause rubberbanding between the sessionProvider and the requestManager, use with caution
            public void CancelSequence(SequentialType type)
            {
                var currentHead = sequentialPromises[type].Head;
                if (!currentHead.IsResolved())
                {
                    currentHead.Cancel();
                }
                CreateNewHead(type);
            }

            /// <summary>
            /// Resets every non-Free sequence and forgets exclusive promises. Incrementing
            /// sessionId makes any request still awaiting the server cancel its promise instead of
            /// resolving it.
            /// </summary>
            public void LogOffSession()
            {
                var count = typeof(SequentialType).GetTypeInfo().DeclaredFields.Count();
                for (var i = 0; i < count; ++i)
                {
                    var currentType = (SequentialType)i;
                    if (currentType != SequentialType.Free)
                        CancelSequence(currentType);
                }
                exclusivePromises.Clear();
                sessionId++;
                NotifySessionLogOff();
            }

            /// <summary>
            /// Example: two requests with the same non-Free exclusivity queued back to back both
            /// receive the first promise. Once that promise is resolved, the next such request
            /// creates a new one.
            /// </summary>
            public Promise<DataModel, Error> QueueRequest(BaseRequest request)
            {
                Promise<DataModel, Error> promise;
                var exclusivity = request.Exclusivity;
                var sequentialType = request.SequentialType;

                exclusivePromises.TryGetValue(exclusivity, out promise);
                var sequentialPair = sequentialPromises[sequentialType];

                if (promise != null && promise.IsResolved())
                {
                    exclusivePromises.Remove(exclusivity);
                    promise = null;
                }

                if (promise == null)
                {
                    promise = new Promise<DataModel, Error>();

                    // The new request waits for the current tail. When the tail succeeds,
                    // ChainRequest marks this request as head and sends it.
                    sequentialPair.Tail.OnThen += model => ChainRequest(request, promise);
                    // When the request ahead fails, this one is sent anyway only if its sequence
                    // type allows continuing; otherwise it fails with the same error without being
                    // sent.
                    sequentialPair.Tail.OnOtherwise += error =>
                    {
                        if (BaseRequest.CanContinueOnSequenceFail(sequentialType))
                        {
                            ChainRequest(request, promise);
                        }
                        else
                        {
                            promise.Fail(error);
                        }
                    };

                    // Free requests are never recorded, so identical Free requests are all sent.
                    if (exclusivity != Exclusivity.Free)
                        exclusivePromises.Add(exclusivity, promise);

                    // Free requests leave the tail at the pre-fulfilled head, so each one is sent
                    // right away rather than waiting for other Free requests.
                    if (sequentialType != SequentialType.Free)
                    {
                        sequentialPair.Tail = promise;
                        promise.OnOtherwise += error =>
                        {
                            // If the failed request is still the last in its sequence, the
                            // sequence restarts with a fulfilled head, so the next request is not
                            // failed by this error.
                            if (promise == sequentialPromises[sequentialType].Tail)
                                CreateNewHead(sequentialType);
                        };
                    }
                }

                return promise;
            }

            /// <summary>
            /// InvalidSessionToken is retried for any session-dependent request regardless of its
            /// RetryType. The other four error types are retried only when the request's RetryType
            /// carries the matching flag.
            /// </summary>
            private static bool IsRetryableError(ErrorType errorType, BaseRequest request)
            {
                var retryType = request.RetryType;

                if ((errorType == ErrorType.InvalidSessionToken && request.IsSessionDependant) ||
                    (errorType == ErrorType.HttpRequestFailed && retryType.HasFlag(RetryType.HttpFailed)) ||
                    (errorType == ErrorType.HttpTimeout && retryType.HasFlag(RetryType.HttpTimeout)) ||
                    (errorType == ErrorType.DynamoDbLowThroughput && retryType.HasFlag(RetryType.Dynamo)) ||
                    (errorType == ErrorType.UnknownError && retryType.HasFlag(RetryType.UnknownError)))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Timeouts, bad credentials and double submits still notify and fail, but are not sent
            /// to the error log.
            /// </summary>
            private static bool ShouldLogError(Error error)
            {
                switch (error.ErrorType)
                {
                    case ErrorType.HttpTimeout:
                    case ErrorType.InvalidCredentials:
                    case ErrorType.DoubleSubmit:
                        return false;
                    default:
                        return true;
                }
            }

            /// <summary>
            /// The head is updated before sending, so CancelSequence cancels the request that is
            /// actually in flight.
            /// </summary>
            private void ChainRequest(BaseRequest request, Promise<DataModel, Error> promise)
            {
                sequentialPromises[request.SequentialType].Head = promise;
                SendRequest(request).ChainResultTo(promise);
            }

            /// <summary>
            /// A single already-fulfilled promise acts as both head and tail, so the first request
            /// chained to it is sent immediately.
            /// </summary>
            private void CreateNewHead(SequentialType type)
            {
                var fakeFirstRequestDone = new Promise<DataModel, Error>();
                fakeFirstRequestDone.Fulfill(new DataModel()); // fake first task so we actually process every task
                sequentialPromises[type] = new Pair
                {
                    Head = fakeFirstRequestDone,
                    Tail = fakeFirstRequestDone
                };
            }

            private void NotifySessionLogOff()
            {
                onSessionLogOff(this, EventArgs.Empty);
            }

            /// <summary>
            /// Retries happen only while RetryCount is under MAX_RETRY; the same promise is kept,
            /// so callers see only the final outcome.
            /// </summary>
            private void OnRequestError(Error error, BaseRequest request, Promise<DataModel, Error> promise)
            {
                if (IsRetryableError(error.ErrorType, request) &&
                    request.RetryCount < BaseRequest.MAX_RETRY)
                {
                    // Expiring the session that sent the bad token makes the retry's InjectSession
                    // request a fresh token.
                    if (error.ErrorType == ErrorType.InvalidSessionToken)
                    {
                        sessionProvider.ExpireSession(request.Token);
                    }

                    // Backoff example: RetryCount 0, 1 and 2 wait BASE_RETRY_DELAY times 1, 2 and
                    // 4, each capped at MAX_RETRY_DELAY. Dynamo throughput errors always wait the
                    // maximum.
                    var retryDelay = BaseRequest.MAX_RETRY_DELAY;

                    if (error.ErrorType != ErrorType.DynamoDbLowThroughput)
                    {
                        retryDelay = BaseRequest.BASE_RETRY_DELAY * (int)Math.Pow(2, request.RetryCount);
                        retryDelay = Math.Min(retryDelay, BaseRequest.MAX_RETRY_DELAY);
                    }

                    request.RetryCount++;
                    // The retry goes through SendRequest again, so the session is re-injected; the
                    // request keeps its sequence position because no new queue entry is made.
                    uiThread.PostDelayed(() => { SendRequest(request).ChainResultTo(promise); }, retryDelay);
                    return;
                }

                // Errors that are not retried, or have run out of retries, are reported to the
                // error notifier before the promise fails.
                errorNotifier.NotifyError(error);

                if (ShouldLogError(error))
                {
                    var errorLogInfo = error.LogErrorInfo;
                    errorLogInfo.AppContext = serverConfig;
                    phoenixLogger.Log(errorLogInfo);
                }

                promise.Fail(error);
            }

            /// <summary>
            /// The session id is captured before awaiting the server. If a log-off bumps it in the
            /// meantime, both answers and request errors cancel the promise instead of resolving
            /// it. Only GalaxieRequestException is handled here.
            /// </summary>
            private async Task SendRequestAsync(BaseRequest request, Promise<DataModel, Error> promise)
            {
                int currentRequestSessionId = sessionId;

                try
                {
                    var answer = await galaxieCommunicator.SendAsync(request);
                    if (sessionId == currentRequestSessionId)
                    {
                        promise.Fulfill(answer);
                    }
                    else
                    {
                        promise.Cancel();
                    }
                }
                catch (GalaxieRequestException ex)
                {
                    if (sessionId == currentRequestSessionId)
                    {
                        OnRequestError(ex.Error, request, promise);
                    }
                    else
                    {
                        promise.Cancel();
                    }
                }
            }

            /// <summary>
            /// Session-dependent requests get their token through InjectSession first; if that
            /// fails, the promise fails and nothing is sent.
            /// </summary>
            private Promise<DataModel, Error> SendRequest(BaseRequest baseRequest)
            {
                var promise = new Promise<DataModel, Error>();
                Promise<BaseRequest, Error> requestPromise;
                if (baseRequest.IsSessionDependant)
                {
                    requestPromise = sessionProvider.InjectSession(baseRequest);
                }
                else
                {
                    requestPromise = new Promise<BaseRequest, Error>();
                    requestPromise.Fulfill(baseRequest);
                }

                requestPromise.OnOtherwise += promise.Fail;
                requestPromise.OnThen += async (request) => await SendRequestAsync(request, promise);

                return promise;
            }

            /// <summary>
            /// Head and Tail of one sequence: Tail is where the next queued request attaches, and
            /// Head is the request most recently handed to SendRequest.
            /// </summary>
            private class Pair
            {
                public Promise<DataModel, Error> Head { get; set; }
                public Promise<DataModel, Error> Tail { get; set; }
            }
        }
    }
}
