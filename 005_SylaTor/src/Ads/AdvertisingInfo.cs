/*
 * Fetches the device's Google advertising ID info on a background thread as soon as an instance is
 * built, and exposes the ID and its tracking flags through IAdvertisingInfo. Until the fetch
 * finishes, or if it fails, the cached info stays null, so AdvertisingId is null and every flag
 * that depends on it is false. Callers that need a real value await IsReady, which completes with
 * true when info was obtained and false when a caught Java exception left it null.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Common;
using Google.Ads.Identifier;
using Java.IO;
using Java.Lang;
using Stingray.UI.Android.API;
using Stingray.UI.Logging;
using Communication.Service;
using Exception = Java.Lang.Exception;

namespace SylaTor.Ads
{
    public class AdvertisingInfo : IAdvertisingInfo
    {
        private readonly Context context;
        private readonly TaskCompletionSource<bool> tcs;
        private AdvertisingIdClient.Info adInfo;

        public AdvertisingInfo(AndroidApplicationContext context)
        {
            this.context = context ?? throw new ArgumentNullException(nameof(context));
            // Created before the fetch starts, so IsReady has a task to hand out even when it is
            // called right after construction.
            tcs = new TaskCompletionSource<bool>();
            FetchAdInfoAsync();
        }

        public string AdvertisingId => adInfo?.Id;
        public string AdvertisingIdType { get; } = "adid";
        /// <summary>
        /// With AppTrackingAuthorized fixed at true, this reduces to AdsTrackingEnabled: info was
        /// fetched and the user has not limited ad tracking.
        /// </summary>
        public bool AdvertisingIdAvailable => AdsTrackingEnabled && AppTrackingAuthorized;
        public bool AdsTrackingEnabled => adInfo != null && !adInfo.IsLimitAdTrackingEnabled;
        public bool AppTrackingAuthorized => true;
        public TrackingStatus AppTrackingStatus => TrackingStatus.Authorized;
        /// <summary>
        /// Android has no per-vendor identifier, so there is none to send; the receipt and
        /// Appsflyer parameters accept it null.
        /// </summary>
        public string VendorId => null;

        public Task<bool> IsReady() => tcs.Task;

        private AdvertisingIdClient.Info FetchAdInfo()
        {
            var info = default(AdvertisingIdClient.Info);

            try
            {
                info = AdvertisingIdClient.GetAdvertisingIdInfo(context);
            }
            catch (IOException e)
            {
                Logs.Warning("AdvertisingIdClient.GetAdvertisingIdInfo returned IOException " + e, "stingray_ads");
            }
            catch (IllegalStateException e)
            {
                Logs.Warning("AdvertisingIdClient.GetAdvertisingIdInfo returned IllegalStateException " + e, "stingray_ads");
            }
            catch (GooglePlayServicesNotAvailableException e)
            {
                Logs.Warning("AdvertisingIdClient.GetAdvertisingIdInfo returned GooglePlayServicesNotAvailableException " + e, "stingray_ads");
            }
            catch (GooglePlayServicesRepairableException e)
            {
                Logs.Warning("AdvertisingIdClient.GetAdvertisingIdInfo returned GooglePlayServicesRepairableException " + e, "stingray_ads");
            }
            catch (Exception e)
            {
                // Exception here is the Java.Lang.Exception alias, so this handles the remaining
                // Java exceptions and must stay after the more specific catches.
                Logs.Warning("AdvertisingIdClient.GetAdvertisingIdInfo returned unexpected Exception " + e, "stingray_ads");
            }

            // Null whenever any catch ran, which is what makes IsReady complete with false.
            return info;
        }

        private async void FetchAdInfoAsync()
        {
            // Runs the blocking call off the calling thread; the field is assigned before the task
            // completes, so code that awaits IsReady then reads the properties sees the result.
            adInfo = await Task.Run(FetchAdInfo);
            tcs.TrySetResult(adInfo != null);
        }
    }
}
