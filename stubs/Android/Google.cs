// Stands in for the Google Play services and Google SDKs of the Android host: ads (Android.Gms.Ads and its
// DoubleClick publisher ads), the IMA video-ads SDK (Com.Google.Ads.Interactivemedia.V3.Api), the
// advertising id (Google.Ads.Identifier), Play services errors (Android.Gms.Common), Cast
// (Android.Gms.Cast) and the media router (AndroidX.MediaRouter.Media). This device has no Play services
// and no ad server: ad requests fail with "no fill" and the advertising id is unavailable, each said through
// the SDK's own error path. Route discovery finds the Cast receivers in reach (CastReceiver.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common
{
    public class GooglePlayServicesNotAvailableException : Java.Lang.Exception
    {
        public GooglePlayServicesNotAvailableException(int errorCode) : base("Google Play services are not available (error " + errorCode + ")")
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }

    public class GooglePlayServicesRepairableException : Java.Lang.Exception
    {
        public GooglePlayServicesRepairableException(int connectionStatusCode, string message) : base(message)
        {
            ConnectionStatusCode = connectionStatusCode;
        }

        public int ConnectionStatusCode { get; }
    }

    public static class ConnectionResult
    {
        public const int ServiceMissing = 1;
    }
}

namespace Google.Ads.Identifier
{
    public static class AdvertisingIdClient
    {
        /// <summary>The id comes from Play services, which this device does not have.</summary>
        public static Info GetAdvertisingIdInfo(Context context)
        {
            // Always throws here. Google's GetAdvertisingIdInfo returns the id when Play services
            // are present, and it throws IllegalStateException when called on the main thread;
            // this stub makes no thread check.
            throw new Android.Gms.Common.GooglePlayServicesNotAvailableException(Android.Gms.Common.ConnectionResult.ServiceMissing);
        }

        public class Info : Java.Lang.Object
        {
            public Info(string id, bool isLimitAdTrackingEnabled)
            {
                Id = id;
                IsLimitAdTrackingEnabled = isLimitAdTrackingEnabled;
            }

            public string Id { get; }
            public bool IsLimitAdTrackingEnabled { get; }
        }
    }
}

namespace Android.Gms.Ads
{
    /// <summary>Ad events; each ad object reports through the listener set on it.</summary>
    public abstract class AdListener : Java.Lang.Object
    {
        public virtual void OnAdClicked() { }
        public virtual void OnAdClosed() { }
        public virtual void OnAdFailedToLoad(int errorCode) { }
        public virtual void OnAdLoaded() { }
        public virtual void OnAdOpened() { }
    }

    public static class AdRequest
    {
        public const int ErrorCodeInternalError = 0;
        public const int ErrorCodeInvalidRequest = 1;
        public const int ErrorCodeNetworkError = 2;
        public const int ErrorCodeNoFill = 3;
    }

    public class AdSize : Java.Lang.Object
    {
        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    /// <summary>Where ad requests go: nowhere on this device, so every load ends in "no fill".</summary>
    internal static class AdServer
    {
        public static void Load(Func<AdListener> listener)
        {
            new Handler(Looper.MainLooper).Post(() => listener()?.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill));
        }
    }
}

namespace Android.Gms.Ads.DoubleClick
{
    public class PublisherAdRequest : Java.Lang.Object
    {
        private PublisherAdRequest(IReadOnlyDictionary<string, string> targeting)
        {
            CustomTargeting = targeting;
        }

        public IReadOnlyDictionary<string, string> CustomTargeting { get; }

        public class Builder : Java.Lang.Object
        {
            private readonly Dictionary<string, string> targeting = new Dictionary<string, string>();

            public Builder AddCustomTargeting(string key, string value)
            {
                targeting[key] = value;
                return this;
            }

            public PublisherAdRequest Build() => new PublisherAdRequest(new Dictionary<string, string>(targeting));
        }
    }

    public class PublisherInterstitialAd : Java.Lang.Object
    {
        public PublisherInterstitialAd(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public string AdUnitId { get; set; }
        public Android.Gms.Ads.AdListener AdListener { get; set; }

        /// <summary>Only a filled request loads an ad; none is ever filled here.</summary>
        public bool IsLoaded { get; private set; }

        public PublisherAdRequest LastRequest { get; private set; }

        public void LoadAd(PublisherAdRequest request)
        {
            if (string.IsNullOrEmpty(AdUnitId))
                throw new Java.Lang.IllegalStateException("The ad unit ID must be set on InterstitialAd before loadAd is called.");
            LastRequest = request;
            Android.Gms.Ads.AdServer.Load(() => AdListener);
        }

        public void Show()
        {
            if (!IsLoaded)
                return;
            AdListener?.OnAdOpened();
        }
    }

    public class PublisherAdView : Android.Views.ViewGroup
    {
        public PublisherAdView(Context context) : base(context) { }

        public string AdUnitId { get; set; }
        public Android.Gms.Ads.AdListener AdListener { get; set; }
        public bool ManualImpressionsEnabled { get; private set; }
        public Android.Gms.Ads.AdSize[] AdSizes { get; private set; }
        public bool IsPaused { get; private set; }
        public PublisherAdRequest LastRequest { get; private set; }

        public void SetManualImpressionsEnabled(bool enabled) => ManualImpressionsEnabled = enabled;

        public void SetAdSizes(params Android.Gms.Ads.AdSize[] adSizes) => AdSizes = adSizes;

        public void LoadAd(PublisherAdRequest request)
        {
            // Checks only the ad unit id. The Google PublisherAdView also throws this
            // IllegalStateException when no ad size has been set.
            if (string.IsNullOrEmpty(AdUnitId))
                throw new Java.Lang.IllegalStateException("The ad size and ad unit ID must be set before loadAd is called.");
            LastRequest = request;
            Android.Gms.Ads.AdServer.Load(() => AdListener);
        }

        public void Pause() => IsPaused = true;

        public void Resume() => IsPaused = false;

        /// <summary>A destroyed view reports nothing more to its listener.</summary>
        public void Destroy() => AdListener = null;

        /// <summary>The ad server here never fills, so there is no shown ad to count.</summary>
        public void RecordManualImpression() { }
    }
}

namespace Com.Google.Ads.Interactivemedia.V3.Api
{
    public interface IAdDisplayContainer : IDisposable
    {
        Android.Views.ViewGroup AdContainer { get; set; }
    }

    public interface IImaSdkSettings
    {
    }

    public interface IAdsRequest
    {
        string AdTagUrl { get; set; }
    }

    public interface IAdErrorEventAdErrorListener
    {
        void OnAdError(IAdErrorEvent adErrorEvent);
    }

    public interface IAdEventAdEventListener
    {
        void OnAdEvent(IAdEvent adEvent);
    }

    public interface IAdsLoaderAdsLoadedListener
    {
        void OnAdsManagerLoaded(IAdsManagerLoadedEvent adsManagerLoadedEvent);
    }

    public interface IAdErrorEvent
    {
        AdError Error { get; }
    }

    public interface IAdEvent
    {
        AdEventAdEventType Type { get; }
    }

    public interface IAdsManagerLoadedEvent
    {
        IAdsManager AdsManager { get; }
    }

    public interface IAdsManager
    {
        void Init();
        void Start();
        void Pause();
        void Resume();
        void Skip();
        void Destroy();
        void AddAdErrorListener(IAdErrorEventAdErrorListener listener);
        void AddAdEventListener(IAdEventAdEventListener listener);
        void RemoveAdErrorListener(IAdErrorEventAdErrorListener listener);
        void RemoveAdEventListener(IAdEventAdEventListener listener);
    }

    public interface IAdsLoader : IDisposable
    {
        void RequestAds(IAdsRequest request);
        void ContentComplete();
        void AddAdErrorListener(IAdErrorEventAdErrorListener listener);
        void AddAdsLoadedListener(IAdsLoaderAdsLoadedListener listener);
        void RemoveAdErrorListener(IAdErrorEventAdErrorListener listener);
        void RemoveAdsLoadedListener(IAdsLoaderAdsLoadedListener listener);
    }

    public class AdError : Java.Lang.Exception
    {
        public AdError(int errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }

        /// <summary>VAST_EMPTY_RESPONSE: the ad server returned no ad.</summary>
        public const int VastEmptyResponse = 1009;
    }

    public sealed class AdEventAdEventType : Java.Lang.Object
    {
        private AdEventAdEventType(string name) { Name = name; }
        public string Name { get; }
        public static AdEventAdEventType AllAdsCompleted { get; } = new AdEventAdEventType("ALL_ADS_COMPLETED");
        public static AdEventAdEventType Clicked { get; } = new AdEventAdEventType("CLICKED");
        public static AdEventAdEventType Completed { get; } = new AdEventAdEventType("COMPLETED");
        public static AdEventAdEventType ContentPauseRequested { get; } = new AdEventAdEventType("CONTENT_PAUSE_REQUESTED");
        public static AdEventAdEventType ContentResumeRequested { get; } = new AdEventAdEventType("CONTENT_RESUME_REQUESTED");
        public static AdEventAdEventType Loaded { get; } = new AdEventAdEventType("LOADED");
        public static AdEventAdEventType Paused { get; } = new AdEventAdEventType("PAUSED");
        public static AdEventAdEventType Resumed { get; } = new AdEventAdEventType("RESUMED");
        public static AdEventAdEventType Skipped { get; } = new AdEventAdEventType("SKIPPED");
        public static AdEventAdEventType Started { get; } = new AdEventAdEventType("STARTED");
        public static AdEventAdEventType Tapped { get; } = new AdEventAdEventType("TAPPED");
        public override string ToString() => Name;
    }

    /// <summary>Creates the IMA objects. Ad requests reach no ad server here: each ends with an empty-response error.</summary>
    public class ImaSdkFactory : Java.Lang.Object
    {
        private ImaSdkFactory() { }

        public static ImaSdkFactory Instance { get; } = new ImaSdkFactory();

        public IAdDisplayContainer CreateAdDisplayContainer() => new DisplayContainer();

        public IImaSdkSettings CreateImaSdkSettings() => new Settings();

        public IAdsRequest CreateAdsRequest() => new Request();

        /// <summary>
        /// The context, settings and container are ignored, and the loader never calls its
        /// ads-loaded listeners. The Google factory builds the loader from these arguments.
        /// </summary>
        public IAdsLoader CreateAdsLoader(Context context, IImaSdkSettings settings, IAdDisplayContainer container) => new Loader();

        private sealed class DisplayContainer : Java.Lang.Object, IAdDisplayContainer
        {
            public Android.Views.ViewGroup AdContainer { get; set; }
        }

        private sealed class Settings : Java.Lang.Object, IImaSdkSettings
        {
        }

        private sealed class Request : Java.Lang.Object, IAdsRequest
        {
            public string AdTagUrl { get; set; }
        }

        private sealed class ErrorEvent : Java.Lang.Object, IAdErrorEvent
        {
            public ErrorEvent(AdError error) { Error = error; }
            public AdError Error { get; }
        }

        private sealed class Loader : Java.Lang.Object, IAdsLoader
        {
            private readonly List<IAdErrorEventAdErrorListener> errorListeners = new List<IAdErrorEventAdErrorListener>();
            private readonly List<IAdsLoaderAdsLoadedListener> loadedListeners = new List<IAdsLoaderAdsLoadedListener>();

            public void RequestAds(IAdsRequest request)
            {
                if (string.IsNullOrEmpty(request?.AdTagUrl))
                    throw new Java.Lang.IllegalArgumentException("Ad tag url must non-null and non empty.");
                new Handler(Looper.MainLooper).Post(() =>
                {
                    var error = new ErrorEvent(new AdError(AdError.VastEmptyResponse, "No ads VAST response after one or more wrappers: the ad server returned no ad."));
                    foreach (var listener in errorListeners.ToList())
                        listener.OnAdError(error);
                });
            }

            public void ContentComplete() { }
            public void AddAdErrorListener(IAdErrorEventAdErrorListener listener) => errorListeners.Add(listener);
            public void AddAdsLoadedListener(IAdsLoaderAdsLoadedListener listener) => loadedListeners.Add(listener);
            public void RemoveAdErrorListener(IAdErrorEventAdErrorListener listener) => errorListeners.Remove(listener);
            public void RemoveAdsLoadedListener(IAdsLoaderAdsLoadedListener listener) => loadedListeners.Remove(listener);
        }
    }
}

namespace Android.Gms.Cast
{
    public static class CastMediaControlIntent
    {
        public const string DefaultMediaReceiverApplicationId = "CC1AD845";

        /// <summary>The route category of Cast receivers running the given receiver application.</summary>
        public static string CategoryForRemotePlayback(string applicationId) => "com.google.android.gms.cast.CATEGORY_CAST/" + applicationId;

        public static string CategoryForRemotePlayback() => "com.google.android.gms.cast.CATEGORY_CAST_REMOTE_PLAYBACK";
    }
}

namespace AndroidX.MediaRouter.Media
{
    public class MediaRouteSelector : Java.Lang.Object
    {
        private MediaRouteSelector(IReadOnlyList<string> categories)
        {
            ControlCategories = categories;
        }

        public IReadOnlyList<string> ControlCategories { get; }

        public class Builder : Java.Lang.Object
        {
            private readonly List<string> categories = new List<string>();

            public Builder AddControlCategory(string category)
            {
                if (!categories.Contains(category))
                    categories.Add(category);
                return this;
            }

            public MediaRouteSelector Build() => new MediaRouteSelector(categories.ToList());
        }
    }

    /// <summary>
    /// The routes media can play to: the device's own speaker, and each Cast receiver in reach as a remote
    /// playback route, which a Cast selector matches.
    /// </summary>
    public class MediaRouter : Java.Lang.Object
    {
        public const int CallbackFlagPerformActiveScan = 1;
        public const int CallbackFlagRequestDiscovery = 4;

        private static readonly Dictionary<Context, MediaRouter> routers = new Dictionary<Context, MediaRouter>();
        private readonly List<(Callback callback, MediaRouteSelector selector, int flags)> callbacks = new List<(Callback, MediaRouteSelector, int)>();
        /// <summary>
        /// The list is fixed when the router is built and never changes afterwards, so
        /// OnRouteChanged and OnRouteRemoved are never called on any callback.
        /// </summary>
        private readonly List<RouteInfo> routes = LocalNetwork.CastReceiver.InReach
            .Select(r => new RouteInfo(r.Id, r.Name, new[] { Android.Gms.Cast.CastMediaControlIntent.CategoryForRemotePlayback() }))
            .Prepend(new RouteInfo("DEFAULT_ROUTE", "Phone", new[] { "android.media.intent.category.LIVE_AUDIO" })).ToList();

        private MediaRouter() { }

        public static MediaRouter GetInstance(Context context)
        {
            // Callable from any thread under a lock. The AndroidX MediaRouter.getInstance throws
            // IllegalStateException unless it is called on the main thread.
            if (context == null)
                throw new Java.Lang.IllegalArgumentException("context must not be null");
            lock (routers)
            {
                if (!routers.TryGetValue(context.ApplicationContext, out var router))
                    routers[context.ApplicationContext] = router = new MediaRouter();
                return router;
            }
        }

        public IList<RouteInfo> Routes => routes.ToList();

        public void AddCallback(MediaRouteSelector selector, Callback callback, int flags)
        {
            callbacks.RemoveAll(c => c.callback == callback);
            callbacks.Add((callback, selector, flags));
            // A new callback is told about every matching route at once here, while the AndroidX
            // router does not replay existing routes to it. The scan flags start no discovery in
            // this stub.
            foreach (var route in routes.Where(r => r.MatchesSelector(selector)))
                callback.OnRouteAdded(this, route);
        }

        public void RemoveCallback(Callback callback) => callbacks.RemoveAll(c => c.callback == callback);

        public class RouteInfo : Java.Lang.Object
        {
            private readonly string[] categories;

            internal RouteInfo(string id, string name, string[] categories)
            {
                Id = id;
                Name = name;
                this.categories = categories;
            }

            public string Id { get; }
            public string Name { get; }

            public bool MatchesSelector(MediaRouteSelector selector) => selector.ControlCategories.Any(c => categories.Contains(c));
        }

        public abstract class Callback : Java.Lang.Object
        {
            public virtual void OnRouteAdded(MediaRouter router, RouteInfo route) { }
            public virtual void OnRouteChanged(MediaRouter router, RouteInfo route) { }
            public virtual void OnRouteRemoved(MediaRouter router, RouteInfo route) { }
            public virtual void OnRouteSelected(MediaRouter router, RouteInfo route, int reason) { }
        }
    }
}
