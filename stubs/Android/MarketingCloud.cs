// Stands in for the marketing-cloud binding library (Com.Stingray.Musicnativebindingandroidlib) on the
// Android host. The SDK needs Google Play services for push, which this device does not have: it reports
// itself unusable, registers no device id, and never shows an in-app message.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Stingray.Musicnativebindingandroidlib
{
    public interface IInAppMessagingListener
    {
        void OnHandleUrl(string url);
        void OnMessageDismissed(InAppMessageInfo info);
        void OnMessageShowed(InAppMessageInfo info);
        void OnShowMessageRequested(InAppMessageInfo info, bool isInAppMessagingEnabled);
    }

    public class InAppMessageButton
    {
        public string Action { get; set; }
    }

    public class InAppMessageInfo
    {
        public string Id { get; set; }
        public string ActivityInstanceId { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string MediaUrl { get; set; }
        public IList<InAppMessageButton> Buttons { get; set; }
    }

    public class MarketingCloudInitConfig
    {
        public Android.Content.Context Context { get; set; }
        public Java.Lang.Class MainActivityClass { get; set; }
        public string ApplicationId { get; set; }
        public string AccessToken { get; set; }
        public string SenderId { get; set; }
        public string Mid { get; set; }
        public string MarketingCloudServerUrl { get; set; }
        public bool AnalyticsEnabled { get; set; }
        public bool GeofencingEnabled { get; set; }
        public bool InboxEnabled { get; set; }
        public bool PiAnalyticsEnabled { get; set; }
        public bool ProximityEnabled { get; set; }
        public int NotificationIcon { get; set; }
        public string OpenDirectKey { get; set; }
        public string NotificationChannelId { get; set; }
        public IInAppMessagingListener InAppMessagingListener { get; set; }
    }

    public static class MarketingCloudProxy
    {
        public enum InitializationStatus
        {
            Success,
            Degraded,
            ErrorRecoverable,
            ErrorRecoverableUserUnresolvable,
            ErrorUnrecoverable,
            Unusable,
        }

        public static MarketingCloudInitConfig Config { get; private set; }

        public static bool InAppMessagingEnabled { get; private set; }

        /// <summary>Null: no device was registered for push.</summary>
        public static string DeviceId => null;

        public static Task<InitializationStatus> Initialize(MarketingCloudInitConfig config)
        {
            Config = config;
            return Task.FromResult(InitializationStatus.Unusable);
        }

        /// <summary>False: an unusable SDK keeps no contact key.</summary>
        public static Task<bool> SetContactKey(string key) => Task.FromResult(false);

        public static void EnableInAppMessaging(bool isEnabled) => InAppMessagingEnabled = isEnabled;
    }
}
