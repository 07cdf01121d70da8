/*
 * Adapts AndroidX MediaRouter route callbacks and an IChromecastContext to the IChromecastManager
 * events. StartDiscovery gets the router for the current activity and registers this object as an
 * active-scan callback for remote-playback routes. Each route callback turns the RouteInfo into a
 * new CastDeviceItem with id and name and raises the matching device event. Connect and Disconnect
 * forward to the context, whose session events are relayed without their int codes. Until
 * StartDiscovery runs, no router is held.
 */
using System;
using System.Collections.Generic;
using Android.Gms.Cast;
using AndroidX.MediaRouter.Media;
using Stingray.Chromecast.Context;
using Stingray.UI.Android.API.Service;
using Stingray.UI.Utils;

namespace Galaxie.Core.Cast
{
    public class ChromecastManager : MediaRouter.Callback, IChromecastManager
    {
        private readonly IActivityService activityService;
        private readonly IChromecastContext chromecastContext;

        private readonly InstanceHolder instanceHolder = new InstanceHolder();

        private MediaRouter mMediaRouter;

        public ChromecastManager(IActivityService activityService, IChromecastContext chromecastContext)
        {
            this.activityService = instanceHolder.Hold(activityService);
            this.chromecastContext = instanceHolder.Hold(chromecastContext);

            this.chromecastContext.SessionFailedToStart += OnSessionFailedToStart;
            this.chromecastContext.SessionEnded += OnCastSessionEnded;
            this.chromecastContext.SessionStarted += OnCastSessionStarted;
        }

        /// <summary>
        /// Falls back to NotConnected when there is no context or it reports no state.
        /// </summary>
        public CastState CastState => chromecastContext?.CastState ?? CastState.NotConnected;

        public MediaRouteSelector MediaRouteSelector { get; private set; }

        public event Action<CastDeviceItem> OnDeviceAdded;
        public event Action<CastDeviceItem> OnDeviceRemoved;
        public event Action<CastDeviceItem> OnDeviceUpdated;
        public event Action OnSessionEnded;
        public event Action OnSessionStarted;
        public event Action OnSessionStartedFailed;

        public void Connect(string routeId)
        {
            // routeId is a MediaRouter route id, the same value placed in CastDeviceItem.Id.
            chromecastContext.Connect(routeId);
        }

        public void Disconnect()
        {
            chromecastContext.Disconnect(true);
        }

        public IList<CastDeviceItem> GetChromecastDevices()
        {
            List<CastDeviceItem> result = new List<CastDeviceItem>();
            // Before StartDiscovery the router is null and the result is an empty list.
            if (mMediaRouter != null)
            {
                foreach (MediaRouter.RouteInfo route in mMediaRouter.Routes)
                {
                    result.Add(ConvertToCastDeviceItem(route));
                }
            }

            return result;
        }

        public override void OnRouteAdded(MediaRouter router, MediaRouter.RouteInfo route)
        {
            OnDeviceAdded?.Invoke(ConvertToCastDeviceItem(route));
        }

        public override void OnRouteChanged(MediaRouter router, MediaRouter.RouteInfo route)
        {
            OnDeviceUpdated?.Invoke(ConvertToCastDeviceItem(route));
        }

        public override void OnRouteRemoved(MediaRouter router, MediaRouter.RouteInfo route)
        {
            OnDeviceRemoved?.Invoke(ConvertToCastDeviceItem(route));
        }

        public override void OnRouteSelected(MediaRouter router, MediaRouter.RouteInfo route, int reason)
        {
        }

        public void StartDiscovery()
        {
            // Each call fetches the router again and rebuilds the selector. The ?. guards a null
            // router, and the active-scan flag asks the router to search for devices actively.
            mMediaRouter = MediaRouter.GetInstance(activityService?.Activity);
            MediaRouteSelector = new MediaRouteSelector.Builder()
                .AddControlCategory(CastMediaControlIntent.CategoryForRemotePlayback())
                .Build();
            mMediaRouter?.AddCallback(MediaRouteSelector, this, MediaRouter.CallbackFlagPerformActiveScan);
        }

        public void StopDiscovery()
        {
            // Only the callback is removed. The router reference is kept, so GetChromecastDevices
            // still lists the router's routes after stopping.
            mMediaRouter?.RemoveCallback(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the three context handlers added in the constructor.
                chromecastContext.SessionFailedToStart -= OnSessionFailedToStart;
                chromecastContext.SessionEnded -= OnCastSessionEnded;
                chromecastContext.SessionStarted -= OnCastSessionStarted;
            }
        }

        /// <summary>
        /// A new instance is made on every call, so consumers must compare devices by Id.
        /// </summary>
        private CastDeviceItem ConvertToCastDeviceItem(MediaRouter.RouteInfo routeInfo)
        {
            return new CastDeviceItem()
            {
                Id = routeInfo.Id,
                Name = routeInfo.Name
            };
        }

        /// <summary>
        /// The code is not forwarded; subscribers only learn that the session ended.
        /// </summary>
        private void OnCastSessionEnded(int code)
        {
            OnSessionEnded?.Invoke();
        }

        private void OnCastSessionStarted()
        {
            OnSessionStarted?.Invoke();
        }

        private void OnSessionFailedToStart(int code)
        {
            OnSessionStartedFailed?.Invoke();
        }
    }
}
