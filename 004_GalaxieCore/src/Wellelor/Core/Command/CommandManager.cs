/*
 * Routes the app's navigation requests to page controllers. Each public method builds a controller
 * through the creation delegate, configures it, and places it on a navigation stack, mostly from
 * inside the UI thread queue. Pushes go to EffectiveNavigationController, which prefers the nested
 * navigation controller of the top page over the static DefaultNavigationController shared by all
 * instances, so that static must be assigned before any navigation call. Many methods first call
 * MinimizePlayer so the player and smart tuner shrink before a new page appears. Tablet and brand
 * checks pick different controllers or stack placements, and a few methods open external URLs or
 * the store, with error dialogs as fallback.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Controller.ChannelFilterController;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Page.Controller.LoginController.PairingCodeController;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Page.Model.LoginModels.PairingCodeModels;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Galaxie.Core.utilities;
using Communication.Galaxie;
using Error = Communication.Galaxie.Model.Error;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Stingray.UI;
using Stingray.UI.App;
using Stingray.UI.Controller;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Network;
using Stingray.UI.Rating;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Command
{
    /// <summary>
    /// Central navigation command handler. It holds no navigation stack of its own; every stack
    /// change goes through DefaultNavigationController or the nested controller exposed by the top
    /// page.
    /// </summary>
    public class CommandManager : ICommandManager, IDisposable
    {
        /// <summary>
        /// Each of the eleven dependencies is required, and a null for any of them throws
        /// ArgumentNullException, so a half-built manager never exists. Only the navigation
        /// controller is not injected here; it comes from the static DefaultNavigationController.
        /// </summary>
        public CommandManager(IControllerCreationDelegate controllerCreationDelegate, IUIThreadQueue uiThreadQueue,
            IAppRatingService appRatingService, IPlayerState playerState, IDialogPresenter dialogPresenter,
            IAppKiller appKiller, IUrlOpener urlOpener, IAppIdentifier appIdentifier, IFeatureService featureService, ISmartTunerManager smartTunerManager, ISegmentLogger segmentLogger)
        {
            CreateControllerDelegate =
                controllerCreationDelegate ?? throw new ArgumentNullException(nameof(controllerCreationDelegate));
            UiThread = uiThreadQueue ?? throw new ArgumentNullException(nameof(uiThreadQueue));
            this.playerState = playerState ?? throw new ArgumentNullException(nameof(playerState));
            AppRatingService = appRatingService ?? throw new ArgumentNullException(nameof(appRatingService));
            DialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
            this.appKiller = appKiller ?? throw new ArgumentNullException(nameof(appKiller));
            this.urlOpener = urlOpener ?? throw new ArgumentNullException(nameof(urlOpener));
            this.appIdentifier = appIdentifier ?? throw new ArgumentNullException(nameof(appIdentifier));
            this.featureService = featureService ?? throw new ArgumentNullException(nameof(featureService));
            this.smartTunerManager = smartTunerManager ?? throw new ArgumentNullException(nameof(smartTunerManager));
            this.segmentLogger = segmentLogger ?? throw new ArgumentNullException(nameof(segmentLogger));
        }

        /// <summary>
        /// Number of NavigateToDevSettings calls that opens the developer settings page. Together
        /// with the counter starting at 1, the page opens on the fifth call.
        /// </summary>
        public const int NB_CLICK_FOR_DEV_SETTINGS = 5;

        /// <summary>
        /// Maximum number of channel info pages kept in the stack when channel info is opened from
        /// somewhere other than the player; see OnNavigateToChannelInfo.
        /// </summary>
        private const int NAVIGATION_DEPTH = 3;

        private readonly IAppIdentifier appIdentifier;

        private readonly IAppKiller appKiller;

        private readonly IFeatureService featureService;

        private readonly IPlayerState playerState;

        private readonly ISegmentLogger segmentLogger;

        private readonly ISmartTunerManager smartTunerManager;

        private readonly IUrlOpener urlOpener;

        /// <summary>
        /// Starts at 1, not 0, so four increments bring it to the threshold. Nothing in this class
        /// ever resets it, so once it reaches the threshold every later call opens developer
        /// settings.
        /// </summary>
        private int devSettingClickCount = 1;

        /// <summary>
        /// Static, so every CommandManager instance shares one root stack. It must be set before
        /// any navigation method runs, because EffectiveNavigationController dereferences it and a
        /// null value throws NullReferenceException.
        /// </summary>
        public static IStingrayNavigationController DefaultNavigationController { get; set; }

        protected IAppRatingService AppRatingService { get; }

        protected IControllerCreationDelegate CreateControllerDelegate { get; }

        protected IDialogPresenter DialogPresenter { get; }

        protected IUIThreadQueue UiThread { get; }

        /// <summary>
        /// Standard dispose pattern: it forwards to the virtual Dispose(bool) and suppresses
        /// finalization. This class holds nothing to release; subclasses can override
        /// Dispose(bool).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Hands a scanned code to the model for the expected deep link kind. PairingQrCode
        /// resolves the pairing detect model, and every other action type falls through to the
        /// webplayer model. The model comes from the service locator each call, so that service
        /// must be registered or this method fails.
        /// </summary>
        public void ExecuteQRCode(string code, DeepLinkActionType expectedActionType)
        {
            QRCodeScannerModel codeDetectModel;
            if (expectedActionType == DeepLinkActionType.PairingQrCode)
            {
                codeDetectModel = ServiceLocator.GetService<PairingCodeDetectModel>();
            }
            else
            {
                codeDetectModel = ServiceLocator.GetService<WebplayerCodeDetectModel>();
            }
            codeDetectModel.CommandEnterCode(code);
        }

        /// <summary>
        /// Runs on the caller's thread, not through UiThread, and pops the current stack back to an
        /// existing channel filter mixer page.
        /// </summary>
        public void GoBackFromChannelFilterSelector()
        {
            EffectiveNavigationController.PopTo(typeof(ChannelFilterMixerController), true, true);
        }

        /// <summary>
        /// Goes through the UI queue because PopToRoot touches views. It unwinds the effective
        /// stack only, which may be a nested pane rather than the root stack.
        /// </summary>
        public void GoBackToMainPage()
        {
            UiThread.Call(() => { EffectiveNavigationController.PopToRoot(true); });
        }

        /// <summary>
        /// Like the other GoBackTo methods, this pops directly on the calling thread without
        /// queueing.
        /// </summary>
        public void GoBackToSpecialOffersAgreement()
        {
            EffectiveNavigationController.PopTo(typeof(SpecialOffersAgreementController), true, false);
        }

        /// <summary>
        /// Replaces the whole stack with a new splash page and plays the Back animation;
        /// NavigateToSplashPage does the same with Fade.
        /// </summary>
        public void GoBackToSplashPage()
        {
            NavigateToSplash(AnimationDirection.Back);
        }

        public void GoBackToTopTvProvider()
        {
            EffectiveNavigationController.PopTo(typeof(TopTvProviderController), true, false);
        }

        /// <summary>
        /// Opens the URL with a custom failure handler: an alert dialog that cannot be dismissed by
        /// tapping outside and is closed only by its OK button. This replaces the generic error
        /// dialog GoToExternalLink would show.
        /// </summary>
        public void GoToCommunicationPreferenceCommand(string url)
        {
            GoToExternalLink(url, () =>
            {
                // The OK button has no callback, so pressing it only closes the dialog.
                var dialogBuilder = new StyledDialogBuilder()
                    .AddDialogIcon(DialogIconType.Alert)
                    .SetIsDismissible(false)
                    .SetMessage(Strings.UserPreferenceCenterError)
                    .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Filled, null));

                DialogPresenter.Show(dialogBuilder.Build());
            });
        }

        /// <summary>
        /// Uses the default failure path of GoToExternalLink, so a URL that cannot be opened shows
        /// the generic dismissible error dialog.
        /// </summary>
        public void GoToDeleteAccount(string url)
        {
            GoToExternalLink(url);
        }

        /// <summary>
        /// Posts the open request to the UI queue. When onFailAction is null, a generic dismissible
        /// error dialog is used instead. The fallback is built inside the posted action, so it is
        /// created only when the post runs.
        /// </summary>
        public void GoToExternalLink(string url, Action onFailAction = null)
        {
            UiThread.Post(() =>
            {
                // The null-coalescing choice means callers pass null, or omit the argument, to get
                // the standard error dialog.
                var onFail = onFailAction ?? (() =>
                {
                    var dialogBuilder = new StyledDialogBuilder()
                        .SetIsDismissible(true)
                        .SetMessage(Strings.ErrorViewMessage)
                        .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Filled, null));

                    DialogPresenter.Show(dialogBuilder.Build());
                });
                // The URL opener decides failure and calls onFail; this method does not check the
                // URL itself.
                urlOpener.OpenUrl(url, onFail);
            });
        }

        /// <summary>
        /// Opens the platform store's subscription management screen through the itms-apps scheme.
        /// It goes through GoToExternalLink, so failure shows the generic error dialog.
        /// </summary>
        public void GoToIosManageSubscription()
        {
            GoToExternalLink("itms-apps://buy.itunes.apple.com/WebObjects/MZFinance.woa/wa/manageSubscriptions");
        }

        /// <summary>
        /// Posted rather than called, like GoToExternalLink. The store page is chosen by the
        /// identifier from appIdentifier, read when the posted action runs.
        /// </summary>
        public void GoToStore()
        {
            UiThread.Post(() => { urlOpener.OpenStore(appIdentifier.GetAppIdentifier()); });
        }

        /// <summary>
        /// Pops one page from the effective stack, which on a tablet settings pane is the nested
        /// pane rather than the root stack.
        /// </summary>
        public void NavigateBack()
        {
            UiThread.Call(() => { EffectiveNavigationController.Pop(true); });
        }

        /// <summary>
        /// Passes fromSelector = true, so when no mixer exists yet the new mixer is inserted under
        /// the selector and the stack is popped back to it, instead of pushing it on top.
        /// </summary>
        public void NavigateBackToChannelFilterMixer(IImmutableList<ChannelFilterTag> filterTags,
            ChannelFilterType channelFilterType)
        {
            NavigateToChannelFilterMixer(true, filterTags, channelFilterType);
        }

        /// <summary>
        /// Settings-family pages go through PushControllerToSettings so a settings page is created
        /// around them when none is in the stack.
        /// </summary>
        public void NavigateToAbout()
        {
            UiThread.Call(() =>
            {
                var aboutController = CreateControllerDelegate.CreateController<AboutController>(Screens.PAGE_ABOUT);

                PushControllerToSettings(aboutController);
            });
        }

        /// <summary>
        /// The player is minimized on the caller's thread before the push is queued, so the player
        /// change happens first.
        /// </summary>
        public void NavigateToAccount()
        {
            MinimizePlayer();

            UiThread.Call(() =>
            {
                var accountController =
                    CreateControllerDelegate.CreateController<AccountController>(Screens.PAGE_ACCOUNT_MANAGEMENT);

                PushControllerToSettings(accountController);
            });
        }

        /// <summary>
        /// The page title is supplied by the caller, and the list type is fixed to AllStandard
        /// before the push so the controller knows what to load.
        /// </summary>
        public void NavigateToAllStandardChannels(string title)
        {
            UiThread.Call(() =>
            {
                var controller = CreateControllerDelegate.CreateController<ChannelListController<AllStandardChannelsModel>>(Screens.PAGE_CHANNEL_LIST);
                controller.ChannelListType = ChannelListType.AllStandard;
                controller.SetTitle(title);
                PushControllerAnimated(controller);
            });
        }

        /// <summary>
        /// Changes only the player display state and pushes no controller. A tablet shows the audio
        /// player next to content, and a phone shows it full screen.
        /// </summary>
        public void NavigateToAudioPlayer()
        {
            playerState.PlayerDisplayState = DeviceUtils.IsTablet
                ? PlayerDisplayState.DisplayedWithAudioPlayer
                : PlayerDisplayState.FullScreenAudioPlayer;
        }

        public void NavigateToAudioQualitySelection()
        {
            UiThread.Call(() =>
            {
                var audioQualitySelectionController =
                    CreateControllerDelegate.CreateController<AudioQualitySelectionController>(
                        Screens.PAGE_AUDIO_QUALITY_SELECTION);

                PushControllerToSettings(audioQualitySelectionController);
            });
        }

        public void NavigateToAuthenticationSelection()
        {
            UiThread.Call(() =>
            {
                var accountController =
                    CreateControllerDelegate.CreateController<AuthorizationSelectionController>(
                        Screens.PAGE_AUTHENTICATION_SELECTION);

                PushControllerAnimated(accountController);
            });
        }

        /// <summary>
        /// Mode is copied onto the success page before it is pushed, so the page can tell which
        /// authorization flow finished.
        /// </summary>
        public void NavigateToAuthenticationSuccess(AuthorizationMode authorizationMode)
        {
            UiThread.Call(() =>
            {
                var accountController =
                    CreateControllerDelegate.CreateController<AuthenticationSuccessController>(
                        Screens.PAGE_AUTHENTICATION_SUCCESS);

                accountController.Mode = authorizationMode;

                PushControllerAnimated(accountController);
            });
        }

        /// <summary>
        /// Carries the provider to the automatic authorization page through a property set before
        /// the push.
        /// </summary>
        public void NavigateToAutomaticAuthorization(Provider provider)
        {
            UiThread.Call(() =>
            {
                var automaticAuthorizationController =
                    CreateControllerDelegate.CreateController<AutomaticAuthorizationController>(
                        Screens.PAGE_PREAUTHORIZATION);

                automaticAuthorizationController.AutomaticAuthorizationProvider = provider;

                PushControllerAnimated(automaticAuthorizationController);
            });
        }

        public void NavigateToAutomaticShutdown()
        {
            UiThread.Call(() =>
            {
                var automaticShutdownController =
                    CreateControllerDelegate.CreateController<AutomaticShutdownController>(
                        Screens.PAGE_SHUTDOWN_TIMER);

                PushControllerToSettings(automaticShutdownController);
            });
        }

        /// <summary>
        /// The section object is assigned before pushing so the browse page has its data when it is
        /// shown.
        /// </summary>
        public void NavigateToBrowseRadio(Section section)
        {
            UiThread.Call(() =>
            {
                var browseRadioController =
                    CreateControllerDelegate.CreateController<BrowseRadioController>(Screens.PAGE_BROWSE_RADIO);

                browseRadioController.RadioSection = section;

                PushControllerAnimated(browseRadioController);
            });
        }

        /// <summary>
        /// Builds a generic channel list for one category, titled with the category name. Passing a
        /// null category throws inside the queued action when its name is read.
        /// </summary>
        public void NavigateToCategory(Category category)
        {
            UiThread.Call(() =>
            {
                var channelListController =
                    CreateControllerDelegate.CreateController<ChannelListController<ChannelListModel>>(
                        Screens.PAGE_CHANNEL_LIST);
                channelListController.SetTitle(category.Name);
                channelListController.CategoryId = category.Id;
                // The category id is attached as navigation info so the list page can report where
                // it came from. NavigateToCategory(string, string) builds the same entry from a
                // raw id.
                var logEvent = new LogEventStringItem("categoryId", category.Id);
                channelListController.NavigationInfo = new List<ILogEventItem>() {logEvent};

                PushControllerAnimated(channelListController);
            });
        }

        /// <summary>
        /// Same as the Category overload, for callers that only have a title and an id, such as
        /// deep links.
        /// </summary>
        public void NavigateToCategory(string pageTitle, string id)
        {
            UiThread.Call(() =>
            {
                var channelListController =
                    CreateControllerDelegate.CreateController<ChannelListController<ChannelListModel>>(
                        Screens.PAGE_CHANNEL_LIST);

                channelListController.SetTitle(pageTitle);
                channelListController.CategoryId = id;
                var logEvent = new LogEventStringItem("categoryId", id);
                channelListController.NavigationInfo = new List<ILogEventItem>() { logEvent };
                PushControllerAnimated(channelListController);
            });
        }

        /// <summary>
        /// Shows a tag list for a category whose data and tag-click handler come from the caller's
        /// model. Unlike the other overloads, the page is not full screen and its theme follows the
        /// device.
        /// </summary>
        public void NavigateToChannelFilterCategory(
            ChannelFilterCategoryTagListModel model,
            ChannelFilterType channelFilterType)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();

                var channelFilterCategoryController = CreateControllerDelegate
                    .CreateController<ChannelFilterCategoryTagListController>(
                        Screens.PAGE_VIBE_CATEGORY);

                // Tablets get the dark cell theme and phones the light one.
                channelFilterCategoryController.Theme =
                    DeviceUtils.IsTablet ? CellTheme.Dark : CellTheme.Light;
                channelFilterCategoryController.FullPage = false;
                // Tag clicks are handled by the caller's callback, not by opening the mixer as the
                // other overloads do.
                channelFilterCategoryController.TagClicked = model.TagClicked;
                channelFilterCategoryController.DataSource = model.DataSource;
                channelFilterCategoryController.ChannelFilterType = channelFilterType;
                // A null DataSource logs a null category id rather than throwing, because of the
                // null-conditional access. A null model still throws.
                channelFilterCategoryController.NavigationInfo =
                    new List<ILogEventItem>()
                    {
                        new LogEventStringItem("channelFilterCategoryId", model.DataSource?.Id)
                    };
                PushControllerAnimated(channelFilterCategoryController);
            });
        }

        /// <summary>
        /// Opens a tag list from a loaded category object. The theme is always dark, and tapping a
        /// tag opens the mixer with that one tag.
        /// </summary>
        public void NavigateToChannelFilterCategory(ChannelFilterCategory category,
            ChannelFilterType channelFilterType)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                var channelFilterCategoryController = CreateControllerDelegate
                    .CreateController<ChannelFilterCategoryTagListController>(Screens.PAGE_VIBE_CATEGORY);

                channelFilterCategoryController.DataSource = category;

                // The mixer filter type here is always All, regardless of the channelFilterType
                // this page was opened with. For example, tapping tag T opens the mixer with [T]
                // and type All.
                channelFilterCategoryController.TagClicked = tag =>
                    NavigateToChannelFilterMixer(false, ImmutableList.Create(tag), ChannelFilterType.All);

                channelFilterCategoryController.Theme = CellTheme.Dark;
                channelFilterCategoryController.ChannelFilterType = channelFilterType;
                channelFilterCategoryController.NavigationInfo =
                    new List<ILogEventItem>() {new LogEventStringItem("channelFilterCategoryId", category.Id)};
                PushControllerAnimated(channelFilterCategoryController);
            });
        }

        /// <summary>
        /// Same as the category overload, but the page receives only an id and loads the category
        /// itself. The id is also what gets logged.
        /// </summary>
        public void NavigateToChannelFilterCategory(string categoryId,
            ChannelFilterType channelFilterType)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                var channelFilterCategoryController = CreateControllerDelegate
                    .CreateController<ChannelFilterCategoryTagListController>(Screens.PAGE_VIBE_CATEGORY);

                channelFilterCategoryController.CategoryId = categoryId;

                channelFilterCategoryController.TagClicked = tag =>
                    NavigateToChannelFilterMixer(false, ImmutableList.Create(tag), ChannelFilterType.All);

                channelFilterCategoryController.Theme = CellTheme.Dark;
                channelFilterCategoryController.ChannelFilterType = channelFilterType;
                channelFilterCategoryController.NavigationInfo =
                    new List<ILogEventItem>() { new LogEventStringItem("channelFilterCategoryId", categoryId) };
                PushControllerAnimated(channelFilterCategoryController);
            });
        }

        /// <summary>
        /// Public entry for the mixer from anywhere except the selector, so the mixer is either
        /// reused from the stack or pushed on top.
        /// </summary>
        public void NavigateToChannelFilterMixer(IImmutableList<ChannelFilterTag> filterTags,
            ChannelFilterType channelFilterType)
        {
            NavigateToChannelFilterMixer(false, filterTags, channelFilterType);
        }

        /// <summary>
        /// Variant taking tag ids instead of tag objects. It has no selector insertion path: it
        /// either reuses a mixer already in the stack or pushes a new one.
        /// </summary>
        public void NavigateToChannelFilterMixer(IImmutableList<string> filterTagIds,
            ChannelFilterType channelFilterType)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                // PopToSafe returns true only when a mixer exists in the stack. The existing mixer
                // is then reconfigured instead of a duplicate being created; the cast with ?.
                // skips setup if the top page after popping is not a mixer.
                if (EffectiveNavigationController.PopToSafe(typeof(ChannelFilterMixerController), true))
                {
                    (EffectiveNavigationController.TopController as ChannelFilterMixerController)
                        ?.SetupMixer(filterTagIds, channelFilterType);
                }
                else
                {
                    var controller = CreateControllerDelegate
                        .CreateController<ChannelFilterMixerController>(Screens.PAGE_VIBE_MIXER);

                    controller.SetupMixer(filterTagIds, channelFilterType);
                    EffectiveNavigationController.Push(controller, true);
                }
            });
        }

        /// <summary>
        /// Opens the selector with no starting tags and no tag being edited, which sends it down
        /// the pop-or-push path of the three-argument overload.
        /// </summary>
        public void NavigateToChannelFilterSelector(ChannelFilterType channelFilterType)
        {
            NavigateToChannelFilterSelector(null, null, channelFilterType);
        }

        /// <summary>
        /// Opens the selector at a chosen category. This overload works on
        /// DefaultNavigationController rather than the effective stack.
        /// </summary>
        public void NavigateToChannelFilterSelector(string categoryId, ChannelFilterType channelFilterType)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                var controller = CreateControllerDelegate
                    .CreateController<ChannelFilterSelectorController>(Screens.PAGE_VIBE_SELECTOR);

                // Null tags and a null edit tag give an empty selector; only the starting category
                // differs from the plain overload.
                controller.SetupTags(null, null, channelFilterType);
                controller.InitialCategoryId = categoryId;
                // If the search backstack has CategoryTagController, then go back to it.
                // Otherwise pushes a new TagSelectorController on the backstack.
                if (!DefaultNavigationController.PopToSafe(typeof(ChannelFilterCategoryTagListController), true))
                {
                    // Reached only when no category tag list page is in the stack. When one
                    // exists, the stack is popped back to it and the selector built above is never
                    // shown.
                    DefaultNavigationController.Push(controller, true);
                }
            });
        }

        /// <summary>
        /// Opens the tag selector. With existing tags (editing a mix) at most one selector instance
        /// is kept; without tags it returns to an existing category tag list or pushes a fresh
        /// selector.
        /// </summary>
        public void NavigateToChannelFilterSelector(IImmutableList<ChannelFilterTag> filterTags,
            ChannelFilterTag editTag, ChannelFilterType channelFilterType)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();

                var channelFilterSelectorController =
                    CreateControllerDelegate
                        .CreateController<ChannelFilterSelectorController>(Screens.PAGE_VIBE_SELECTOR);

                channelFilterSelectorController.SetupTags(filterTags, editTag, channelFilterType);

                // The limit of 1 keeps repeated edits from stacking several selectors on top of
                // each other.
                if (filterTags != null)
                    EffectiveNavigationController.PushLimitInstances(channelFilterSelectorController, 1, true);
                else if (!EffectiveNavigationController.PopToSafe(typeof(ChannelFilterCategoryTagListController), true))
                    EffectiveNavigationController.Push(channelFilterSelectorController, true);
            });
        }

        /// <summary>
        /// Minimizes the player right away on the caller's thread, then queues the push. Position 0
        /// opens the first page of channel info.
        /// </summary>
        public void NavigateToChannelInfo(string channelId, bool fromPlayer, int initialPagePosition = 0)
        {
            MinimizePlayer();
            OnNavigateToChannelInfo(channelId, fromPlayer, initialPagePosition);
        }

        /// <summary>
        /// The go-back target is stored on the page so it knows where to return once the contact
        /// flow ends.
        /// </summary>
        public void NavigateToContactUs(ContactUsGoBackPage goBackPage)
        {
            UiThread.Call(() =>
            {
                var contactUsController =
                    CreateControllerDelegate.CreateController<ContactUsController>(Screens.PAGE_CONTACT_US);

                contactUsController.GoBackPage = goBackPage;
                PushControllerAnimated(contactUsController);
            });
        }

        public void NavigateToContactUsInfo(ContactUsGoBackPage goBackPage)
        {
            UiThread.Call(() =>
            {
                var contactUsInfoController =
                    CreateControllerDelegate.CreateController<ContactUsInfoController>(Screens.PAGE_CONTACT_US_INFO);

                contactUsInfoController.GoBackPage = goBackPage;
                PushControllerAnimated(contactUsInfoController);
            });
        }

        /// <summary>
        /// Runs on the caller's thread without the UI queue. PushUnique is given both flags, and
        /// the player is minimized after the push rather than before.
        /// </summary>
        public void NavigateToCreateAccount(bool emailSpecified)
        {
            var createAccountController =
                CreateControllerDelegate.CreateController<CreateAccountController>(Screens.PAGE_CREATE_ACCOUNT);

            createAccountController.ShowRecentEmail = emailSpecified;
            EffectiveNavigationController.PushUnique(createAccountController, true, true);
            MinimizePlayer();
        }

        /// <summary>
        /// Clears the stack to its root without animation, then pushes the suggestion page, so
        /// going back from it lands on the root page. It runs on the caller's thread.
        /// </summary>
        public void NavigateToCreateAccountSuggestion()
        {
            var suggestionController = CreateControllerDelegate
                .CreateController<CreateAccountSuggestionController>(Screens.PAGE_CREATE_ACCOUNT_SUGGESTION);

            DefaultNavigationController.PopToRoot(false);
            DefaultNavigationController.PushUnique(suggestionController, true, true);
            MinimizePlayer();
        }

        /// <summary>
        /// A hidden-entry counter. Calls 1 to 4 raise the count from 1 to 5 and do nothing else;
        /// call 5 finds 5 &gt;= 5 and pushes developer settings, and so does every later call.
        /// </summary>
        public void NavigateToDevSettings()
        {
            if (devSettingClickCount >= NB_CLICK_FOR_DEV_SETTINGS)
            {
                UiThread.Call(() =>
                {
                    var devSettingsController =
                        CreateControllerDelegate.CreateController<DevSettingsController>(Screens.PAGE_DEV_SETTINGS);

                    EffectiveNavigationController.PushUnique(devSettingsController, true, true);
                });
            }
            else
            {
                // Only counts a tap here; no page opens below the threshold.
                devSettingClickCount++;
            }
        }

        /// <summary>
        /// The mix is handed to the edit page before the push. PushUnique is called with two
        /// arguments here, unlike the three-argument form used for the settings pages.
        /// </summary>
        public void NavigateToEditChannelMix(Channel mix)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                var editChannelMixController =
                    CreateControllerDelegate.CreateController<EditChannelMixController>("edit_channel_mix");

                editChannelMixController.CurrentMix = mix;
                EffectiveNavigationController.PushUnique(editChannelMixController, true);
            });
        }

        public void NavigateToEULA()
        {
            UiThread.Call(() =>
            {
                var legalController =
                    CreateControllerDelegate.CreateController<LegalDocumentController>(Screens.PAGE_LEGAL_EULA);
                legalController.LegalDocumentType = LegalDocumentType.EULA;
                PushControllerAnimated(legalController);
            });
        }

        public void NavigateToEulaAgreement()
        {
            UiThread.Call(() =>
            {
                var eulaAgreementController =
                    CreateControllerDelegate.CreateController<EulaAgreementController>(Screens.PAGE_EULA_AGREEMENT);

                PushControllerAnimated(eulaAgreementController);
            });
        }

        public void NavigateToExclusivities()
        {
            UiThread.Call(() =>
            {
                var exclusivitiesController =
                    CreateControllerDelegate.CreateController<ExclusivitiesListController>(
                        Screens.PAGE_EXCLUSIVITIES_LIST);

                PushControllerAnimated(exclusivitiesController);
            });
        }

        /// <summary>
        /// The option selection helper is passed unchanged to the fine-tune page.
        /// </summary>
        public void NavigateToFineTuneCategory(MetaChannelOptionSelectionHelper optionSelectionData)
        {
            UiThread.Call(() =>
            {
                var channelInfoFineTuneCategoryController = CreateControllerDelegate
                    .CreateController<ChannelInfoFineTuneCategoryController>(Screens.PAGE_CHANNEL_INFO_FINETUNE);

                channelInfoFineTuneCategoryController.OptionSelectionData = optionSelectionData;

                PushControllerAnimated(channelInfoFineTuneCategoryController);
            });
        }

        /// <summary>
        /// Opens channel info at page position 1 instead of 0, so the second page of channel info
        /// is shown first. The channel must be non-null because its Id is read immediately.
        /// </summary>
        public void NavigateToFineTuneInChannelInfo(bool fromPlayer, Channel channel)
        {
            MinimizePlayer();
            OnNavigateToChannelInfo(channel.Id, fromPlayer, 1);
        }

        /// <summary>
        /// The detail id is set before the title and before the push, so the list can load that
        /// tune event's entries.
        /// </summary>
        public void NavigateToHistoryDetail(string activityTitle, string tuneEventDetailId)
        {
            UiThread.Call(() =>
            {
                var historyDetailController =
                    CreateControllerDelegate
                        .CreateController<LikeablePaginatedListController<HistoryDetailModel>>(
                            Screens.PAGE_HISTORY_DETAIL);

                historyDetailController.SetTuneEventDetailId(tuneEventDetailId);
                historyDetailController.SetTitle(activityTitle);
                PushControllerAnimated(historyDetailController);
            });
        }

        /// <summary>
        /// Replaces the root of the default stack with the home page for the current brand. Brands
        /// other than MainApp and Business leave the stack unchanged.
        /// </summary>
        public void NavigateToHome()
        {
            UiThread.Call(() =>
            {
                switch (AppInformation.Brand)
                {
                    case AppBrand.MainApp:
                        {
                            var homeController =
                                CreateControllerDelegate.CreateController<HomeController>(Screens.PAGE_HOME);

                            DefaultNavigationController.SetRoot(homeController);
                            // Only the main app reports a launch to the rating service; the
                            // business home does not.
                            AppRatingService.AppLaunched();
                        }
                        break;
                    case AppBrand.Business:
                        {
                            var businessHomeController =
                                CreateControllerDelegate.CreateController<BusinessHomeController>(Screens.PAGE_HOME);

                            DefaultNavigationController.SetRoot(businessHomeController);
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// By default it replaces the stack; asRoot = false pushes the landing page on top instead.
        /// </summary>
        public void NavigateToLandingPage(bool asRoot = true)
        {
            UiThread.Call(() =>
            {
                IController landingController;
                // MainApp gets the no-free-mode landing page, and every other brand, not just
                // Business, gets the business landing page.
                if (AppInformation.Brand == AppBrand.MainApp)
                {
                    landingController = CreateControllerDelegate
                        .CreateController<NoFreeModeLandingPageController>(Screens.PAGE_LANDING);
                }
                else
                {
                    landingController = CreateControllerDelegate
                        .CreateController<BusinessLandingPageController>(Screens.PAGE_LANDING);
                }

                if (asRoot)
                {
                    EffectiveNavigationController.SetRoot(landingController);
                }
                else
                {
                    EffectiveNavigationController.Push(landingController, true);
                }
            });
        }

        /// <summary>
        /// Runs on the caller's thread and uses the caller's page id as the screen id. Data type,
        /// like status, context and context name are all set before the push so the list knows what
        /// to request.
        /// </summary>
        public void NavigateToLikeableList(string pageId, LikeableListContext listContext, string contextName,
            DataType dataType, LikeStatus likeStatus)
        {
            var controller = CreateControllerDelegate
                .CreateController<LikeablePaginatedListController<LikeableDataTypeListModel>>(pageId);

            controller.ItemDataType = dataType;
            controller.ListLikeStatus = likeStatus;
            controller.ListContext = listContext;
            controller.ContextName = contextName;

            PushControllerAnimated(controller);
        }

        /// <summary>
        /// Runs on the caller's thread and minimizes the player after the push, the same as
        /// NavigateToCreateAccount.
        /// </summary>
        public void NavigateToLogOn()
        {
            var logOnController =
                CreateControllerDelegate.CreateController<LogOnController>(Screens.PAGE_LOG_ON);

            EffectiveNavigationController.PushUnique(logOnController, true, true);
            MinimizePlayer();
        }

        public void NavigateToLogsSettings()
        {
            UiThread.Call(() =>
            {
                var logSettingsController =
                    CreateControllerDelegate.CreateController<LogsSettingsController>(Screens.PAGE_LOGS_SETTINGS);

                EffectiveNavigationController.PushUnique(logSettingsController, true, true);
            });
        }

        /// <summary>
        /// The category id and the title come from the same pseudo-category constant, so the title
        /// always matches the list that is loaded.
        /// </summary>
        public void NavigateToMostPopular()
        {
            UiThread.Call(() =>
            {
                var channelListController =
                    CreateControllerDelegate
                        .CreateController<ChannelListController<PseudoCategoryModel>>(Screens.PAGE_MOST_POPULAR);

                channelListController.CategoryId = PseudoCategoryModel.MOST_POPULAR;
                channelListController.SetTitle(PseudoCategoryModel.PseudoGenreNames(PseudoCategoryModel.MOST_POPULAR));
                PushControllerAnimated(channelListController);
            });
        }

        public void NavigateToMyChannels()
        {
            UiThread.Call(() =>
            {
                var channelListController =
                    CreateControllerDelegate
                        .CreateController<ChannelListController<PseudoCategoryModel>>(Screens.PAGE_MY_CHANNEL);

                channelListController.CategoryId = PseudoCategoryModel.MY_CHANNELS;
                channelListController.SetTitle(PseudoCategoryModel.PseudoGenreNames(PseudoCategoryModel.MY_CHANNELS));
                PushControllerAnimated(channelListController);
            });
        }

        /// <summary>
        /// Uses MyHistoryModel instead of PseudoCategoryModel, but still takes its id and title
        /// from the MY_HISTORY pseudo category.
        /// </summary>
        public void NavigateToMyHistory()
        {
            UiThread.Call(() =>
            {
                var channelListController =
                    CreateControllerDelegate
                        .CreateController<ChannelListController<MyHistoryModel>>(Screens.PAGE_MY_HISTORY);

                channelListController.CategoryId = PseudoCategoryModel.MY_HISTORY;
                channelListController.SetTitle(PseudoCategoryModel.PseudoGenreNames(PseudoCategoryModel.MY_HISTORY));
                PushControllerAnimated(channelListController);
            });
        }

        public void NavigateToNewReleases()
        {
            UiThread.Call(() =>
            {
                var channelListController =
                    CreateControllerDelegate
                        .CreateController<ChannelListController<PseudoCategoryModel>>(Screens.PAGE_NEW_CHANNELS);

                channelListController.CategoryId = PseudoCategoryModel.NEW_CHANNELS;
                channelListController.SetTitle(PseudoCategoryModel.PseudoGenreNames(PseudoCategoryModel.NEW_CHANNELS));
                PushControllerAnimated(channelListController);
            });
        }

        /// <summary>
        /// Caller supplies both title and item id. The paginated model uses the id as its category
        /// id.
        /// </summary>
        public void NavigateToPaginatedChannelList(string name, string itemId)
        {
            UiThread.Call(() =>
            {
                var channelListController =
                    CreateControllerDelegate
                        .CreateController<ChannelListController<PaginatedChannelListModel>>(Screens.PAGE_CHANNEL_LIST);

                channelListController.CategoryId = itemId;
                channelListController.SetTitle(name);
                PushControllerAnimated(channelListController);
            });
        }

        public void NavigateToPairingCodeDetect(Provider provider, AuthorizationMode mode)
        {
            UiThread.Call(() =>
            {
                var pairingCodeDetectController =
                    CreateControllerDelegate
                        .CreateController<PairingCodeDetectController>(Screens.PAGE_PAIRING_DETECT);

                pairingCodeDetectController.Mode = mode;
                pairingCodeDetectController.SelectedProvider = provider;
                PushControllerAnimated(pairingCodeDetectController);
            });
        }

        /// <summary>
        /// Shares construction with CreatePairingCodeController; steps two and three build their
        /// own controllers inline with the same mode and provider setup.
        /// </summary>
        public void NavigateToPairingCodeIntroOne(Provider provider, AuthorizationMode mode)
        {
            UiThread.Call(() => { PushControllerAnimated(CreatePairingCodeController(provider, mode)); });
        }

        public void NavigateToPairingCodeIntroThree(Provider provider, AuthorizationMode mode)
        {
            UiThread.Call(() =>
            {
                var pairingCodeIntroThreeController =
                    CreateControllerDelegate
                        .CreateController<PairingCodeIntroThreeController>(Screens.PAGE_PAIRING_3);

                pairingCodeIntroThreeController.Mode = mode;
                pairingCodeIntroThreeController.SelectedProvider = provider;
                PushControllerAnimated(pairingCodeIntroThreeController);
            });
        }

        public void NavigateToPairingCodeIntroTwo(Provider provider, AuthorizationMode mode)
        {
            UiThread.Call(() =>
            {
                var pairingCodeIntroTwoController =
                    CreateControllerDelegate.CreateController<PairingCodeIntroTwoController>(Screens.PAGE_PAIRING_2);

                pairingCodeIntroTwoController.Mode = mode;
                pairingCodeIntroTwoController.SelectedProvider = provider;
                PushControllerAnimated(pairingCodeIntroTwoController);
            });
        }

        public void NavigateToPermanentProfileSelection()
        {
            UiThread.Call(() =>
            {
                var newPermanentProfileSelectionController =
                    CreateControllerDelegate.CreateController<PermanentProfileSelectionController>(
                        Screens.PAGE_PERMANENT_PROFILE);

                PushControllerAnimated(newPermanentProfileSelectionController);
            });
        }

        /// <summary>
        /// Builds the postpone page from a literal screen id instead of a Screens constant.
        /// </summary>
        public void NavigateToPostponeAuthentication(Provider provider)
        {
            UiThread.Call(() =>
            {
                var newPostponeAuthenticationController =
                    CreateControllerDelegate.CreateController<PostponeAuthenticationController>(
                        "page_postpone_authentication");

                PushControllerAnimated(newPostponeAuthenticationController);
            });
        }

        public void NavigateToAutoDetectedProviderAvailable()
        {
            UiThread.Call(() =>
            {
                var newAutoDetectedProviderAvailableController = CreateControllerDelegate.CreateController<AutoDetectedProviderAvailableController>(Screens.PAGE_PREAUTHORIZATION);

                PushControllerAnimated(newAutoDetectedProviderAvailableController);
            });
        }

        public void NavigateToPrivacy()
        {
            UiThread.Call(() =>
            {
                var legalController =
                    CreateControllerDelegate.CreateController<LegalDocumentController>(Screens.PAGE_LEGAL_PRIVACY);

                legalController.LegalDocumentType = LegalDocumentType.PrivacyPolicies;
                PushControllerAnimated(legalController);
            });
        }

        public void NavigateToProfileSelection()
        {
            UiThread.Call(() =>
            {
                var newProfileSelectionController =
                    CreateControllerDelegate.CreateController<ProfileSelectionController>(
                        Screens.PAGE_PROFILE_SELECTION);

                PushControllerToSettings(newProfileSelectionController);
            });
        }

        public void NavigateToProviderFilter()
        {
            UiThread.Call(() =>
            {
                var providerListController =
                    CreateControllerDelegate.CreateController<TvProviderListController>(Screens.PAGE_PROVIDER_LIST);

                PushControllerAnimated(providerListController);
            });
        }

        public void NavigateToProviderLogOn(Provider provider)
        {
            UiThread.Call(() =>
            {
                var logOnController =
                    CreateControllerDelegate.CreateController<ProviderLogOnController>(Screens.PAGE_PROVIDER_LOG_ON);

                logOnController.Provider = provider;
                PushControllerAnimated(logOnController);
            });
        }

        /// <summary>
        /// Makes the provider splash the new root of the default stack, discarding the pages under
        /// it.
        /// </summary>
        public void NavigateToProviderSplashPage(ProviderSplashScreen providerSplashScreen)
        {
            UiThread.Call(() =>
            {
                var providerSplashController =
                    CreateControllerDelegate.CreateController<ProviderSplashController>(Screens.PAGE_PROVIDER_SPLASH);

                providerSplashController.ProviderSplashScreen = providerSplashScreen;
                DefaultNavigationController.SetRoot(providerSplashController);
            });
        }

        public void NavigateToRecommendations()
        {
            UiThread.Call(() =>
            {
                var searchController =
                    CreateControllerDelegate.CreateController<RecommendationsListController>(Screens
                        .PAGE_RECOMMENDATIONS_LIST);

                PushControllerAnimated(searchController);
            });
        }

        /// <summary>
        /// The channels are preloaded into the list so no request is needed. A null or empty reason
        /// falls back to the generic channels title.
        /// </summary>
        public void NavigateToRecommendationViewMore(IList<Channel> channels, string reason)
        {
            UiThread.Call(() =>
            {
                var controller =
                    CreateControllerDelegate
                        .CreateController<ChannelListController<RecommendationViewMoreModel>>(Screens
                            .PAGE_RECOMMENDATIONS_MORE);

                controller.LoadChannels(channels);
                controller.SetTitle(!string.IsNullOrEmpty(reason) ? reason : Strings.Channels);

                PushControllerAnimated(controller);
            });
        }

        /// <summary>
        /// Empty or whitespace-only text is not preloaded, so the search page opens blank; for
        /// example "  " is ignored, while "jazz" is filled in.
        /// </summary>
        public void NavigateToSearch(string searchText = "")
        {
            UiThread.Call(() =>
            {
                var searchController =
                    CreateControllerDelegate.CreateController<SearchController>(Screens.PAGE_SEARCH);

                if (!string.IsNullOrWhiteSpace(searchText))
                {
                    searchController.PreloadedSearchText = searchText;
                }
                EffectiveNavigationController.Push(searchController, true);
            });
        }

        /// <summary>
        /// Brings settings to the front. If a settings page is already in the effective stack it is
        /// popped to; otherwise a new one is pushed and, on tablets, its detail pane is filled with
        /// a first page.
        /// </summary>
        public void NavigateToSettings()
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();

                // When this returns true the existing settings page is reused and the tablet pane
                // setup below is skipped, so its current detail page stays.
                if (!EffectiveNavigationController.PopToSafe<SettingsController>(true))
                {
                    var settingsController =
                        CreateControllerDelegate.CreateController<SettingsController>(Screens.PAGE_SETTINGS);

                    EffectiveNavigationController.Push(settingsController, true);

                    // Tablet settings show a detail pane beside the list, so a first detail page
                    // is pushed without animation into the settings page's own navigation
                    // controller.
                    if (DeviceUtils.IsTablet)
                    {
                        switch (AppInformation.Brand)
                        {
                            case AppBrand.MainApp:
                                // With the free mode feature enabled the account page is shown
                                // first; otherwise the webplayer QR scanner is shown first.
                                if (featureService.GetFeature<FreeModeFeature>().FeatureEnabled)
                                {
                                    var manageAccountController = CreateControllerDelegate
                                        .CreateController<AccountController>(Screens.PAGE_ACCOUNT_MANAGEMENT);

                                    settingsController.NavigationController.Push(manageAccountController, false);
                                }
                                else
                                {
                                    var webplayer = CreateControllerDelegate
                                        .CreateController<WebplayerQrCodeScannerController>("page_webplayer_qrcode_scanner");

                                    settingsController.NavigationController.Push(webplayer, false);
                                }
                                break;
                            // Business tablets open on audio quality. Brands other than these two
                            // get no initial detail page.
                            case AppBrand.Business:
                                var audioQC = CreateControllerDelegate
                                    .CreateController<AudioQualitySelectionController>(Screens
                                        .PAGE_AUDIO_QUALITY_SELECTION);

                                settingsController.NavigationController.Push(audioQC, false);
                                break;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Minimizes the player immediately and then queues the sleep timer push. The overlay flag
        /// decides where the page goes.
        /// </summary>
        public void NavigateToSleepTimer(bool fromPlayerOverlay)
        {
            MinimizePlayer();
            OnNavigateToSleepTimer(fromPlayerOverlay);
        }

        public void NavigateToSpecialOffersAgreement()
        {
            UiThread.Call(() =>
            {
                var agreementController =
                    CreateControllerDelegate.CreateController<SpecialOffersAgreementController>(Screens
                        .PAGE_CONTACT_AGREEMENT);

                PushControllerAnimated(agreementController);
            });
        }

        /// <summary>
        /// Always replaces the entire effective stack with the splash page; the direction only
        /// selects the animation.
        /// </summary>
        public void NavigateToSplash(AnimationDirection direction = AnimationDirection.Fade)
        {
            UiThread.Call(() =>
            {
                var splashController =
                    CreateControllerDelegate.CreateController<SplashController>(Screens.PAGE_SPLASH);

                EffectiveNavigationController.SetRoot(splashController, direction);
            });
        }

        public void NavigateToSplashPage()
        {
            NavigateToSplash(AnimationDirection.Fade);
        }

        /// <summary>
        /// The upgrade tap is tracked right away on the caller's thread, before the page is queued,
        /// so the event is logged even if navigation happens later.
        /// </summary>
        public void NavigateToSubscription(bool canSelectProvider, UpgradeFrom upgradeFrom, string deeplinkFrom = "",
            string productId = "")
        {
            segmentLogger.Track(new LogUpgradeButtonPressed(upgradeFrom, deeplinkFrom));

            UiThread.Call(() =>
            {
                var subscriptionController =
                    CreateControllerDelegate.CreateController<SubscriptionController>(Screens.PAGE_SUBSCRIPTION);
                subscriptionController.CanSelectProvider = canSelectProvider;

                // A non-empty product id replaces the static SavedProductIds with a one-element
                // list; an empty id keeps whatever was saved before.
                if (!string.IsNullOrEmpty(productId))
                {
                    SubscriptionModel.SavedProductIds = new List<string> { productId };
                }

                DefaultNavigationController.PushUnique(subscriptionController, true);
            });

            // Called after queueing the push, so depending on how the queue runs the player may
            // shrink before or after the page appears.
            MinimizePlayer();
        }

        /// <summary>
        /// Same shape as NavigateToCreateAccountSuggestion: clear to root without animation, then
        /// push the upgrade suggestion once.
        /// </summary>
        public void NavigateToSubscriptionSuggestion()
        {
            var suggestionController = CreateControllerDelegate
                .CreateController<UpgradeSuggestionController>(Screens.PAGE_UPGRADE_SUGGESTION);

            DefaultNavigationController.PopToRoot(false);
            DefaultNavigationController.PushUnique(suggestionController, true, true);
            MinimizePlayer();
        }

        /// <summary>
        /// Like developer and logs settings, this uses PushUnique with both flags.
        /// </summary>
        public void NavigateToTestsSettings()
        {
            UiThread.Call(() =>
            {
                var testsSettingsController =
                    CreateControllerDelegate.CreateController<TestsSettingsController>(Screens.PAGE_TESTS_SETTINGS);

                EffectiveNavigationController.PushUnique(testsSettingsController, true, true);
            });
        }

        public void NavigateToTopTvProvider()
        {
            UiThread.Call(() =>
            {
                var topTvProviderController =
                    CreateControllerDelegate.CreateController<TopTvProviderController>(Screens.PAGE_TOP_PROVIDER);

                PushControllerAnimated(topTvProviderController);
            });
        }
        
        /// <summary>
        /// The caller's paginated list is loaded directly, and the title is fixed to the artists
        /// string.
        /// </summary>
        public void NavigateToViewAllArtist(PaginatedList paginatedList)
        {
            UiThread.Call(() =>
            {
                var categoryListController =
                    CreateControllerDelegate
                        .CreateController<LikeablePaginatedListController<SearchAllResultListModel>>(Screens
                            .PAGE_SEARCH_ALL_ARTIST);

                categoryListController.LoadList(paginatedList);
                categoryListController.SetTitle(Strings.ArtistsTitle);

                PushControllerAnimated(categoryListController);
            });
        }

        /// <summary>
        /// Wraps an already loaded list in a fulfilled promise so both overloads share the
        /// request-based path below.
        /// </summary>
        public void NavigateToViewAllChannel(PaginatedList paginatedList, string name)
        {
            var promise = new Promise<PaginatedList, Error>();
            // Fulfilled before the lambda captures it, so the controller's request returns the
            // same settled promise every time it is called.
            promise.Fulfill(paginatedList);
            NavigateToViewAllChannel(() => promise, name);
        }

        /// <summary>
        /// The controller calls requestAction itself to get data. A null or empty name falls back
        /// to the generic channels title, and the page is always full screen.
        /// </summary>
        public void NavigateToViewAllChannel(Func<Promise<PaginatedList, Error>> requestAction, string name)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                var controller =
                    CreateControllerDelegate
                        .CreateController<ChannelListController<SearchAllChannelListModel>>(Screens
                            .PAGE_SEARCH_ALL_CHANNEL);

                controller.SetTitle(!string.IsNullOrEmpty(name) ? name : Strings.Channels);
                controller.SetRequest(requestAction);
                controller.FullPage = true;
                PushControllerAnimated(controller);
            });
        }

        /// <summary>
        /// Same wrap-in-fulfilled-promise approach as NavigateToViewAllChannel, feeding the private
        /// request-based overload.
        /// </summary>
        public void NavigateToViewAllChannelFilterTag(PaginatedList paginatedList)
        {
            var promise = new Promise<PaginatedList, Error>();
            promise.Fulfill(paginatedList);
            NavigateToViewAllChannelFilterTag(() => promise);
        }

        public void NavigateToWatermark(Provider provider)
        {
            UiThread.Call(() =>
            {
                var watermarkController =
                    CreateControllerDelegate.CreateController<WatermarkController>(Screens.PAGE_WATERMARK);

                watermarkController.Provider = provider;
                PushControllerAnimated(watermarkController);
            });
        }

        /// <summary>
        /// Goes through the settings path so the scanner sits under settings on both phone and
        /// tablet.
        /// </summary>
        public void NavigateToWebplayerQRCodeScanner()
        {
            UiThread.Call(() =>
            {
                var webplayerQRCodeScannerController =
                    CreateControllerDelegate.CreateController<WebplayerQrCodeScannerController>(
                        "page_webplayer_qrcode_scanner");

                PushControllerToSettings(webplayerQRCodeScannerController);
            });
        }

        /// <summary>
        /// Ends onboarding on the selector: the selector becomes the root with a slide, and a home
        /// page is then inserted into the stack by AddHomeRoot.
        /// </summary>
        public void NavigateToChannelFilterSelectorFromOnboarding()
        {
            UiThread.Call(() =>
            {
                var controller = CreateControllerDelegate
                    .CreateController<ChannelFilterSelectorController>(Screens.PAGE_VIBE_SELECTOR);

                controller.SetupTags(null, null, ChannelFilterType.All);
                // SetRoot must come before AddHomeRoot, since the insert works on the new
                // single-page stack; in the other order SetRoot would discard the home page.
                DefaultNavigationController.SetRoot(controller, AnimationDirection.Slide);
                AddHomeRoot();
            });
        }

        /// <summary>
        /// Ends onboarding from a category tap: tablets go to the selector opened at that category,
        /// phones to the category's tag list. Both then get a home page through AddHomeRoot.
        /// </summary>
        public void NavigateToChannelFilterCategoryFromOnboarding(
            ChannelFilterCategoryTagListModel model)
        {
            UiThread.Call(() =>
            {
                // On tablet, DataSource is read without a null check, so the model must carry a
                // data source there.
                if (DeviceUtils.IsTablet)
                {
                    // Tablet is directed towards the vibe selector if it's clicking on a category
                    var channelFilterSelectorController = CreateControllerDelegate
                        .CreateController<ChannelFilterSelectorController>(Screens.PAGE_VIBE_SELECTOR);

                    channelFilterSelectorController.SetupTags(null, null, ChannelFilterType.All);
                    channelFilterSelectorController.InitialCategoryId = model.DataSource.Id;
                    DefaultNavigationController.SetRoot(channelFilterSelectorController, AnimationDirection.Slide);
                }
                else
                {
                    var channelFilterCategoryController = CreateControllerDelegate
                        .CreateController<ChannelFilterCategoryTagListController>(Screens.PAGE_VIBE_CATEGORY);

                    channelFilterCategoryController.Theme =
                        DeviceUtils.IsTablet ? CellTheme.Dark : CellTheme.Light;
                    channelFilterCategoryController.FullPage = false;
                    channelFilterCategoryController.TagClicked = model.TagClicked;
                    channelFilterCategoryController.DataSource = model.DataSource;
                    channelFilterCategoryController.ChannelFilterType = ChannelFilterType.All;
                    channelFilterCategoryController.NavigationInfo =
                        new List<ILogEventItem>()
                        {
                        new LogEventStringItem("channelFilterCategoryId", model.DataSource?.Id)
                        };
                    DefaultNavigationController.SetRoot(channelFilterCategoryController,
                        AnimationDirection.Slide);
                }

                AddHomeRoot();
            });
        }

        /// <summary>
        /// Ends onboarding on the mixer. If a home page of either brand is already in the stack the
        /// mixer is simply pushed; otherwise the mixer becomes root and a home page is inserted.
        /// </summary>
        public void NavigateToChannelFilterMixerFromOnboarding(ImmutableList<ChannelFilterTag> filterTags)
        {
            UiThread.Call(() =>
            {
                var controller = CreateControllerDelegate
                    .CreateController<ChannelFilterMixerController>(Screens.PAGE_VIBE_MIXER);

                controller.SetupMixer(filterTags, ChannelFilterType.All);

                // The check covers both home types, so the business build also avoids a second
                // home page.
                if (DefaultNavigationController.IsAlreadyInStack(typeof(HomeController)) || DefaultNavigationController.IsAlreadyInStack(typeof(BusinessHomeController)))
                {
                    DefaultNavigationController.Push(controller, true);
                }
                else
                {
                    DefaultNavigationController.SetRoot(controller, AnimationDirection.Slide);
                    AddHomeRoot();
                }
            });
        }

        /// <summary>
        /// Delegates entirely to the app killer; no navigation state is touched here.
        /// </summary>
        public void RestartApp()
        {
            appKiller.KillApp();
        }

        /// <summary>
        /// Shared mixer logic. It reuses and reconfigures a mixer already in the stack. Otherwise
        /// it creates one and, when coming from the selector, inserts it lower in the stack and
        /// pops back to it; in all other cases it pushes it on top.
        /// </summary>
        private void NavigateToChannelFilterMixer(bool fromSelector, IImmutableList<ChannelFilterTag> filterTags,
            ChannelFilterType channelFilterType)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                // The same pop-and-reconfigure step as the public id-based overload; the ?. cast
                // ignores a top page that is not a mixer.
                if (EffectiveNavigationController.PopToSafe(typeof(ChannelFilterMixerController), true))
                {
                    (EffectiveNavigationController.TopController as ChannelFilterMixerController)
                        ?.SetupMixer(filterTags, channelFilterType);
                }
                else
                {
                    var controller = CreateControllerDelegate
                        .CreateController<ChannelFilterMixerController>(Screens.PAGE_VIBE_MIXER);

                    controller.SetupMixer(filterTags, channelFilterType);
                    // From the selector, the new mixer is inserted at position 1 on tablet and 2
                    // on phone, then the stack is popped to it. This way the pages above it,
                    // including the selector, are removed and the user lands on the mixer.
                    if (fromSelector)
                    {
                        EffectiveNavigationController.Insert(controller,
                            DeviceUtils.IsTablet ? 1 : 2);
                        EffectiveNavigationController.PopTo(typeof(ChannelFilterMixerController), true);
                    }
                    else
                    {
                        EffectiveNavigationController.Push(controller, true);
                    }
                }
            });
        }

        /// <summary>
        /// The controller gets the request function, not data, and calls it itself; the public
        /// overload passes an already fulfilled promise.
        /// </summary>
        private void NavigateToViewAllChannelFilterTag(Func<Promise<PaginatedList, Error>> requestAction)
        {
            UiThread.Call(() =>
            {
                var channelList = CreateControllerDelegate
                    .CreateController<SearchAllChannelFilterTagListController>(Screens.PAGE_SEARCH_ALL_TAG);

                channelList.SetListRequest(requestAction);
                EffectiveNavigationController.Push(channelList, true);
            });
        }

        /// <summary>
        /// Builds the tablet or phone channel info page and pushes it with an instance limit. From
        /// the player only one channel info page may exist; otherwise up to NAVIGATION_DEPTH (3).
        /// </summary>
        private void OnNavigateToChannelInfo(string channelId, bool fromPlayer, int initialPagePosition)
        {
            UiThread.Call(() =>
            {
                IChannelInfoController channelInfoController;
                // Both controller types share IChannelInfoController, so the code after this
                // choice is the same for both devices.
                if (DeviceUtils.IsTablet)
                {
                    channelInfoController =
                        CreateControllerDelegate
                            .CreateController<ChannelInfoTabletController>(Screens.PAGE_CHANNEL_INFO);
                }
                else
                {
                    channelInfoController =
                        CreateControllerDelegate
                        .CreateController<ChannelInfoPhoneController>(Screens.PAGE_CHANNEL_INFO);
                }

                // The starting page is set before the push, while ChannelId is only assigned after
                // the push.
                channelInfoController.InitialPagePosition = initialPagePosition;

                // For example, opening channel info from a list four times in a row keeps at most
                // 3 such pages, while opening it from the player keeps only 1.
                EffectiveNavigationController.PushLimitInstances(channelInfoController,
                    fromPlayer ? 1 : NAVIGATION_DEPTH, true);
                channelInfoController.ChannelId = channelId;
            });
        }

        /// <summary>
        /// On a phone, opening from the player overlay pushes a single sleep timer onto the current
        /// stack. In every other case it goes through the settings path.
        /// </summary>
        private void OnNavigateToSleepTimer(bool fromPlayerOverlay)
        {
            UiThread.Call(() =>
            {
                var sleepTimerController =
                    CreateControllerDelegate.CreateController<SleepTimerController>(Screens.PAGE_ALARM_TIMER);

                // Tablets ignore the overlay flag and always use the settings pane.
                if (fromPlayerOverlay && !DeviceUtils.IsTablet)
                {
                    EffectiveNavigationController.PushLimitInstances(sleepTimerController, 1, true);
                }
                else
                {
                    PushControllerToSettings(sleepTimerController);
                }
            });
        }

        /// <summary>
        /// The default push used by most pages: animated, onto the effective stack, so on a tablet
        /// settings pane it lands in that pane.
        /// </summary>
        private void PushControllerAnimated(IGalaxieController controller)
        {
            EffectiveNavigationController.Push(controller, true);
        }

        /// <summary>
        /// Places a settings-family page so that a settings page is part of the stack. If none is
        /// in the default stack, one is created: tablets push it and put the target into its own
        /// pane, and phones push the target and insert settings into the stack. Otherwise the
        /// target is pushed onto the effective stack.
        /// </summary>
        private void PushControllerToSettings(IGalaxieController controller)
        {
            // The check looks at the default stack, while the else branch pushes onto the
            // effective stack, which is settings' nested pane when settings is the top page.
            if (!DefaultNavigationController.IsAlreadyInStack(typeof(SettingsController)))
            {
                var settingsController =
                    CreateControllerDelegate.CreateController<SettingsController>(Screens.PAGE_SETTINGS);

                // The tablet's settings page has its own navigation controller, so the target goes
                // into that pane without animation while settings itself slides in.
                if (DeviceUtils.IsTablet)
                {
                    DefaultNavigationController.Push(settingsController, true);
                    settingsController.NavigationController.Push(controller, false);
                }
                else
                {
                    // On phone only the target animates in; settings is inserted at position 1
                    // without its own push animation.
                    DefaultNavigationController.Push(controller, true);
                    DefaultNavigationController.Insert(settingsController, 1);
                }
            }
            else
            {
                // Animated on phone, not animated on tablet, where the page appears inside the
                // settings pane.
                EffectiveNavigationController.Push(controller, !DeviceUtils.IsTablet);
            }
        }

        /// <summary>
        /// Prefers the navigation controller of the top page, when it has one, over the root stack.
        /// Most pushes therefore land in a nested container such as tablet settings. It throws if
        /// DefaultNavigationController is unset.
        /// </summary>
        private IStingrayNavigationController EffectiveNavigationController =>
            DefaultNavigationController.TopController?.NavigationController ?? DefaultNavigationController;

        /// <summary>
        /// No resources are held here, so it is empty; subclasses can override it and clean up when
        /// disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Builds the first pairing intro page with mode and provider set; it is shared by
        /// NavigateToPairingCodeIntroOne.
        /// </summary>
        private IGalaxieController CreatePairingCodeController(Provider provider, AuthorizationMode mode)
        {
            var pairingCodeOneController =
                CreateControllerDelegate.CreateController<PairingCodeIntroOneController>(Screens.PAGE_PAIRING_1);

            pairingCodeOneController.Mode = mode;
            pairingCodeOneController.SelectedProvider = provider;
            return pairingCodeOneController;
        }

        /// <summary>
        /// Shrinks the playback UI before a page is shown. The smart tuner is always collapsed, and
        /// the player is minimized only when it is visible in some larger state.
        /// </summary>
        protected void MinimizePlayer()
        {
            // Collapsed unconditionally, even when the player is hidden.
            smartTunerManager.DisplayState = SmartTunerDisplayState.Collapsed;

            // Hidden and already minimized players are left alone, so a hidden player never
            // becomes visible here; for example FullScreenAudioPlayer becomes Minimized, while
            // Hidden stays Hidden.
            if (playerState.PlayerDisplayState != PlayerDisplayState.Hidden &&
                playerState.PlayerDisplayState != PlayerDisplayState.Minimized)
            {
                playerState.PlayerDisplayState = PlayerDisplayState.Minimized;
            }
        }

        /// <summary>
        /// Inserts the brand's home page at position 1 of the default stack after an onboarding
        /// page was made root, so the home page exists in the stack without being pushed. Other
        /// brands get nothing.
        /// </summary>
        private void AddHomeRoot()
        {
            switch (AppInformation.Brand)
            {
                case AppBrand.MainApp:
                    {
                        var homeController =
                            CreateControllerDelegate.CreateController<HomeController>(Screens.PAGE_HOME);
                        // As in NavigateToHome, only the main app reports a launch to the rating
                        // service.
                        DefaultNavigationController.Insert(homeController, 1);
                        AppRatingService.AppLaunched();
                    }
                    break;
                case AppBrand.Business:
                    {
                        var businessHomeController =
                            CreateControllerDelegate.CreateController<BusinessHomeController>(Screens.PAGE_HOME);

                        DefaultNavigationController.Insert(businessHomeController, 1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Pushes the survey page with its id set after minimizing the player; it uses the literal
        /// screen id "chatter".
        /// </summary>
        public void NavigateToChatterSurvey(int surveyId)
        {
            UiThread.Call(() =>
            {
                MinimizePlayer();
                var chatterController =
                    CreateControllerDelegate.CreateController<ChatterController>("chatter");
                chatterController.SurveyId = surveyId;

                EffectiveNavigationController.Push(chatterController, true);
            });
        }

        /// <summary>
        /// Replaces the effective stack with onboarding using a fade; the onboarding exits above
        /// then rebuild the root stack.
        /// </summary>
        public void NavigateToOnboarding()
        {
            UiThread.Call(() =>
            {
                var onboardingController =
                    CreateControllerDelegate.CreateController<OnboardingController>(Screens.PAGE_ONBOARDING);

                EffectiveNavigationController.SetRoot(onboardingController, AnimationDirection.Fade);
            });
        }
    }
}
