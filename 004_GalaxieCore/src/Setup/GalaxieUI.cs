/*
 * Wires the app's account, login, profile, settings and rating services into the application
 * lifecycle. The constructor keeps every injected service in an InstanceHolder and stores most of
 * them in fields as well. Initialize subscribes to background, account, tuning and sleep events,
 * migrates an old preference key, and links profile user settings with app settings in both
 * directions. After that, background changes drive Awake and Sleep, and Awake shows either a
 * grace-period message or the account manager's error. Whether login sleeps depends on whether a
 * channel is tuned, so it is decided both when the account manager sleeps and when the tuned state
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.Player;

using Galaxie.Core.Page.Toast;
using Galaxie.Core.PlayerHelper;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI;
using Stingray.UI.Rating;
using Stingray.UI.Utils;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Core.API.Utils;
using UserProfile = Galaxie.Core.Data.Model.UserProfile;

namespace Galaxie.Core.Setup
{
    public class GalaxieUI : IDisposable
    {
        /// <summary>
        /// Lives as long as this object; the value returned by Hold is what each readonly field
        /// below is assigned.
        /// </summary>
        private readonly InstanceHolder instanceHolder = new InstanceHolder();
        private readonly IAccount account;

        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;

        private readonly IAppBackgroundManager appBackgroundManager;
        private readonly IAppRatingService appRatingService;
        private readonly IAppSettings appSettings;
        private readonly ICommandManager commandManager;
        private readonly IFavoriteManager favoriteManager;
        private readonly IGracePeriodValidator gracePeriodValidator;
        private readonly ILineupManager lineupManager;
        private readonly ILogEvents logEvents;
        private readonly ILogin login;
        private readonly IPlayerState playerState;
        private readonly IProductionBuild productionBuild;
        private readonly IProfileManager profileManager;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISubscriptionFlowManager subscriptionFlowManager;
        private readonly IUserPreference userPreference;

        public GalaxieUI(IUserPreference userPreference, IAccountManager accountManager, IAccount account,
            IAlertMessage alertMessage, IAppSettings appSettings, ILogEvents logEvents, IAppRatingService appRatingService,
            IPlayerState playerState, ICommandManager commandManager, IFavoriteManager favoriteManager,
            IGracePeriodValidator gracePeriodValidator, IProfileManager profileManager, ILogin login,
            ILineupManager lineupManager, IMusicMonitor musicMonitor, FeatureLoader featureLoader,
            IPlayerTuner playerTuner, ISubscriptionFlowManager subscriptionFlowManager,
            IAppBackgroundManager appBackgroundManager, IShutdownManager shutdownManager,
            IProductionBuild productionBuild, ISegmentLogger segmentLogger, IAccountMonitor accountMonitor,
            BackgroundTimeMonitor backgroundTimeMonitor)
        {
            this.profileManager = instanceHolder.Hold(profileManager);
            this.gracePeriodValidator = instanceHolder.Hold(gracePeriodValidator);
            this.appSettings = instanceHolder.Hold(appSettings);
            this.logEvents = instanceHolder.Hold(logEvents);
            this.userPreference = instanceHolder.Hold(userPreference);
            this.account = instanceHolder.Hold(account);
            this.alertMessage = instanceHolder.Hold(alertMessage);
            this.appRatingService = instanceHolder.Hold(appRatingService);
            this.playerState = instanceHolder.Hold(playerState);
            this.commandManager = instanceHolder.Hold(commandManager);
            this.favoriteManager = instanceHolder.Hold(favoriteManager);
            this.login = instanceHolder.Hold(login);
            this.accountManager = instanceHolder.Hold(accountManager);
            this.lineupManager = instanceHolder.Hold(lineupManager);
            this.subscriptionFlowManager = instanceHolder.Hold(subscriptionFlowManager);
            this.appBackgroundManager = instanceHolder.Hold(appBackgroundManager);
            this.productionBuild = instanceHolder.Hold(productionBuild);
            this.segmentLogger = instanceHolder.Hold(segmentLogger);
            // These six services get no field of their own, so the holder is the only place this
            // class keeps them.
            instanceHolder.Hold(shutdownManager);
            instanceHolder.Hold(musicMonitor);
            instanceHolder.Hold(playerTuner);
            instanceHolder.Hold(featureLoader);
            instanceHolder.Hold(accountMonitor);
            instanceHolder.Hold(backgroundTimeMonitor);

            InitCalandarCrashFix();
        }

        public virtual void Awake()
        {
            // The account manager returns a promise: on success any grace-period message is shown,
            // and on failure the error goes to the alert message service.
            var awakePromise = accountManager.Awake();
            awakePromise.OnThen += (_) => gracePeriodValidator.ShowGracePeriodMessage();
            awakePromise.OnOtherwise += (error) => alertMessage.Display(error);
        }

        public virtual void Initialize(IServiceProvider serviceProvider)
        {
            // The handler is subscribed before the current state is read, so a move to the
            // background between the two steps is still delivered. If the app is already in the
            // background, Sleep runs here because no change event will arrive for that state.
            appBackgroundManager.IsInBackgroundChanged += OnBackgroundStateChanged;
            if (appBackgroundManager.IsInBackground) Sleep();

            // The preference key migration runs before any account, tuning or profile handler is
            // attached.
            UpdateAppDataVersion();

            account.PropertyChanged += AccountOnPropertyChanged;
            lineupManager.TunedStateChanged += OnTunedStateChanged;
            accountManager.OnSleep += AccountManagerOnSleep;
            

            // Links the current profile's user settings and the app settings in both directions;
            // see InitializeProfile.
            InitializeProfile(appSettings, profileManager);
            // Only the Galaxie brand sets up the rating service, so other brands get none of its
            // thresholds, callbacks or cancel-on-logout handler.
            if (AppInformation.Brand == AppBrand.Galaxie)
            {
                InitializeAppRatingService();
            }

            // The return values are discarded, so these calls exist only to make the provider
            // resolve the two services.
            serviceProvider.GetService<FavoriteManagerListener>();
            serviceProvider.GetService<EditableChannelToastManager>();
        }
        
        /// <summary>
        /// Virtual like Awake, so a subclass override is what OnBackgroundStateChanged and
        /// Initialize end up calling.
        /// </summary>
        public virtual void Sleep()
        {
            accountManager.Sleep();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes the background-state handler attached in Initialize, so later background changes
        /// no longer call Sleep or Awake on this instance.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                
                if (appBackgroundManager != null)
                {
                    appBackgroundManager.IsInBackgroundChanged -= OnBackgroundStateChanged;
                }
            }
        }
        
        /// <summary>
        /// Keeps appSettings and the current profile's user settings in step through two locals
        /// captured by the lambdas below. currentProfile is the one profile whose PropertyChanged
        /// is subscribed. avoidReentrancy is set while values are copied from the profile, so the
        /// appSettings handler does not write them straight back to it.
        /// </summary>
        private static void InitializeProfile(IAppSettings appSettings, IProfileManager profileManager)
        {
            bool avoidReentrancy = false;
            UserProfile currentProfile = null;

            // Copies profile values into appSettings. A startUp of playLast turns AutoPlayOnStart
            // on, and any other value or a missing key turns it off. An audioQuality of
            // audioQualityPopup sets AudioQualityProviderGotIt, and anything else clears it. The
            // finally block resets the flag even if a setter throws.
            Action checkUserSettings = () =>
            {
                try
                {
                    avoidReentrancy = true;
                    if (currentProfile == null)
                    {
                        return;
                    }
                    if (currentProfile.UserSettings.TryGetValue("startUp", out string appStartUpValue))
                    {
                        appSettings.AutoPlayOnStart = appStartUpValue == "playLast";
                    }
                    else
                    {
                        appSettings.AutoPlayOnStart  = false;
                    }
                    if (currentProfile.UserSettings.TryGetValue("audioQuality", out string audioQualityProvider))
                    {
                        appSettings.AudioQualityProviderGotIt = audioQualityProvider == "audioQualityPopup";
                    }
                    else
                    {
                        appSettings.AudioQualityProviderGotIt= false;
                    }
                }
                finally 
                { 
                    avoidReentrancy = false;
                }
            };

            // Any property change on the profile re-copies all settings, whatever property name it
            // reports.
            PropertyChangedEventHandler userSettingsOnCollectionChanged = ((object sender, PropertyChangedEventArgs args) =>
            {
                checkUserSettings();
            });

            // When the reference changes, the handler moves from the old profile to the new one
            // and settings are synced at once, so only one profile is listened to at a time. A
            // null new profile just drops the old subscription and leaves appSettings as they
            // were.
            Action updateCurrentProfile = () =>
            {
                var newProfile = profileManager.Profiles.CurrentProfile;
                if (newProfile != currentProfile)
                {
                    if (currentProfile != null)
                    {
                          currentProfile.PropertyChanged -= userSettingsOnCollectionChanged;
                    }
                    currentProfile = newProfile;
                    if (currentProfile != null)
                    {
                        currentProfile.PropertyChanged += userSettingsOnCollectionChanged;
                        checkUserSettings();
                    }
                }
            };

            // Only a CurrentProfile change on the profile list triggers a switch; other property
            // names are ignored.
            profileManager.Profiles.PropertyChanged += ((object sender, PropertyChangedEventArgs propertyChangedEventArgs) =>
            {
                if ("CurrentProfile" == propertyChangedEventArgs.PropertyName)
                {
                    updateCurrentProfile();
                }
            });
            // Initial sync for the profile that is already current, since no CurrentProfile event
            // has fired for it yet.
            updateCurrentProfile();

            

            appSettings.PropertyChanged += ((object sender, PropertyChangedEventArgs args) =>
            {
                // Skips the changes made by checkUserSettings itself, and any change while no
                // profile is current.
                if (avoidReentrancy || currentProfile == null) return;
                // The audio-quality flag is written back only when it turns true, so clearing it
                // locally leaves the profile unchanged.
                if (args.PropertyName == "AudioQualityProviderGotIt" && appSettings.AudioQualityProviderGotIt)
                {
                    profileManager.UpdateProfile(
                        currentProfile.Id,
                        new Dictionary<string, string> { { "audioQuality", "audioQualityPopup" } });
                }
                // Example: setting AutoPlayOnStart to false stores startUp as an empty string, and
                // checkUserSettings later reads that as off because it is not playLast.
                if (args.PropertyName == "AutoPlayOnStart")
                {
                    string value = "";
                    if (appSettings.AutoPlayOnStart)
                    {
                        value = "playLast";
                    }
                    profileManager.UpdateProfile(
                        currentProfile.Id,
                        new Dictionary<string, string> { {  "startUp", value } });
                }
            });
        }

        /// <summary>
        /// When the account manager sleeps, login sleeps too only if nothing is tuned, meaning
        /// there is no tuned channel or the channel is NotTuned. Otherwise login is left as it is,
        /// and OnTunedStateChanged handles it later.
        /// </summary>
        private void AccountManagerOnSleep(object sender, EventArgs e)
        {
            if (lineupManager.TunedChannel == null || lineupManager.TunedState == TunedState.NotTuned)
            {
                login.Sleep();
            }
        }

        /// <summary>
        /// Plan changes reach the subscription flow only outside a login, so values set while a
        /// login is in progress do not start it.
        /// </summary>
        private void AccountOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if ("SubscriptionPlan" == propertyChangedEventArgs.PropertyName && !accountManager.IsAccountLoginInProcess)
            {
                subscriptionFlowManager.SubscriptionPlanChangedTo(account.SubscriptionPlan);
            }
        }

        /// <summary>
        /// Creates each System.Globalization calendar type only when the current directory equals
        /// the literal string; in every other case the method returns without creating anything.
        /// </summary>
        private void InitCalandarCrashFix()
        {
            if (Environment.CurrentDirectory == "_never_POSSIBLE_")
            {
                new ChineseLunisolarCalendar();
                new HebrewCalendar();
                new HijriCalendar();
                new JapaneseCalendar();
                new JapaneseLunisolarCalendar();
                new KoreanCalendar();
                new KoreanLunisolarCalendar();
                new PersianCalendar();
                new TaiwanCalendar();
                new TaiwanLunisolarCalendar();
                new ThaiBuddhistCalendar();
                new UmAlQuraCalendar();
            }
        }

        /// <summary>
        /// Sets thresholds of 5 launches and 100 points, plus the configured delays and localized
        /// prompt texts. The local variable named appSettings shadows the field, so the debug
        /// switches below are read through this.appSettings.
        /// </summary>
        private void InitializeAppRatingService()
        {
            AppRatingSettings appSettings = new AppRatingSettings
            {
                MinimumNumberOfLaunches = 5,
                MinimumTimeDelay = CoreUIConstants.APP_RATING_MINIMUM_TIME_DELAY,
                MinimumNumberOfPoints = 100,
                AskLaterDelay = CoreUIConstants.APP_RATING_ASK_LATER_DELAY,
                InitialFeedbackPrompt = Galaxie.Core.Resources.Strings.AppRatingFeedbackPrompt,
                InitialFeedbackPositive = Stingray.UI.StingrayStrings.Yes,
                InitialFeedbackNegative = Galaxie.Core.Resources.Strings.AppRatingFeedbackNo,
                DetailedFeedbackPrompt = Galaxie.Core.Resources.Strings.AppRatingDetailedFeedbackPrompt,
                RequestReviewPrompt = Galaxie.Core.Resources.Strings.AppRatingReviewPrompt,
                YesReview = Galaxie.Core.Resources.Strings.AppRatingOfCourse,
                YesFeedback = Stingray.UI.StingrayStrings.Yes,
                Later = Galaxie.Core.Resources.Strings.AppRatingLater,
                DontAsk = Galaxie.Core.Resources.Strings.AppRatingDontAsk,
                LaunchWorkflowOnAddPoints = false
            };

            // Outside production builds, each debug switch acts on its own: one shortens ask-later
            // to 5 minutes, and the others zero the time, launch or point threshold.
            if (!productionBuild.IsProductionBuild)
            {
                if (this.appSettings.AppRatingDebugLaterDelay)
                {
                    appSettings.AskLaterDelay = TimeSpan.FromMinutes(5);
                }
                if (this.appSettings.AppRatingDisableDays)
                {
                    appSettings.MinimumTimeDelay = TimeSpan.Zero;
                }
                if (this.appSettings.AppRatingDisableLaunches)
                {
                    appSettings.MinimumNumberOfLaunches = 0;
                }
                if (this.appSettings.AppRatingDisablePoints)
                {
                    appSettings.MinimumNumberOfPoints = 0;
                }
            }

            // Opens Contact Us with AppRatingFeedback as the page to go back to, and minimizes the
            // player whenever one is shown.
            appSettings.RequestFeedbackAction = (() =>
            {
                commandManager.NavigateToContactUs(Communication.Galaxie.ContactUsGoBackPage.AppRatingFeedback);
                if (playerState.PlayerDisplayState != PlayerDisplayState.NoPlayer)
                {
                    playerState.PlayerDisplayState = PlayerDisplayState.Minimized;
                }
            });

            // Each prompt callback logs its result twice: to the segment logger and to the event
            // log, under a fixed event name with the result's enum name as the value.
            appSettings.InitialFeedbackPromptDisplayedCallback = ((IAppRatingService service, AppRatingInitialFeedbackStatus result, AppRatingCallbackInfo info) =>
            {
                segmentLogger.Track(new LogInAppRatingInitialFeedback(result, info));
                logEvents.MakeAppRatingEvent("AppRatingInitialPrompt", result.ToString(), info);
            });

            appSettings.DetailedFeedbackPromptDisplayedCallback = ((IAppRatingService service, AppRatingFeedbackStatus result, AppRatingCallbackInfo info) =>
            {
                segmentLogger.Track(new LogInAppRatingDetailedFeedback(result, info));
                logEvents.MakeAppRatingEvent("AppRatingFeedbackPrompt", result.ToString(), info);
            });

            appSettings.ReviewPromptDisplayedCallback = ((IAppRatingService service, AppRatingReviewStatus result, AppRatingCallbackInfo info) =>
            {
                segmentLogger.Track(new LogInAppRatingReview(result, info));
                logEvents.MakeAppRatingEvent("AppRatingReviewPrompt", result.ToString(), info);
            });

            // Logging out cancels the rating workflow; logging in does nothing here.
            account.PropertyChanged += ((object sender, PropertyChangedEventArgs args) =>
            {
                if (args.PropertyName == "IsLoggedIn" && !account.IsLoggedIn)
                {
                    appRatingService.Cancel();
                }
            });

            // Called last, after every threshold, text and callback has been set on the settings
            // object.
            appRatingService.Initialize(appSettings);
        }

        /// <summary>
        /// true means the app has just gone to the background, false that it has come back.
        /// </summary>
        private void OnBackgroundStateChanged(object sender, bool appInBackground)
        {
            if (appInBackground) Sleep();
            else Awake();
        }
        
        /// <summary>
        /// While the account sleeps, login follows the tuner: starting to tune wakes it, and None
        /// or NotTuned puts it back to sleep.
        /// </summary>
        private void OnTunedStateChanged(TunedState tunedState)
        {
            if (account.IsSleeping)
            {
                if (tunedState == TunedState.Tuning)
                {
                    login.Awake();
                }
                else if (tunedState == TunedState.None || tunedState == TunedState.NotTuned)
                {
                    login.Sleep();
                }
                // Else keep sleeping if tuned
            }
            else
            {
                login.Sleep();
            }
        }

        /// <summary>
        /// A stored dataVersion of 1 is copied to the session and account keys and the old key is
        /// removed, all in one ApplyChanges call; any other value leaves preferences untouched. For
        /// example, dataVersion=1 becomes Session_DataVersion=1 and Account_DataVersion=1.
        /// </summary>
        private void UpdateAppDataVersion()
        {
            int oldKeyVal = userPreference.GetInt("dataVersion");
            if (oldKeyVal == 1)
            {
                var editor = userPreference.Edit();
                editor.SetInt("Session_DataVersion", oldKeyVal);
                editor.SetInt("Account_DataVersion", oldKeyVal);
                editor.RemoveValue("dataVersion");
                editor.ApplyChanges();
            }
        }
    }
}
