/*
 * Hosts the app's main Android activity. It accepts view and media-search intents, builds the
 * service-located UI layers and forwards system callbacks to registered handlers. OnCreate starts
 * crash reporting and sends any launch deep link to the deep linker. It then sizes and orients the
 * screen, attaches the shared main layer window as content and makes the setup controller the
 * navigation root. It waits for the first draw before starting the player and opening the splash
 * page. Back presses close one layer at a time, and each resume queues an app-opened log whose
 * stored first-launch flag is cleared only after a successful send.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Com.Facebook;
using Communication.AppServer;
using Communication.Galaxie;
using Communication.Segment;
using SylaTor.MediaService;
using SylaTor.utilities;
using SylaTor.model;
using Galaxie.Core.Ads;
using Galaxie.Core.Chromecast;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Controller.Player;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MobileAPI.Additions.Model;
using MobileAPI.Api;
using Stingray.UI.Android.API;
using Stingray.UI.Android.API.List;
using Stingray.UI.Android.API.Permission;
using Stingray.UI.Android.API.Service;
using Stingray.UI.Android.API.Views;
using Stingray.UI.Core.API;
using DeviceOrientation = Stingray.UI.Device.DeviceOrientation;
using DeviceUtils = Stingray.UI.Device.DeviceUtils;
using Stingray.UI.Controller;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Widget;
using Stingray.UI.Network;
using Stingray.UI.Rotation;
using Stingray.UI.Core.API.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Console = System.Console;
using Fragment = AndroidX.Fragment.App.Fragment;
using ISmartTunerManager = Galaxie.Core.Service.ISmartTunerManager;
using ViewGroup = Android.Views.ViewGroup;

namespace SylaTor
{
    /// <summary>
    /// These filters let browsable web links on two hosts, a custom scheme, and the media
    /// play-from-search action open this activity; OnCreate and OnNewIntent route the resulting
    /// intents.
    /// </summary>
    [IntentFilter(new[] {Intent.ActionView}, DataHost = "music.streaming.example", DataPathPrefix = "/app", DataScheme = "http", Categories = new[] {Intent.CategoryDefault, Intent.CategoryBrowsable})]
    [IntentFilter(new[] {Intent.ActionView}, DataHost = "music.streaming.example", DataPathPrefix = "/app", DataScheme = "https", Categories = new[] {Intent.CategoryDefault, Intent.CategoryBrowsable})]
    [IntentFilter(new[] {Intent.ActionView}, DataHost = "music.streaming.example", DataPathPrefix = "/channels", DataScheme = "http", Categories = new[] {Intent.CategoryDefault, Intent.CategoryBrowsable})]
    [IntentFilter(new[] {Intent.ActionView}, DataHost = "music.streaming.example", DataPathPrefix = "/channels", DataScheme = "https", Categories = new[] {Intent.CategoryDefault, Intent.CategoryBrowsable})]
    [IntentFilter(new[] {Intent.ActionView}, DataHost = "webplayer.streaming.example", DataPathPrefix = "/", DataScheme = "https", Categories = new[] {Intent.CategoryDefault, Intent.CategoryBrowsable})]
    [IntentFilter(new[] {Intent.ActionView}, DataScheme = "stingraymusic", Categories = new[] {Intent.CategoryDefault, Intent.CategoryBrowsable})]
    [IntentFilter(new[] {MediaStore.IntentActionMediaPlayFromSearch}, Categories = new[] { Intent.CategoryDefault })]
    [Register("galaxie/android/MainActivity")]
    public class MainActivity : FragmentActivity, IRegisterPermissionResponse, IRegisterActivityResult
    {
        // Passed to AppCenter.Start in OnCreate to enable analytics and crash reporting.
        private const string APP_CENTER_SECRET = "<app-center-secret>";

        // Created in OnCreate; OnActivityResult hands every result to it before the registered
        // delegates, so it must exist before any result arrives.
        public ICallbackManager FacebookCallbackManager
        {
            get;
            private set;
        }

        // Handlers are consulted in registration order by OnRequestPermissionsResult, and the
        // first one returning true stops the dispatch.
        private readonly List<OnViewRequestPermissionsResult> activityPermissionsResultDelegateList = new List<OnViewRequestPermissionsResult>();
        // Same first-true-wins dispatch as the permission list, used by OnActivityResult.
        private readonly List<OnViewActivityResult> activityResultDelegateList = new List<OnViewActivityResult>();
        private ILayerService layerService;
        private IRotationService rotationService;
        // False until the first LogAppOpened, then true for the life of this instance, so every
        // later resume is logged as a return from background.
        private bool fromBackground;
        private ISegmentLogger segmentLogger;
        private IUserPreference userPreference;
        private IBatchLogDataLakeApiWithQueue batchLogger;
        // Loaded from the stored preference in OnCreate and dropped in memory after the first
        // app-opened log; the stored value changes only in OnLogCompleted.
        private bool isFirstLaunch;
        private IDeepLinker deepLinker;
        // Holds the last link from LoadDeepLink until the next LogAppOpened sends and clears it;
        // links taken from the direct-link extra are not recorded here.
        private string deeplinkToLog = "";

        // Consumes every trackball event without dispatching it, so no view ever receives one.
        public override bool DispatchTrackballEvent(MotionEvent ev)
        {
            return true;
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // While the window carries the not-touchable flag, touches are reported unhandled and
            // never reach the views.
            if (Window.Attributes.Flags.HasFlag(WindowManagerFlags.NotTouchable))
            {
                return false;
            }

            return base.DispatchTouchEvent(ev);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
        }

        // Each branch handles one layer and returns, so a single press closes only the topmost of:
        // preroll ad, dialog, menu, visible smart tuner, expanded player; the top navigation
        // controller sees the press only when none of these applies.
        public override void OnBackPressed()
        {
            if (prerollAdsManager.HandleBackPressed())
            {
                return;
            }

            // Close dialog if there is one presented.
            if (dialogPresenter.IsPresentingDialog)
            {
                dialogPresenter.DismissCurrentDialog();
                return;
            }

            // Fetched up front but used only by the expanded-player branch, which guards against
            // null.
            IPlayerState playerState = ServiceLocator.GetService<IPlayerState>();

            if (MenuService.Service?.IsMenuShown ?? false)
            {
                MenuService.Service.HideMenu();
                return;
            }

            /*
             * When smart tuner is visible, back action should close it
             */
            if (GetSmartTuner()?.DisplayState == SmartTunerDisplayState.Visible)
            {
                GetSmartTuner().DisplayState = SmartTunerDisplayState.Hidden;
                return;
            }

            // When player is expanded, back action should close it.
            if (playerState != null && playerState.PlayerDisplayState == PlayerDisplayState.Expanded)
            {
                playerState.PlayerDisplayState = PlayerDisplayState.Collapsed;
                return;
            }

            // A false result means the top controller had nothing to handle, so the task is moved
            // to background instead.
            if (!navigationUI.NavigationController.TopController.OnBackPressed())
            {
                // To prevent a crash when pressing the back button after SSO on Android 5.1.1 instead of "finish()" call this method.
                MoveTaskToBack(true);
            }
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            Logs.Debug(() => "MainActivity.OnConfigurationChanged(" + newConfig + ")", "galaxie_ui");
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Xamarin.Essentials always sees the result first, whatever the registered handlers
            // return.
            Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            foreach (var action in activityPermissionsResultDelegateList)
            {
                if (action(requestCode, permissions, grantResults))
                {
                    return;
                }
            }
        }

        // Adding a delegate that is already present has no effect, so each handler runs at most
        // once per result.
        public void RegisterOnActivityResultAction(OnViewActivityResult aAction)
        {
            if (!activityResultDelegateList.Contains(aAction))
            {
                activityResultDelegateList.Add(aAction);
            }
        }

        public void RegisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction)
        {
            if (!activityPermissionsResultDelegateList.Contains(aAction))
            {
                activityPermissionsResultDelegateList.Add(aAction);
            }
        }

        // Removing a delegate that isn't registered does nothing.
        public void UnregisterOnActivityResultAction(OnViewActivityResult aAction)
        {
            activityResultDelegateList.Remove(aAction);
        }

        public void UnregisterOnPermissionsResultAction(OnViewRequestPermissionsResult aAction)
        {
            activityPermissionsResultDelegateList.Remove(aAction);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The base class and the callback manager always receive the result; only the delegate
            // loop can stop early.
            FacebookCallbackManager.OnActivityResult(requestCode, (int) resultCode, data);
            foreach (var action in activityResultDelegateList)
            {
                if (action((int) requestCode, (int) resultCode, data))
                {
                    return;
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            AppCenter.LogLevel = LogLevel.Info;
            // Started before the rest of setup, so errors in the later steps fall within crash
            // reporting.
            AppCenter.Start(APP_CENTER_SECRET, typeof(Analytics), typeof(Crashes));
            Crashes.SetEnabledAsync(true);

            // Initialize Xamarin Essential with savedInstanceState
            Platform.Init(this, savedInstanceState);

            deepLinker = ServiceLocator.GetService<IDeepLinker>();
            // A link in the direct-link extra takes precedence; otherwise the intent's own view
            // URI is used, and that one is also kept for logging.
            var appLinkData = GetMarketingCloudOpenDirectLink(Intent);
            if (appLinkData != null)
            {
                deepLinker.AnalyzeDeepLinkAction(appLinkData);
            }
            else
            {
                LoadDeepLink(Intent);
            }

            // Phones are locked to portrait; tablets keep their orientation and are handled by the
            // rotation service below.
            if (!DeviceUtils.IsTablet)
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }

            // Stores the screen sides in DefaultStyles before the layer service and navigation UI
            // are fetched.
            InitAndroidScreenSide();
            layerService = ServiceLocator.GetService<ILayerService>();
            // One list view type per CellType member, e.g. an enum with 5 names gives a TypeCount
            // of 5.
            StingrayListAdapter.TypeCount = Enum.GetNames(typeof(CellType)).Length;
            // The main window is shared through the layer service, and a view that still has a
            // parent can't be set as content again, so it is detached first, which matters when
            // the activity is recreated.
            ResetLayerView();
            SetContentView(layerService.MainWindow.NativeWindow);
            // Registers this instance as the activity that services obtain through
            // IActivityService.
            ServiceLocator.GetService<IActivityService>().Activity = this;
            rotationService = ServiceLocator.GetService<IRotationService>();
            // Phones support only portrait. Tablets follow the device's current orientation while
            // auto-rotate is off, and AdjustSupportedOrientations keeps this in step when the user
            // toggles auto-rotate.
            if (!DeviceUtils.IsTablet)
            {
                rotationService.SupportedOrientation = DeviceOrientation.Portrait;
            }
            else
            {
                if (!rotationService.AutoRotateEnabled)
                {
                    rotationService.SupportedOrientation = rotationService.DeviceConfig.Orientation;
                }
                rotationService.OnAutoRotateToggle += AdjustSupportedOrientations;
            }
            navigationUI = ServiceLocator.GetService<INavigationUI>();
            navigationUI.Create();
            CreateBackgroundView();
            // Hardware volume keys then control the music stream.
            VolumeControlStream = Stream.Music;
            this.BrandGlowEffect<MainActivity>(Resource.Color.purple);
            FacebookCallbackManager = CallbackManagerFactory.Create();

            var appSetupController = ServiceLocator.GetService<AppSetupController>();
            // The setup controller becomes the single navigation root, tagged as the loading page
            // while startup continues.
            appSetupController.PageID = "page_loading";
            navigationUI.NavigationController.SetRoot(appSetupController);

            /*
             * Initiate the StingrayMediaBrowserHelper.
             */
            mediaBrowserHelper = new StingrayMediaBrowserHelper(this);

            /*
             * Get all the required dependencies to ensure we can use all the log methods properly.
             */
            batchLogger = ServiceLocator.GetService<IAppServerFactory>().GetApi<IBatchLogDataLakeApiWithQueue, BatchLogDataLakeApi>();
            segmentLogger = ServiceLocator.GetService<ISegmentLogger>();
            userPreference = ServiceLocator.GetService<IUserPreference>();

            /*
             * Setup the interstitial and banner ads.
             */
            ServiceLocator.GetService<IInterstitialAdsManager>().Initialize();
            ServiceLocator.GetService<IBannerAdsManager>().Initialize();

            // The default of true means a preference that was never written counts as a first
            // launch.
            isFirstLaunch = userPreference.GetBool("isFirstLaunch", true);

            ServiceLocator.GetService<IChromecastAppIdInitializer>().InitChromecast();

            prerollAdsManager = ServiceLocator.GetService<PrerollAdsManager>();
            dialogPresenter = ServiceLocator.GetService<IDialogPresenter>();

            // Not awaited, so OnCreate returns and the player and splash steps run after the first
            // draw.
            WaitOnInitCompleted();
        }

        // Null-conditional: a window with no parent, or whose parent isn't a ViewGroup, is left as
        // it is.
        private void ResetLayerView()
        {
            View view = layerService.MainWindow.NativeWindow;
            (view.Parent as ViewGroup)?.RemoveView(view);
        }

        // Tears down in the reverse direction of OnCreate: disposes the player controller if it
        // was created, detaches the shared window so a new instance can attach it, then turns off
        // autoplay and profile-change detection and resets the deep linker.
        protected override void OnDestroy()
        {
            base.OnDestroy();
            playerMainController?.Dispose();
            ResetLayerView();
            navigationUI?.Destroy();

            IAutoplayManager autoplayManager = ServiceLocator.GetService<IAutoplayManager>();
            autoplayManager.EnablePlayer = false;
            autoplayManager.EnableProfileChangeDetection = false;
            deepLinker.Reset();
        }

        // Converts the real display size, including system bars, to density-independent units and
        // rounds it. For example, 1080x2340 px at density 2.625 gives 411.43 and 891.43, stored as
        // a shorter side of 411 and a longer side of 891.
        public void InitAndroidScreenSide()
        {
            // Get size of screen.
            var dm = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetRealMetrics(dm);
            int width = (int)Math.Round(dm.WidthPixels / dm.Density);
            int height = (int)Math.Round(dm.HeightPixels / dm.Density);

            DefaultStyles.ScreenShorterSide = Math.Min(width, height);
            DefaultStyles.ScreenLongerSide = Math.Max(width, height);
        }

        // Uses the same routing as OnCreate, except that a media search action is checked first:
        // its extras are only logged, and any direct-link extra on such an intent is ignored.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            var appLinkData = GetMarketingCloudOpenDirectLink(intent);

            if (intent.Action != null && intent.Action.Equals(MediaStore.IntentActionMediaPlayFromSearch))
            {
                // Search is requested via long press command on Google Assistant button
                var extras = intent.Extras;
                Logs.Debug(() => "OnNewIntent extras: " + extras, "stingray_ui_android");
            }
            else if (appLinkData != null)
            {
                deepLinker.AnalyzeDeepLinkAction(appLinkData);
            }
            else
            {
                LoadDeepLink(intent);
            }
        }

        // A 1x1 transparent probe view is added to the main layer. Its first draw, or its
        // disposal, completes the wait, which shows the layer has been laid out and drawn before
        // the player controller is initialized and splash navigation begins.
        private async  void WaitOnInitCompleted()
        {
            ViewDrawWait waitView = new ViewDrawWait(this);
            ViewGroup mainLayer = layerService.MainWindow.NativeWindow;
            mainLayer.AddView(waitView, new  ViewGroup.LayoutParams(1, 1));
            await waitView.DrawCompleted;
            // Yields once more after the draw before the probe is removed.
            await Task.Delay(1);
            mainLayer.RemoveView(waitView);
            // Resolved only here, so playerMainController stays null if the activity is destroyed
            // before the first draw, which OnDestroy tolerates.
            playerMainController = ServiceLocator.GetService<IPlayerMainController>();
            playerMainController.Initialize();
            ServiceLocator.GetService<ICommandManager>().NavigateToSplashPage();
        }

        // Null, empty or blank URIs are ignored; any other value is both saved for the next
        // app-opened log and handed to the deep linker.
        private void LoadDeepLink(Intent intent)
        {
            var line = AnalyzeIntent(intent);
            if (!string.IsNullOrWhiteSpace(line))
            {
                deeplinkToLog = line;
                deepLinker.AnalyzeDeepLinkAction(line);
            }
        }

        private static string AnalyzeIntent(Intent intent)
        {
            // Only ACTION_VIEW intents carrying data yield a string; launcher and search intents
            // return null.
            if (intent.Action != Intent.ActionView || intent.Data == null)
                return null;

            return intent.Data.ToString();
        }

        private string GetMarketingCloudOpenDirectLink(Intent intent)
        {
            // Returns null for a null intent, missing extras or a missing key; a key whose value
            // isn't a string also yields null from GetString.
            if (intent?.Extras != null && intent.Extras.ContainsKey("MarketingCloudOpenDirectKey"))
            {
                return intent.Extras.GetString("MarketingCloudOpenDirectKey");
            }
            return null;
        }

        protected override void OnPause()
        {
            // Pairs with SetCurrentActivity in OnResume, so the application tracks only the
            // resumed instance.
            base.OnPause();
            ((StingrayApplication)Application).RemoveCurrentActivity(this);
        }

        // Every resume, including the first, queues an app-opened log and refreshes connectivity.
        protected override void OnResume()
        {
            base.OnResume();
            ((StingrayApplication)Application).SetCurrentActivity(this);
            LogAppOpened();
            var connectivity = ServiceLocator.GetService<IConnectivityService>();
            connectivity.RefreshOnActive();
        }

        protected override void OnStart()
        {
            base.OnStart();
            mediaBrowserHelper.OnStart();
        }

        protected override void OnStop()
        {
            // Lets the application run its background check once this activity is no longer
            // visible; the media browser helper is started and stopped in step with OnStart.
            base.OnStop();
            ((StingrayApplication)Application).CheckForBackgroundApplication();
            mediaBrowserHelper.OnStop();
        }

        // Resolved from the application's container on each call; OnBackPressed treats a null
        // result as no tuner.
        private ISmartTunerManager GetSmartTuner()
        {
            return ((WellelorApplication) Application).Container.GetService<ISmartTunerManager>();
        }

        // Builds a full-screen constant-size layout, with Id int.MaxValue and sized to the real
        // screen, inside the main layer's background container. A centered, center-cropped image
        // view is placed inside it and handed to the background manager.
        private void CreateBackgroundView()
        {
            /*
             * Add native background image view to main layout's background container in layered way.
             */
            var backgroundContainer = ((GalaxieMainLayerLayout)layerService.MainLayerLayout).BackgroundContainer.NativeElement as ViewGroup;
            var backgroundView = new ConstantSizeLayout(this)
            {
                UseRealScreenSize = true,
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent),
                Id = int.MaxValue,
                Focusable = false
            };
            backgroundContainer.AddView(backgroundView);

            var backgroundImage = new ImageView(this)
            {
                LayoutParameters = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) { Gravity = GravityFlags.Center }
            };
            backgroundImage.SetScaleType(ImageView.ScaleType.CenterCrop);
            backgroundView.AddView(backgroundImage);

            var backgroundManager = ServiceLocator.GetService<IBackgroundManager>();
            ((AndroidBackgroundManager)backgroundManager).BackgroundImageView = backgroundImage;
        }

        private void AdjustSupportedOrientations(object sender, bool autoRotateEnabled)
        {
            // With auto-rotate on, all orientations are allowed; with it off, the device's current
            // orientation is pinned.
            rotationService.SupportedOrientation = autoRotateEnabled ? DeviceOrientation.All : rotationService.DeviceConfig.Orientation;
        }

        private void LogAppOpened()
        {
            // The log captures the flags before they change: the first call after launch reports
            // fromBackground false, later calls report true, and deeplinkToLog is cleared so each
            // link is reported once.
            var logAppOpened = new global::Communication.AppServer.ServerLogs.LogAppOpened(isFirstLaunch, fromBackground, deeplinkToLog);
            deeplinkToLog = "";
            fromBackground = true;

            /*
             * First App Open is queued with a completion callback so that the first launch flag
             * is only cleared once the log has been sent successfully.
             */
            if (isFirstLaunch)
            {
                // If the send fails, the stored flag stays true, so the next OnCreate reports a
                // first launch again.
                batchLogger.QueueLog(logAppOpened, OnLogCompleted);
            }
            else
            {
                batchLogger.QueueLog(logAppOpened);
            }
            // In memory the flag drops after one queued log whatever the outcome, so later resumes
            // of this instance never report a first launch.
            isFirstLaunch = false;
        }

        private void OnLogCompleted(Exception exception)
        {
            /*
             * If no problem occurred, then clear the first launch flag.
             */
            if (exception == null)
            {
                IUserPreferenceEditor editor = userPreference.Edit();
                editor.SetBool("isFirstLaunch", false);
                editor.ApplyChanges();
            }
        }

        // Assigned in OnCreate, except playerMainController, which is assigned after the first
        // draw.
        private StingrayMediaBrowserHelper mediaBrowserHelper;
        private IPlayerMainController playerMainController;
        private INavigationUI navigationUI;
        private PrerollAdsManager prerollAdsManager;
        private IDialogPresenter dialogPresenter;

        // Completes DrawCompleted on its first draw or disposal, whichever comes first;
        // TrySetResult turns any later call into a no-op.
        private class ViewDrawWait : View
        {
            private readonly TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();

            public ViewDrawWait(Context context) : base(context)
            {
                DrawCompleted = tcs.Task;
                SetBackgroundColor(Color.Transparent);
            }

            /// <summary>
            /// Runtime wrapper constructor; it leaves DrawCompleted unset, so only the Context
            /// constructor gives an awaitable probe.
            /// </summary>
            protected ViewDrawWait(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public Task<bool> DrawCompleted { get; }

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
                // Completing on dispose keeps WaitOnInitCompleted from waiting forever if the
                // probe is torn down without drawing.
                tcs.TrySetResult(true);
            }

            protected override void OnDraw(Canvas canvas)
            {
                base.OnDraw(canvas);
                tcs.TrySetResult(true);
            }
        }
    }
}
