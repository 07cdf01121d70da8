/*
 * Runs one IMA preroll flow at a time: TryPlayAdAndThen tears down any earlier flow, requests ads
 * for the tag, and later invokes the stored callback with whether an ad played. Progress lives in
 * State; a normal run goes None, Initialized when the ads manager loads, Requested on Init, Ready,
 * Playing, Completed and Finished, with Error, Skipped and Clicked as side paths. Play can be
 * asked for before the manager exists: playRequested remembers it and OnAdsManagerLoaded carries
 * it on. Pausing combines client, user and app-background reasons and is applied only while an ad
 * has started.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Galaxie.Core.Ads;
using Galaxie.Core.Auto;
using Galaxie.Core.Service;
using Java.Lang;
using Stingray.UI.Android.API;
using Stingray.UI.Android.API.Monitor;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Com.Google.Ads.Interactivemedia.V3.Api;

namespace SylaTor.Ads
{
    public class ImaManagerAndroid : Java.Lang.Object, IAdEventAdEventListener,
        IAdErrorEventAdErrorListener, IAdsLoaderAdsLoadedListener, IImaManager
    {
        private readonly Context context;
        private readonly IActivityMonitor activityMonitor;
        private readonly IPrerollLayerManager prerollLayerManager;
        private readonly IUIThreadQueue uiThread;
        private readonly IAutoHelper autoHelper;
        private readonly ImaOptions options;
        private readonly ImaSdkFactory sdkFactory;
        private IAdDisplayContainer adDisplayContainer;
        private IAdsLoader adsLoader;
        private IAdsManager adsManager;
        private string adsTagUrl;
        private ViewGroup adUiContainer;
        private AfterAd afterAdDelegate;
        /// <summary>
        /// Mirrors the SDK's own pause, set only by the Paused, Resumed and Started events, so
        /// ApplyPaused compares the wanted state with what the player reports.
        /// </summary>
        private bool paused;
        /// <summary>
        /// Remembers that PlayAd was called, so the flow continues when the manager loads or an
        /// error arrives later.
        /// </summary>
        private bool playRequested;
        /// <summary>
        /// True from the Started event until Completed or Reset; pause control and tap handling act
        /// only in that window.
        /// </summary>
        private bool started;
        private bool pausedByClient;
        private bool pausedByUser;
        private ImaManagerState state;

        public ImaManagerAndroid(AndroidApplicationContext context, IActivityMonitor activityMonitor,
            IPrerollLayerManager prerollLayerManager, IUIThreadQueue uiThread, IAutoHelper autoHelper)
        {
            this.context = context ?? throw new ArgumentNullException(nameof(context));
            this.activityMonitor = activityMonitor ?? throw new ArgumentNullException(nameof(activityMonitor));
            this.prerollLayerManager = prerollLayerManager ?? throw new ArgumentNullException(nameof(prerollLayerManager));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
            this.autoHelper = autoHelper ?? throw new ArgumentNullException(nameof(autoHelper));
            options = ImaOptions.GetImaOptions();
            activityMonitor.PropertyChanged += OnActivityMonitorPropertyChanged;
            sdkFactory = ImaSdkFactory.Instance;
        }

        /// <summary>
        /// Starts with an empty handler, so the event is not null unless a subscriber removes it.
        /// </summary>
        public event Action<ImaManagerState> OnStateChanged = state => { };

        public ImaManagerState State
        {
            get => state;
            set
            {
                state = value;
                // Raised on every assignment, even when the value is unchanged.
                OnStateChanged?.Invoke(state);
            }
        }
        
        /// <summary>
        /// Back press skips the current ad; returns false when there is no manager or the SDK
        /// throws, leaving back handling to the caller.
        /// </summary>
        public bool HandleBackPressed()
        {
            if (adsManager == null)
            {
                return false;
            }

            try
            {
                adsManager.Skip();
                return true;
            }
            catch (Java.Lang.Exception)
            {
                return false;
            }
        }

        public void HandleBecameNoisy()
        {
            if (!IsAdActive)
            {
                return;
            }

            // Only records the client reason; ApplyPaused pauses the ad if one has started.
            SetPausedByClient(true);
        }

        /// <summary>
        /// Remote pause and play both toggle, and both report handled while a flow is active even
        /// when nothing was toggled, e.g. before the ad started.
        /// </summary>
        public bool HandleRemotePause()
        {
            if (!IsAdActive)
            {
                return false;
            }

            TryTogglePlayPause();
            return true;
        }

        public bool HandleRemotePlay()
        {
            if (!IsAdActive)
            {
                return false;
            }

            TryTogglePlayPause();
            return true;
        }

        /// <summary>
        /// Swallows remote skip while a flow is active without acting on it.
        /// </summary>
        public bool HandleRemoteSkip() => IsAdActive;

        public void OnAdError(IAdErrorEvent adErrorEvent)
        {
            var error = adErrorEvent?.Error;
            
            switch (state)
            {
                case ImaManagerState.None:
                    // An error before the manager loads ends the flow: if play was already
                    // requested, PlayAd sees Error and calls SetFinished(false); otherwise the
                    // next PlayAd does.
                    State = ImaManagerState.Error;
                    
                    if (playRequested)
                    {
                        PlayAd();
                    }

                    break;

                case ImaManagerState.Requested:
                case ImaManagerState.Ready:
                case ImaManagerState.Playing:
                    // In these states errors are only logged; the flow ends through later events
                    // or the load timeout.
                    break;
            }
            
            Logs.Error($"IMAManagerAndroid OnAdError: {error?.ErrorCode} - {error?.Message}", "stingray_ads");
        }

        public void OnAdEvent(IAdEvent adEvent)
        {
            Logs.Debug(()=> "OnAdEvent: " + adEvent, "stingray_ads");

            if (adEvent.Type == AdEventAdEventType.AllAdsCompleted)
            {
                // Finishes the flow reporting that an ad played.
                SetFinished(true);
                return;
            }

            if (adEvent.Type == AdEventAdEventType.Clicked)
            {
                State = ImaManagerState.Clicked;

                if (options.FinishWhenAdIsClicked)
                {
                    SetFinished(true);
                }

                return;
            }

            if (adEvent.Type == AdEventAdEventType.Completed)
            {
                // Clearing started makes ApplyPaused and taps do nothing until the next Started.
                started = false;
                pausedByUser = false;
                State = ImaManagerState.Completed;
                return;
            }

            if (adEvent.Type == AdEventAdEventType.ContentPauseRequested)
            {
                State = ImaManagerState.Ready;
                return;
            }
            
            if (adEvent.Type == AdEventAdEventType.Loaded)
            {
                uiThread.Cancel(OnLoadTimeout);
                // Once loaded, the timeout can no longer end the flow during playback.
                adsManager.Start();
                return;
            }
            
            if (adEvent.Type == AdEventAdEventType.Paused)
            {
                paused = true;
                return;
            }

            if (adEvent.Type == AdEventAdEventType.Resumed)
            {
                paused = false;
                return;
            }

            if (adEvent.Type == AdEventAdEventType.Skipped)
            {
                State = ImaManagerState.Skipped;
                return;
            }

            if (adEvent.Type == AdEventAdEventType.Started)
            {
                started = true;
                paused = false;
                pausedByUser = false;
                uiThread.Cancel(OnLoadTimeout);
                adUiContainer.Visibility = ViewStates.Visible;
                State = ImaManagerState.Playing;
                // Applies a pause reason that built up while loading, e.g. the app went to
                // background, so the ad pauses right after starting.
                ApplyPaused();
                return;
            }

            if (adEvent.Type == AdEventAdEventType.Tapped && started)
            {
                // Tapping a paused ad clears both the user and client reasons, so ApplyPaused
                // resumes unless the app is in background.
                if (paused)
                {
                    pausedByUser = false;
                    pausedByClient = false;
                }
                else if (options.TogglePlayPauseOnTapped)
                {
                    // With toggling enabled, a tap on a playing ad becomes a user pause.
                    pausedByUser = true;
                }

                ApplyPaused();
            }
        }

        public void OnAdsManagerLoaded(IAdsManagerLoadedEvent adsManagerLoadedEvent)
        {
            Logs.Debug(()=> "OnAdsManagerLoaded: " + adsManagerLoadedEvent, "stingray_ads");
            
            // A manager is only expected for the fresh request made by GetAd; any other state or
            // an existing manager throws.
            if (state != ImaManagerState.None)
            {
                throw new RuntimeException("Ima wrapper should be in " + ImaManagerState.None +
                                           " state");
            }

            if (adsManager != null)
            {
                throw new RuntimeException("In onAdsManagerLoaded, adsManager is already initialized");
            }

            adsManager = adsManagerLoadedEvent.AdsManager;
            adsManager.AddAdErrorListener(this);
            adsManager.AddAdEventListener(this);
            State = ImaManagerState.Initialized;

            // Carries on a PlayAd that was called while the manager was still loading.
            if (playRequested)
            {
                PlayAd();
            }
        }

        public void PlayAd()
        {
            switch (state)
            {
                case ImaManagerState.None:
                case ImaManagerState.Initialized:
                case ImaManagerState.Skipped:
                case ImaManagerState.Completed:
                case ImaManagerState.Clicked:
                case ImaManagerState.Finished:
                    
                    // The timeout is posted once per flow, on the first PlayAd; later calls do not
                    // restart it.
                    if (!playRequested)
                    {
                        playRequested = true;
                        
                        if (options.LoadTimeoutMs > 0)
                        {
                            uiThread.PostDelayed(OnLoadTimeout, options.LoadTimeoutMs);
                        }
                    }

                    // Outside Initialized there is no manager to init yet, or the previous ad is
                    // done; OnAdsManagerLoaded calls PlayAd again once a manager exists.
                    if (state != ImaManagerState.Initialized)
                    {
                        break;
                    }

                    State = ImaManagerState.Requested;

                    if (options.DebugPlayAdDelayMs > 0)
                    {
                        // The state check drops the delayed Init if the flow moved on meanwhile,
                        // e.g. finished by the load timeout.
                        uiThread.PostDelayed(() =>
                        {
                            if (state == ImaManagerState.Requested)
                                adsManager.Init();
                        }, options.DebugPlayAdDelayMs);
                    }
                    else
                    {
                        adsManager.Init();
                    }
                    break;
                
                case ImaManagerState.Error:
                    
                    SetFinished(false);
                    break;
                
                // States without a section throw; the sections below still match their own states,
                // since case order does not matter.
                default:
                    
                    throw new IllegalStateException("Invalid call to playAd: IMA wrapper is in the " + state +
                                                    " state");
                case ImaManagerState.Requested:
                case ImaManagerState.Ready:
                case ImaManagerState.Playing:
                    break;
            }
        }

        public void TryPlayAdAndThen(string adTagUrl, AfterAd afterAd)
        {
            adsTagUrl = adTagUrl;
            afterAdDelegate = afterAd;
            // Reset leaves State as it was, so the check below sees the state the previous flow
            // ended in.
            Reset();
            
            if (State != ImaManagerState.Error)
            {
                prerollLayerManager.Show();
            }
            
            // GetAd sets None and sends the request; PlayAd then only marks play as requested and
            // starts the timeout, or finishes the flow if an error has already set Error.
            GetAd();
            PlayAd();
        }
        
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            
            if (disposing)
            {
                if (activityMonitor != null)
                {
                    activityMonitor.PropertyChanged -= OnActivityMonitorPropertyChanged;
                }

                // Releases the SDK objects and cancels the timeout when disposed from managed
                // code.
                Reset();
            }
        }
        
        /// <summary>
        /// A flow counts as active from TryPlayAdAndThen until DoNextStep hands off the callback.
        /// </summary>
        private bool IsAdActive => afterAdDelegate != null;
        private static bool IsMainThread() => Looper.MainLooper.Thread == Thread.CurrentThread();

        private void ApplyPaused()
        {
            if (adsManager == null)
            {
                return;
            }

            if (!started)
            {
                return;
            }

            // Example: client paused, user did not, app in foreground gives shouldPause true; if
            // the SDK reports playing, Pause is called and the Paused event later sets paused.
            var shouldPause = pausedByClient || pausedByUser || activityMonitor.ApplicationInBackground;
            var needsChange = paused != shouldPause;

            if (!needsChange)
            {
                return;
            }

            if (shouldPause)
            {
                adsManager.Pause();
            }
            else
            {
                adsManager.Resume();
            }
        }

        private void DoNextStep(bool adPlayed)
        {
            prerollLayerManager.Hide();
            // Cleared before invoking, so a callback that starts a new flow through
            // TryPlayAdAndThen keeps its new delegate.
            var nextStep = afterAdDelegate;
            afterAdDelegate = null;
            nextStep?.Invoke(adPlayed);
        }

        private void GetAd()
        {
            State = ImaManagerState.None;
            // The SDK renders into the preroll layer's native container, which must be a
            // ViewGroup.
            adUiContainer = (ViewGroup)prerollLayerManager.AdContainer.NativeElement;

            adDisplayContainer = sdkFactory.CreateAdDisplayContainer();
            adDisplayContainer.AdContainer = adUiContainer;

            // Callers must Reset first; TryPlayAdAndThen does.
            if (adsLoader != null || adsManager != null)
            {
                throw new RuntimeException("Both adsLoader and adsManager should be null at this point");
            }

            adsLoader = sdkFactory.CreateAdsLoader(context, sdkFactory.CreateImaSdkSettings(), adDisplayContainer);
            // Loader errors and the loaded manager come back to this object's OnAdError and
            // OnAdsManagerLoaded.
            adsLoader.AddAdErrorListener(this);
            adsLoader.AddAdsLoadedListener(this);

            // Issue the ad request with the specified ad tag.
            var adsRequest = sdkFactory.CreateAdsRequest();
            adsRequest.AdTagUrl = adsTagUrl;
            adsLoader.RequestAds(adsRequest);
        }

        private void OnActivityMonitorPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e?.PropertyName == nameof(IActivityMonitor.ApplicationInBackground))
            {
                // Going to background pauses a started ad; coming back resumes it unless a client
                // or user reason remains.
                ApplyPaused();
            }
        }

        private void OnLoadTimeout()
        {
            // Loading or starting took longer than LoadTimeoutMs, so the flow ends reporting that
            // no ad played.
            SetFinished(false);
        }

        private void Reset()
        {
            // State, paused and both pause reasons are left untouched.
            playRequested = false;
            started = false;
            uiThread.Cancel(OnLoadTimeout);
            prerollLayerManager?.Reset();

            adUiContainer = null;

            if (adsLoader != null)
            {
                // Listeners are removed before disposal, so no further SDK callbacks reach this
                // object.
                adsLoader.ContentComplete();
                adsLoader.RemoveAdErrorListener(this);
                adsLoader.RemoveAdsLoadedListener(this);
                adsLoader.Dispose();
                adsLoader = null;
            }

            if (adsManager != null)
            {
                adsManager.RemoveAdErrorListener(this);
                adsManager.RemoveAdEventListener(this);
                adsManager.Destroy();
                adsManager = null;
            }

            if (adDisplayContainer != null)
            {
                adDisplayContainer.Dispose();
                adDisplayContainer = null;
            }
        }

        private void SetFinished(bool adPlayed)
        {
            Logs.Debug("SetFinished: ", "stingray_ads");
            // Teardown first removes the SDK listeners, then Finished is set so state listeners
            // see it before the callback runs.
            Reset();
            State = ImaManagerState.Finished;
            DoNextStep(adPlayed);
        }

        private void SetPausedByClient(bool value)
        {
            // Skips the pause check when the reason is unchanged.
            if (pausedByClient == value)
            {
                return;
            }

            pausedByClient = value;
            ApplyPaused();
        }

        private void TryTogglePlayPause()
        {
            if (adsManager == null || !started)
            {
                return;
            }

            // Resumes or pauses the SDK directly, leaving the pause reason flags as they were.
            if (paused)
            {
                if (autoHelper.ConnectedToAuto)
                {
                    // Connected to a car head unit, resuming a paused ad destroys the ads manager
                    // and ends the ad flow instead of resuming it.
                    SetFinished(true);
                }
                else
                {
                    adsManager.Resume();
                }
            }
            else
            {
                adsManager.Pause();
            }
        }
    }
}
