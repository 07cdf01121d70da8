/*
 * Drives the home screen. It builds the list of home sections, loads each section's items, and
 * turns taps on banners, links, channels and sections into navigation, deep links or playback.
 * OnCreate hooks account, feature, favorite, profile and background events, then starts the first
 * page-structure request. Most of those triggers lead back to GetPageStructure, which keeps at
 * most one request in flight through pageStructurePromise. When a structure arrives, a provider
 * section goes first and ad sections may be spread through the list. It replaces PageCollection
 * only when its section IDs differ; otherwise only refreshable sections are reloaded. Navigation
 * handlers return early when TryToExecuteCommand is false, and set EnableCommand back to true on
 * paths that stay on this page.
 */
namespace Galaxie.Core.Page.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using Galaxie.Core;
    using Galaxie.Core.Ads;
    using Galaxie.Core.Features;
    using Galaxie.Core.Account;
    using Galaxie.Core.Command;
    using Galaxie.Core.Data.Model;
    using Galaxie.Core.Page.Controller;
    using Galaxie.Core.Page.DeepLink;
    using Galaxie.Core.Page.Dialog;
    using Galaxie.Core.Page.Behaviour;
    using Galaxie.Core.Page.Model.Player;
    using Galaxie.Core.Service;
    using Galaxie.Core.Setup;
    using Galaxie.Core.ServerLogs;

    using Communication;
    using Communication.Galaxie;
    using Communication.Galaxie.Model;
    using Communication.Segment;
    using Communication.Segment.SegmentLogs;


    using Stingray.UI.Dialog;
    using Stingray.UI.Core.API.Utils;
    using Stingray.UI.Threading;
    using Stingray.UI.Utils;
    using Stingray.UI.Device;
    using Stingray.UI.Logging;
    using Channel = Galaxie.Core.Data.Model.Channel;
    using PageCollection = Galaxie.Core.Data.Model.PageCollection;
    using Provider = Galaxie.Core.Data.Model.Provider;
    using Section = Galaxie.Core.Data.Model.Section;
    using SectionItem = Galaxie.Core.Data.Model.SectionItem;
    using SectionItemList = Galaxie.Core.Data.Model.SectionItemList;
    using SectionType = Galaxie.Core.Data.Model.SectionType;


    /// <summary>
    /// Implements IProvider by forwarding provider logo, name and selection to a
    /// ProviderModelBehaviour that OnCreate creates. Reading those members before OnCreate has run
    /// dereferences a null field.
    /// </summary>
    public class HomeModel : RetryModel, IProvider
    {
        /// <summary>
        /// The page ID is picked by AppInformation.Brand: MUSIC uses MUSIC_PAGE_ID and every other
        /// brand uses this one. The structure query and the per-section item queries pick it the
        /// same way, so both hit the same page.
        /// </summary>
        private const string BUSINESS_PAGE_ID = "BUSINESS_MOBILE_HOMEPAGE";
        private const string MUSIC_PAGE_ID = "MUSIC_HOMEPAGE";
        /// <summary>
        /// Used only to decide how many ads fit. The insert step in OnGetPageStructureDone is the
        /// hard-coded 5, which is this value plus the ad itself.
        /// </summary>
        private const int NUMBER_OF_SECTIONS_BETWEEN_ADS = 4;

        private readonly IAccount account;
        private readonly IAccountFeatureManager accountFeatureManager;
        private readonly IAccountManager accountManager;
        private readonly IAppBackgroundManager appBackgroundManager;
        private readonly IAutoplayManager autoplayManager;
        private readonly ICommandManager commandManager;
        private readonly IDeepLinker deepLinker;
        private readonly IDeepLinkManager deepLinkManager;
        private readonly IFavoriteManager favoriteManager;
        private readonly IFeatureService featureService;
        private readonly IGracePeriodValidator gracePeriodValidator;
        private readonly IInterstitialAdsManager interstitialAdsManager;
        private readonly ILimitedFeatureDialog limitedFeatureDialog;
        private readonly ILogEvents logEvents;
        private readonly IMarketingCloudUtils marketingCloudUtils;
        private readonly IPlayerCommands playerCommands;
        private readonly IPlayerTuner playerTuner;
        private readonly IProfileManager profileManager;
        private readonly IRemoteQuery remoteQuery;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISubscriptionFlowManager subscriptionFlowManager;
        private readonly IUserPreference userPreference;

        /// <summary>
        /// Computed once in OnCreate from the onboarding feature and the stored preference, and
        /// read in ResumeTransitionComplete. Nothing in this class resets it to false.
        /// </summary>
        private bool canShowFilterOverlay;
        private bool hasProviderBackground;
        /// <summary>
        /// Becomes true after the first ValidateAccount, so the NONE-plan subscription flow runs at
        /// most once per instance.
        /// </summary>
        private bool hasValidatedAccount;
        /// <summary>
        /// Once a structure has been applied, later refetches no longer put Status into Loading, so
        /// the existing sections stay on screen.
        /// </summary>
        private bool haveInitialPageStructure;
        /// <summary>
        /// True from ResumeTransitionComplete until PauseTransitionComplete; gates in-app messaging
        /// when the app returns from the background.
        /// </summary>
        private bool isResumed;
        private int numberOfAdSpace;
        private PageCollection pageCollection;
        /// <summary>
        /// Non-null while a structure request is outstanding. It is cleared in both the success and
        /// the error handler, and GetPageStructure skips new requests while it is set.
        /// </summary>
        private Promise<PageCollection, Error> pageStructurePromise;
        private ProviderModelBehaviour providerModelBehaviour;
        private bool showFilterOverlay;
        private SubscriptionPlan subscriptionPlan;
        private bool vibesAvailable;


        /// <summary>
        /// Passes uiThread to RetryModel and keeps the injected services through
        /// InstanceHolder.Hold. No request or subscription starts here; loading begins in OnCreate.
        /// </summary>
        public HomeModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            IAutoplayManager autoplayManager,
            IAccount account,
            ILogEvents logEvents,
            IRemoteQuery remoteQuery,
            IFavoriteManager favoriteManager,
            IProfileManager profileManager,
            IGracePeriodValidator gracePeriodValidator,
            IPlayerTuner playerTuner,
            IPlayerCommands playerCommands,
            IDialogPresenter dialogPresenter,
            IDeepLinkManager deepLinkManager,
            IAccountFeatureManager accountFeatureManager,
            ISubscriptionFlowManager subscriptionFlowManager,
            IFeatureService featureService,
            IDeepLinker deepLinker,
            ILimitedFeatureDialog limitedFeatureDialog,
            IAccountManager accountManager,
            IUserPreference userPreference,
            ISegmentLogger segmentLogger,
            IMarketingCloudUtils marketingCloudUtils,
            IInterstitialAdsManager interstitialAdsManager,
            IAppBackgroundManager appBackgroundManager
        ) : base(uiThread)
        {
            this.autoplayManager = InstanceHolder.Hold(autoplayManager);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.remoteQuery = InstanceHolder.Hold(remoteQuery);
            this.favoriteManager = InstanceHolder.Hold(favoriteManager);
            this.profileManager = InstanceHolder.Hold(profileManager);
            this.gracePeriodValidator = InstanceHolder.Hold(gracePeriodValidator);
            this.playerTuner = InstanceHolder.Hold(playerTuner);
            this.playerCommands = InstanceHolder.Hold(playerCommands);
            this.deepLinkManager = InstanceHolder.Hold(deepLinkManager);
            this.account = InstanceHolder.Hold(account);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.accountFeatureManager = InstanceHolder.Hold(accountFeatureManager);
            this.subscriptionFlowManager = InstanceHolder.Hold(subscriptionFlowManager);
            this.featureService = InstanceHolder.Hold(featureService);
            this.deepLinker = InstanceHolder.Hold(deepLinker);
            this.limitedFeatureDialog = InstanceHolder.Hold(limitedFeatureDialog);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.userPreference = InstanceHolder.Hold(userPreference);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
            this.marketingCloudUtils = InstanceHolder.Hold(marketingCloudUtils);
            this.interstitialAdsManager = InstanceHolder.Hold(interstitialAdsManager);
            this.appBackgroundManager = InstanceHolder.Hold(appBackgroundManager);
        }

        /// <summary>
        /// This and the provider members below read providerModelBehaviour directly, so they are
        /// valid only after OnCreate.
        /// </summary>
        public ImageData ProviderLogoColor => providerModelBehaviour.ProviderLogoColor;

        public ImageData ProviderLogoWhite => providerModelBehaviour.ProviderLogoWhite;

        /// <summary>
        /// The selected provider.
        /// </summary>
        public Provider SelectedProvider => providerModelBehaviour.SelectedProvider;

        /// <summary>
        /// The name of the selected provider.
        /// </summary>
        public string SelectedProviderName => providerModelBehaviour.SelectedProviderName;

        /// <summary>
        /// Gets a boolean that indicates whether to show the provider's logo.
        /// </summary>
        public bool ShowProviderLogo => providerModelBehaviour.ShowProviderLogo;

        /// <summary>
        /// Gets a message for the user that indicates how to log into his account from outside of galaxie.
        /// </summary>
        public string WatermarkAuthenticationMessage => providerModelBehaviour.WatermarkAuthenticationMessage;

        /// <summary>
        /// This indicates whether the provider has a background associated with it.
        /// </summary>
        public bool HasProviderBackground
        {
            get => hasProviderBackground;
            private set
            {
                // Returning on an unchanged value means bindings get HasProviderBackground
                // notifications only for real changes.
                if (value.Equals(hasProviderBackground))
                    return;

                hasProviderBackground = value;
                NotifyPropertyChanged("HasProviderBackground");
            }
        }

        /// <summary>
        /// Number of ad sections inserted into the most recent structure; it is 0 on tablets or
        /// when the homepage ads feature is off.
        /// </summary>
        public int NumberOfAdSpace
        {
            get => numberOfAdSpace;
            private set
            {
                if (value.Equals(numberOfAdSpace))
                    return;

                numberOfAdSpace = value;
                NotifyPropertyChanged("NumberOfAdSpace");
            }
        }

        /// <summary>
        /// This data provides the structure for the Galaxie App home.
        /// </summary>
        public PageCollection PageCollection
        {
            get => pageCollection;
            set
            {
                // Reference comparison only. Setting null, as the free-mode and profile handlers
                // do, makes CheckIfSameStructure return false for the next structure, so every
                // section's items are fetched again.
                if (value == pageCollection)
                    return;

                pageCollection = value;
                NotifyPropertyChanged("PageCollection");
            }
        }

        /// <summary>
        /// This data holds the url to the ProviderBackground image.
        /// </summary>
        public Uri ProviderBackgroundImageUrl { get; private set; }

        /// <summary>
        /// This indicates whether the filter overlay should be shown to the user.
        /// </summary>
        public bool ShowFilterOverlay
        {
            get => showFilterOverlay;
            private set
            {
                // Only ResumeTransitionComplete sets this, and only to true; the setter ignores
                // repeated true values.
                if (value == showFilterOverlay)
                    return;

                showFilterOverlay = value;
                NotifyPropertyChanged("ShowFilterOverlay");
            }
        }

        /// <summary>
        /// Indicates the user's subscription plan.
        /// </summary>
        public SubscriptionPlan SubscriptionPlan
        {
            get => subscriptionPlan;
            // OnCreate and the plan-changed callback set it through this setter so bindings are
            // notified. ValidateAccount writes the field directly and raises no notification.
            internal set
            {
                if (value == subscriptionPlan)
                    return;

                subscriptionPlan = value;
                NotifyPropertyChanged("SubscriptionPlan");
            }
        }

        public bool VibesAvailable
        {
            get => vibesAvailable;
            set
            {
                if (value == vibesAvailable)
                    return;

                vibesAvailable = value;
                NotifyPropertyChanged("VibesAvailable");
            }
        }

        /// <summary>
        /// Any plan other than NONE opens settings; a user with plan NONE is sent to the account
        /// page instead.
        /// </summary>
        public virtual void NavigateToSettingsOrAccount()
        {
            if (!TryToExecuteCommand())
                return;

            if (SubscriptionPlan != SubscriptionPlan.NONE)
                commandManager.NavigateToSettings();
            else
                commandManager.NavigateToAccount();
        }

        /// <summary>
        /// Passes straight to the provider behaviour; the provider properties change only through
        /// that behaviour's PropertyChanged, which this class forwards.
        /// </summary>
        public void ForceProvider(Provider provider)
        {
            providerModelBehaviour.ForceProvider(provider);
        }

        public void NavigateToChannelFilterAllChannels()
        {
            if (!TryToExecuteCommand())
                return;

            commandManager.NavigateToChannelFilterSelector(ChannelFilterType.AllChannels);
        }

        /// <summary>
        /// Method used to navigate btween Home pages
        /// </summary>
        /// <param name="page">Home page to navigate to</param>
        public void NavigateToPage(HomeNavigationTargets page)
        {
            // Unlike the other navigation methods here, this one does not call
            // TryToExecuteCommand. Any target besides Subscription and CreateAccount throws.
            switch (page)
            {
                case HomeNavigationTargets.Subscription:
                    NavigateToSubscription();
                    break;
                case HomeNavigationTargets.CreateAccount:
                    NavigateToCreateAccount();
                    break;
                default:
                    throw new NotImplementedException(
                        "Tried to add a new navigation type without telling where it should lead to");
            }

        }

        /// <summary>
        /// Opens search with an empty query string.
        /// </summary>
        public void NavigateToSearch()
        {
            if (!TryToExecuteCommand())
                return;

            commandManager.NavigateToSearch(string.Empty);
        }

        /// <summary>
        /// Records the swimlane tap for analytics only; this method performs no navigation.
        /// </summary>
        public void OnChannelMenuNavigation(SectionItem sectionItem, Section section)
        {
            LogHomePageSwimlane(sectionItem, section);
        }

        /// <summary>
        /// The section ID travels with the tune request as an extra log item, with the source fixed
        /// to "Home".
        /// </summary>
        public void OnChannelNavigation(SectionItem sectionItem, Section section)
        {
            var sectionIdLogEvent = new LogEventStringItem("sectionId", section.SectionID);
            LogHomePageSwimlane(sectionItem, section);
            playerTuner.TuneChannel(sectionItem.Channel, "Home", true,
                new List<ILogEventItem> { sectionIdLogEvent });
        }

        /// <summary>
        /// Order matters here: the plan is read before the account callbacks are set, and
        /// providerModelBehaviour exists before GetPageStructure runs. OnGetPageStructureDone reads
        /// ShowProviderLogo, ProviderLogoWhite and SelectedProviderName from that behaviour.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            SubscriptionPlan = account.SubscriptionPlan;

            // These are delegate assignments, not event subscriptions, so they replace whatever
            // the account feature manager held before. A provider or log-on source change triggers
            // a structure request.
            accountFeatureManager.ProviderChanged = GetPageStructure;

            accountFeatureManager.LogOnSourceChanged = GetPageStructure;

            accountFeatureManager.SubscriptionPlanChanged = () =>
            {
                // The plan is refreshed before the refetch so the property is current when the new
                // structure arrives.
                SubscriptionPlan = account.SubscriptionPlan;
                GetPageStructure();
            };

            featureService.GetFeature<FreeModeFeature>().OnFeatureChanged += OnFreeModeChanged;
            var vibesFeature = featureService.GetFeature<VibesFeature>();
            vibesFeature.OnFeatureChanged += OnVibesChanged;
            // Takes the current value now; OnVibesChanged keeps VibesAvailable in step afterward.
            VibesAvailable = vibesFeature.FeatureEnabled;

            // The behaviour calls back into UpdateProviderBackground, so the background flags
            // follow the account provider it loads.
            providerModelBehaviour = new ProviderModelBehaviour(account)
            {
                ProviderLoaderMode = ProviderLoaderMode.AccountProvider,
                UpdateProviderBackground = UpdateProviderBackground
            };
            providerModelBehaviour.PropertyChanged += OnProviderModelBehaviourOnPropertyChanged;
            favoriteManager.LikeableStatusChanged += FavoriteManagerOnLikeableStatusChanged;
            profileManager.Profiles.PropertyChanged += OnProfilesPropertyChanged;
            appBackgroundManager.IsInBackgroundChanged += OnIsInBackgroundChanged;

            var onboardingTypeFeature = featureService.GetFeature<OnboardingTypeFeature>();
            // The stored flag defaults to true, so on a first run the overlay depends only on the
            // onboarding feature's ShowOverlay.
            var showFilterOverlay = userPreference.GetBool("showFilterOverlay", true);

            canShowFilterOverlay = onboardingTypeFeature.ShowOverlay && showFilterOverlay;

            // The first request may be skipped if the user is not logged in or a login is in
            // progress. Later triggers such as Resume or a plan change will request it then.
            GetPageStructure();
        }

        public void OnHeroBannerNavigation(SectionItem sectionItem, Section section)
        {
            if (!TryToExecuteCommand())
                return;
            var heroBanner = sectionItem.HeroBanner;
            var heroIdLogEvent = new LogEventStringItem("id", heroBanner.SectionItemID);
            var heroUrlLogEvent = new LogEventStringItem("url", heroBanner.UrlLink);
            logEvents.MakeSimpleLogEvent("HeroBanner",
                new List<ILogEventItem>() { heroIdLogEvent, heroUrlLogEvent });
            LogHomePageSwimlane(sectionItem, section);

            DeepLinkAction deepLinkAction;
            // Only HandleUrl is guarded. An unparseable banner link is logged and commands are
            // re-enabled, because no navigation will follow.
            try
            {
                deepLinkAction = deepLinkManager.HandleUrl(heroBanner.UrlLink);
            }
            catch
            {
                Logs.Error("Hero Banner \"" + heroBanner.Label + "\", section id \"" + heroBanner.SectionItemID +
                              "\" has an invalid Uri link \"" + heroBanner.UrlLink + "\"", "galaxie_ui");
                EnableCommand = true;
                return;
            }

            // Channel actions are tagged with "Home" as their source before they execute.
            if (deepLinkAction.ActionType == DeepLinkActionType.Channel)
                ((DeepLinkChannel)deepLinkAction).Source = "Home";

            deepLinkAction.PageTitle = heroBanner.Label;
            deepLinkAction.Execute();

            // Channel and Unknown actions leave the user on this page, so commands are re-enabled.
            // Other action types keep them disabled.
            if (deepLinkAction.ActionType == DeepLinkActionType.Channel ||
                deepLinkAction.ActionType == DeepLinkActionType.Unknown)
                EnableCommand = true;

        }

        public void OnLinkNavigation(SectionItem sectionItem, Section section)
        {
            if (!TryToExecuteCommand())
                return;

            // The link's ID and URL are logged before the deep link is resolved.
            var linkItem = sectionItem.LinkItem;
            var linkIdLogEvent = new LogEventStringItem("id", linkItem.SectionItemID);
            var linkUrlLogEvent = new LogEventStringItem("url", linkItem.UrlLink);
            logEvents.MakeSimpleLogEvent("LinkNavigation",
                new List<ILogEventItem> { linkIdLogEvent, linkUrlLogEvent });
            LogHomePageSwimlane(sectionItem, section);

            DeepLinkAction deepLinkAction;
            deepLinkAction = deepLinkManager.HandleUrl(linkItem.UrlLink);


            deepLinkAction.PageTitle = linkItem.Label;
            // A radio link carries its display data from the link item: image, label as name,
            // sub-label as city, and the item ID.
            if (deepLinkAction.ActionType == DeepLinkActionType.Radio)
            {
                var deepLinkRadio = (DeepLinkRadio)deepLinkAction;
                deepLinkRadio.Image = linkItem.UrlImage;
                deepLinkRadio.Name = linkItem.Label;
                deepLinkRadio.City = linkItem.SubLabel;
                deepLinkRadio.ID = linkItem.SectionItemID;
            }

            // With LikeTrackArtistBlockFeature enabled, any MyMusic link returns here without
            // executing. The four listed subpages show their limited-feature dialog; any other
            // subpage shows none.
            if (deepLinkAction is DeepLinkMyMusic deepLinkMyMusic && featureService.GetFeature<LikeTrackArtistBlockFeature>().FeatureEnabled)
            {
                switch (deepLinkMyMusic.MyPreferencesSubpage)
                {
                    case MyPreferencesSubpage.MyTracks:
                        limitedFeatureDialog.ShowFreeFeatureDialog(LimitedFreeFeatureType.FREE_FEATURE_TYPE_TRACKS_LIKED);
                        break;
                    case MyPreferencesSubpage.BlockedTracks:
                        limitedFeatureDialog.ShowFreeFeatureDialog(LimitedFreeFeatureType.FREE_FEATURE_TYPE_BLOCKED_TRACK);
                        break;
                    case MyPreferencesSubpage.MyArtists:
                        limitedFeatureDialog.ShowFreeFeatureDialog(LimitedFreeFeatureType.FREE_FEATURE_TYPE_ARTIST_FOLLOWED);
                        break;
                    case MyPreferencesSubpage.BlockedArtists:
                        limitedFeatureDialog.ShowFreeFeatureDialog(LimitedFreeFeatureType.FREE_FEATURE_TYPE_BLOCKED_ARTIST);
                        break;
                }

                EnableCommand = true;
                return;
            }

            deepLinkAction.Execute();

            // Radio and Unknown actions stay on this page, so commands are re-enabled.
            if (deepLinkAction.ActionType == DeepLinkActionType.Radio ||
                deepLinkAction.ActionType == DeepLinkActionType.Unknown)
                EnableCommand = true;
        }

        public void OnSectionNavigation(Section section)
        {
            if (!TryToExecuteCommand())
                return;

            // When enabled, the interstitial ad is requested before the navigation is logged and
            // executed.
            if (featureService.GetFeature<InterstitialAdsFeature>().FeatureEnabled)
                interstitialAdsManager.ShowAd();

            var sectionIdLogEvent = new LogEventStringItem("id", section.SectionID);
            var sectionUrlLogEvent = new LogEventStringItem("url", section.UrlLink);
            logEvents.MakeSimpleLogEvent("SectionNavigation",
                new List<ILogEventItem> { sectionIdLogEvent, sectionUrlLogEvent });


            var deepLinkAction = deepLinkManager.HandleUrl(section.UrlLink);
            deepLinkAction.PageTitle = section.Label;
            // For BrowseRadio, the command manager navigation runs with the whole section, and
            // then Execute still runs on the same action.
            if (deepLinkAction.ActionType == DeepLinkActionType.BrowseRadio)
                commandManager.NavigateToBrowseRadio(section);
            deepLinkAction.Execute();

            // Unknown actions stay on this page, so commands are enabled again.
            if (deepLinkAction.ActionType == DeepLinkActionType.Unknown)
                EnableCommand = true;
        }

        /// <summary>
        /// Clearing the flag stops OnIsInBackgroundChanged from enabling in-app messaging while
        /// this page is paused.
        /// </summary>
        public override void PauseTransitionComplete()
        {
            base.PauseTransitionComplete();
            isResumed = false;
        }

        /// <summary>
        /// Account validation runs on every resume. The structure is fetched if none has been
        /// applied or it was cleared; otherwise only refreshable sections reload.
        /// </summary>
        public override void Resume()
        {
            base.Resume();

            providerModelBehaviour.Resume();
            ValidateAccount();

            if (PageCollection == null)
                GetPageStructure();
            else
                RefreshSections();
        }

        public override void ResumeTransitionComplete()
        {
            base.ResumeTransitionComplete();

            // The waiting-deep-link state is read before InitCompleted is called, and later
            // decides whether the filter overlay may appear.
            var waitingDeepLink = deepLinker.HasWaitingDeepLink();

            // For an expired account the deep linker is not told that init is complete, and in-app
            // messaging is not enabled.
            if (!account.IsExpired)
            {
                deepLinker.InitCompleted();
                marketingCloudUtils.EnableInAppMessaging(true);
            }

            autoplayManager.EnablePlayer = true;
            autoplayManager.EnableProfileChangeDetection = true;

            // The overlay is skipped when a deep link is waiting. Once shown, the preference is
            // stored as false, so later OnCreate calls compute canShowFilterOverlay as false.
            if (!waitingDeepLink && canShowFilterOverlay)
            {
                ShowFilterOverlay = true;
                // The edit is done while holding a lock on the preference object, so it is
                // serialized against other code that locks the same instance.
                lock (userPreference)
                {
                    var edit = userPreference.Edit();
                    edit.SetBool("showFilterOverlay", false);
                    edit.ApplyChanges();
                }
            }

            isResumed = true;
        }

        /// <summary>
        /// After the base retry, the page structure is requested again. GetPageStructure still
        /// applies its logged-in, in-flight and login checks.
        /// </summary>
        public override void Retry()
        {
            base.Retry();
            GetPageStructure();
        }

        public void StopChannel()
        {
            playerCommands.Stop();
        }

        public ImageData TryGetProviderLogo(DataOption logoOption)
        {
            return providerModelBehaviour.TryGetProviderLogo(logoOption);
        }

        public void TuneStation(Channel channel)
        {
            playerTuner.TuneChannel(channel, "Home", true, null);
        }

        /// <summary>
        /// Maps the behaviour's ProviderLoading flag onto this model's Status: Loading while true,
        /// Done otherwise.
        /// </summary>
        protected virtual void ProviderLoadingChanged()
        {
            Status = providerModelBehaviour.ProviderLoading ? LoadingStatus.Loading : LoadingStatus.Done;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancels any structure request still outstanding before the handlers are removed.
                pageStructurePromise?.Cancel();

                // Each handler added in OnCreate is removed here. The account feature manager's
                // callbacks are not cleared; the manager is disposed instead.
                featureService.GetFeature<FreeModeFeature>().OnFeatureChanged -= OnFreeModeChanged;
                featureService.GetFeature<VibesFeature>().OnFeatureChanged -= OnVibesChanged;

                if (providerModelBehaviour != null)
                {
                    providerModelBehaviour.PropertyChanged -= OnProviderModelBehaviourOnPropertyChanged;
                    providerModelBehaviour?.Dispose();
                }
                favoriteManager.LikeableStatusChanged -= FavoriteManagerOnLikeableStatusChanged;
                if (profileManager?.Profiles != null)
                    profileManager.Profiles.PropertyChanged -= OnProfilesPropertyChanged;
                appBackgroundManager.IsInBackgroundChanged -= OnIsInBackgroundChanged;
                accountFeatureManager?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Invoked by ProviderModelBehaviour through its UpdateProviderBackground delegate. The URL
        /// is assigned before the flag, so a HasProviderBackground change handler sees the new URL.
        /// A missing provider, backgrounds map, background entry or Uri all give null and false.
        /// </summary>
        protected void UpdateProviderBackground()
        {
            if (account?.Provider?.Backgrounds != null)
            {
                account.Provider.Backgrounds.TryGetValue(DataOption.GALAXIE_PROVIDER_BACKGROUND_IMAGE, out var imageData);
                var imageUrl = imageData?.Uri;

                if (imageUrl != null)
                {
                    ProviderBackgroundImageUrl = imageUrl;
                    HasProviderBackground = true;
                }
                else
                {
                    ProviderBackgroundImageUrl = null;
                    HasProviderBackground = false;
                }
            }
            else
            {
                ProviderBackgroundImageUrl = null;
                HasProviderBackground = false;
            }
        }

        /// <summary>
        /// Two structures match when they have the same count and the same SectionID at every
        /// index. Provider and ad sections have null IDs and compare equal. With PageCollection
        /// null, the count is compared against null and the result is false. Example: old [null, A,
        /// B] and new [null, A, C] differ at index 2, so this returns false.
        /// </summary>
        private bool CheckIfSameStructure(PageCollection collection)
        {
            return collection.Collection.Count == PageCollection?.Collection.Count &&
                !collection.Collection.Where((t, i) => t.SectionID != PageCollection.Collection[i].SectionID).Any();
        }

        /// <summary>
        /// Only changes to liked channels refetch the structure; other liked data types are
        /// ignored.
        /// </summary>
        private void FavoriteManagerOnLikeableStatusChanged(object sender, LikeableChangedEventArgs likeableChangedEventArgs)
        {
            if (likeableChangedEventArgs.DataType == DataType.CHANNELS)
            {
                GetPageStructure();
            }
        }

        /// <summary>
        /// A request starts only when the user is logged in, no request is in flight, and no login
        /// is in progress. Otherwise the call does nothing, and a later trigger has to ask again.
        /// </summary>
        private void GetPageStructure()
        {
            if (account.IsLoggedIn && (pageStructurePromise == null) && !accountManager.IsAccountLoginInProcess)
            {
                if (pageStructurePromise == null)
                {
                    // The page ID picks the brand's home page; the OnThen and OnOtherwise handlers
                    // both reset pageStructurePromise.
                    pageStructurePromise = remoteQuery.GetPageStructure(AppInformation.Brand == AppBrand.MUSIC ? MUSIC_PAGE_ID : BUSINESS_PAGE_ID);
                    pageStructurePromise.OnThen += OnGetPageStructureDone;
                    pageStructurePromise.OnOtherwise += OnGetHomeSectionError;
                }

                // Loading is shown only before the first structure is applied, and only if the
                // promise has not already resolved.
                if ((pageStructurePromise != null) && !pageStructurePromise.IsResolved() && !haveInitialPageStructure)
                    Status = LoadingStatus.Loading;
            }
        }

        /// <summary>
        /// Item requests are not tracked or cancelled. Each callback captures its own sectionId, so
        /// results may arrive in any order and are matched by ID.
        /// </summary>
        private void GetSectionItems(string sectionId)
        {
            var promise = remoteQuery.GetItemSection(AppInformation.Brand == AppBrand.MUSIC ? MUSIC_PAGE_ID : BUSINESS_PAGE_ID, sectionId);

            promise.OnThen += list => OnGetSectionItemsDone(sectionId, list);
            promise.OnOtherwise += error => OnGetSectionItemsError(sectionId, error);
        }

        /// <summary>
        /// The position is the index of the tapped item in section.Collection, matched by item ID,
        /// or -1 if not found. Example: tapping the third channel of a channel section logs
        /// position 2. For section types other than the three handled, the ID stays empty and the
        /// position stays -1.
        /// </summary>
        private void LogHomePageSwimlane(SectionItem sectionItem, Section section)
        {
            var sectionItemPosition = -1;
            var itemId = "";
            switch (section.SectionType)
            {
                case SectionType.HeroBanner:
                    itemId = sectionItem.HeroBanner.SectionItemID;
                    sectionItemPosition = section.Collection
                        .Select((item, index) => new { item, index })
                        .FirstOrDefault(result => result.item.HeroBanner.SectionItemID == itemId)?.index ?? -1;
                    break;
                case SectionType.Channel:
                    itemId = sectionItem.Channel.Id;
                    sectionItemPosition = section.Collection
                        .Select((item, index) => new { item, index })
                        .FirstOrDefault(result => result.item.Channel.Id == sectionItem.Channel.Id)?.index ?? -1;
                    break;
                case SectionType.Link:
                    itemId = sectionItem.LinkItem.SectionItemID;
                    sectionItemPosition = section.Collection
                        .Select((item, index) => new { item, index })
                        .FirstOrDefault(result =>
                            result.item.LinkItem.SectionItemID == sectionItem.LinkItem.SectionItemID)?.index ?? -1;
                    break;
            }

            segmentLogger.Track(new LogHomePageSwimlane(section.SectionID, section.SectionType.ToString(),
                section.Position, sectionItemPosition, section.Collection.Count, sectionItem.ItemType, itemId));
        }

        /// <summary>
        /// Logs the same UpgradePress event as NavigateToSubscription; only the target navigation
        /// differs.
        /// </summary>
        private void NavigateToCreateAccount()
        {
            logEvents.MakePageEventLogEvent("page_home", "page_subscription", "UpgradePress", null);
            commandManager.NavigateToCreateAccount(false);
        }

        /// <summary>
        /// Opens the subscription flow, marked as started from the navigation entry, with empty
        /// extra strings.
        /// </summary>
        private void NavigateToSubscription()
        {
            logEvents.MakePageEventLogEvent("page_home", "page_subscription", "UpgradePress", null);
            commandManager.NavigateToSubscription(true, UpgradeFrom.NAV, string.Empty, string.Empty);
        }

        /// <summary>
        /// Clearing PageCollection first makes the next structure count as new, so every section's
        /// items are fetched again.
        /// </summary>
        private void OnFreeModeChanged(object sender, EventArgs args)
        {
            PageCollection = null;
            GetPageStructure();
        }

        /// <summary>
        /// Clearing the promise lets a later trigger or Retry start a new request; SetErrorStatus
        /// hands the error to the base model.
        /// </summary>
        private void OnGetHomeSectionError(Error error)
        {
            Logs.Error("Error GetHomeSection: " + error.ErrorType + " " + error.Message, "galaxie_ui");
            pageStructurePromise = null;
            SetErrorStatus(error);
        }


        /// <summary>
        /// Builds the final list and applies it. A provider section is put at index 0, then ads are
        /// added on phones with HomepageAdsFeature enabled.
        /// </summary>
        private void OnGetPageStructureDone(PageCollection collection)
        {
            // Adding Provider to the list of sections
            var providerSection = new Section()
            {
                SectionType = SectionType.Provider,
                ShowProviderLogo = ShowProviderLogo,
                ProviderLogo = ProviderLogoWhite?.Uri.AbsoluteUri,
                ProviderName = SelectedProviderName
            };
            collection.Collection = collection.Collection.Insert(0, providerSection);

            // checking for ad space
            if (!DeviceUtils.IsTablet && featureService.GetFeature<HomepageAdsFeature>().FeatureEnabled)
            {
                // Ads are counted as (count − 2) / 4 and inserted at 4, 9, 14 and so on. Example:
                // 9 server sections plus the provider give 10, so (10 − 2) / 4 = 2 ads, at indices
                // 4 and 9. The list becomes provider, 3 sections, ad, 4 sections, ad, 2 sections.
                // At least two sections always follow the last ad.
                NumberOfAdSpace = (collection.Collection.Count - 2) / NUMBER_OF_SECTIONS_BETWEEN_ADS;

                for (var i = 1; i <= NumberOfAdSpace; i++)
                {
                    var adSection = new Section() { SectionType = SectionType.Ad };
                    // Each earlier insertion shifts later indices by one, which the step of 5
                    // accounts for: four sections plus the previous ad.
                    collection.Collection = collection.Collection.Insert(i * 5 - 1, adSection);
                }
            }
            else
                NumberOfAdSpace = 0;

            // Positions are numbered across the whole list, including the provider and ad
            // sections. Items are requested only for sections that have a SectionID, which rules
            // out the inserted provider and ad sections.
            if (!CheckIfSameStructure(collection))
            {
                PageCollection = collection;
                var position = 0;

                foreach (var section in PageCollection.Collection)
                {
                    section.Position = position++;
                    if (section.SectionID != null)
                        GetSectionItems(section.SectionID);
                }
            }
            else
            {
                // When the IDs match, the existing section objects and their items are kept and
                // only refreshable ones reload; the newly built collection is dropped.
                RefreshSections();
            }

            // Clearing the promise allows the next trigger to fetch again; Status becomes Done
            // whichever branch ran.
            pageStructurePromise = null;
            haveInitialPageStructure = true;
            Status = LoadingStatus.Done;
        }

        private void OnGetSectionItemsDone(string sectionId, SectionItemList sectionItemList)
        {
            // If the collection was cleared while the request was in flight, the result is
            // dropped.
            if (PageCollection?.Collection == null)
                return;

            foreach (var section in PageCollection.Collection)
            {
                // Only the first section with a matching ID receives the items; string.Equals also
                // handles sections with a null ID.
                if (!string.Equals(section.SectionID, sectionId))
                    continue;

                section.Collection = sectionItemList.Collection;
                section.ItemsTruncated = sectionItemList.ItemTruncated;

                UIThread.Call(
                    () =>
                    {
                        // The section is reloaded on the UI thread after its items and truncation
                        // flag have been set.
                        section.Reload();
                    }
                );
                break;
            }
        }

        /// <summary>
        /// A failed section keeps whatever items it had. The error is logged and reported as a
        /// SectionLoadingError event, and there is no retry.
        /// </summary>
        private void OnGetSectionItemsError(string sectionId, Error error)
        {
            Logs.Error("Error OnGetSectionItemsError for sectionId: " + sectionId + " " + error.ErrorType + " " + error.Message, "galaxie_ui");
            var sectionIdLogEvent = new LogEventStringItem("id", sectionId);

            logEvents.MakeSimpleLogEvent("SectionLoadingError",
                new List<ILogEventItem> { sectionIdLogEvent });
        }

        private void OnIsInBackgroundChanged(object sender, bool e)
        {
            // In-app messaging is enabled again only when the app comes to the foreground for a
            // non-expired account while this page is resumed.
            if (!appBackgroundManager.IsInBackground && !account.IsExpired && isResumed)
                marketingCloudUtils.EnableInAppMessaging(true);
        }

        private void OnProfilesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Switching profile clears the collection so the structure and all section items are
            // fetched again for the new profile.
            if ("CurrentProfile" == e.PropertyName)
            {
                PageCollection = null;
                GetPageStructure();
            }
        }

        private void OnProviderModelBehaviourOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Only these property names are acted on. The first two are re-raised under the same
            // names, and ProviderLoading updates Status.
            if ("SelectedProvider" == args.PropertyName)
                NotifyPropertyChanged("SelectedProvider");
            if ("ShowProviderLogo" == args.PropertyName)
                NotifyPropertyChanged("ShowProviderLogo");
            if ("ProviderLoading" == args.PropertyName)
                ProviderLoadingChanged();
        }

        private void OnVibesChanged(object sender, EventArgs e)
        {
            // The sender is cast to VibesFeature, matching the only source this handler is
            // subscribed to.
            VibesAvailable = ((VibesFeature)sender).FeatureEnabled;
        }

        /// <summary>
        /// Reads the field directly and needs a non-null collection. Resume calls it only when
        /// PageCollection is set, and the same-structure branch implies it is set. Only sections
        /// marked IsRefreshable are requested again.
        /// </summary>
        private void RefreshSections()
        {
            foreach (var section in pageCollection.Collection)
            {
                if (section.IsRefreshable)
                    GetSectionItems(section.SectionID);
            }
        }

        /// <summary>
        /// The first call for a NONE plan starts the subscription flow. Every other call, including
        /// later ones for NONE, shows the grace-period message.
        /// </summary>
        private void ValidateAccount()
        {
            // Written to the field, so no SubscriptionPlan change notification is raised here.
            subscriptionPlan = account.SubscriptionPlan;
            if (subscriptionPlan == SubscriptionPlan.NONE && !hasValidatedAccount)
            {
                subscriptionFlowManager.SubscriptionPlanChangedTo(SubscriptionPlan.NONE);
            }
            else
            {
                gracePeriodValidator.ShowGracePeriodMessage();
            }

            hasValidatedAccount = true;
        }
    }
}
