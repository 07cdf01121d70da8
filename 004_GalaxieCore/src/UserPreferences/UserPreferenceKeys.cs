/*
 * Holds the string keys that name user preferences and app settings, as public constants shared by
 * the rest of the code.
 */
using Stingray.UI.Utils;

namespace Galaxie.Core.UserPreferences
{
    [IgnoreReordering]
    public class UserPreferenceKeys
    {
        /// <summary>
        /// The strings mix prefixes ("AppsSettings_", "AppSettings_", "Account_", "Session_" or
        /// none) and letter case. Each one must stay exactly as written, because a changed
        /// character names a different key, and a value stored under the old string can no longer
        /// be found through the constant.
        /// </summary>
        public const string ACCOUNT_DATA_VERSION = "Account_DataVersion";
        public const string API_BASE_URL = "AppsSettings_ApiBaseUrl";
        public const string API_MMA_BASE_URL = "AppsSettings_ApiMMABaseUrl";
        /// <summary>
        /// This key and APP_TIMES_STARTED use "AppSettings_" without the s, unlike most of their
        /// neighbours.
        /// </summary>
        public const string APP_LAST_TIME_STARTED = "AppSettings_LastTime_App_Started";
        public const string APP_RATING_DAYS_SETTINGS = "AppsSettings_AppRating_Days";
        public const string APP_RATING_LAUNCHES_SETTINGS = "AppsSettings_AppRating_Launches";
        public const string APP_RATING_POINTS_SETTINGS = "AppsSettings_AppRating_Points";
        public const string APP_RATING_POINTS_NOTIFICATION_ENABLED = "AppsSettings_AppRatingPointsNotificationEnabled";
        public const string APP_TIMES_STARTED = "AppSettings_Times_App_Started";
        public const string APP_VERSION = "AppsSettings_AppVersion";
        public const string ASSIGNED_CHANNEL_ID = "assignedChannelId";
        public const string ASSIGNED_CHANNEL_NAME = "assignedChannelName";
        public const string AUDIO_QUALITY_CELLULAR = "AppsSettings_AudioQuality_Cellular";
        public const string AUDIO_QUALITY_WIFI = "AppsSettings_AudioQuality_WiFi";
        public const string BANNER_ADS_FAST_REFRESH = "AppSettings_BannerAdsFastRefresh";
        public const string BRANCH_CHANGED_POPUP_SHOWN = "AppsSettings_BranchChangedPopupShown";
        public const string BYPASS_AUTHORIZATION = "AppsSettings_Bypass_Authorization";
        /// <summary>
        /// Short, unprefixed strings like this one, "date", "isEnabled" and "volume" carry no
        /// namespace, so a new key must not reuse any of them for a different setting.
        /// </summary>
        public const string CHANNEL_MODE = "channelMode";
        public const string CUSTOM_CHROMECAST_APP_ID = "AppsSettings_CustomChromecastAppID";
        public const string CUSTOM_MMA_ENABLED = "AppSettings_CustomMMAEnabled";
        public const string DATE = "date";
        public const string DEBUG_APP_RATING_SETTINGS = "AppsSettings_Debug_AppRatingSettings";
        public const string DELAY_BETWEEN_PREROLLS_DISABLED = "AppsSettings_Delay_Between_Prerolls_Disabled";
        public const string FORCE_FEATURES = "AppsSettings_ForceFeaturesList";
        public const string GUEST_ID = "guestID";
        public const string IP_ADDRESS = "AppsSettings_IPAddress";
        public const string IS_AF_CONVERSION_DATA_RECEIVED = "isAFConversionDataReceived";
        public const string IS_ENABLED = "isEnabled";
        public const string IS_FIRST_LAUNCH = "isFirstLaunch";
        public const string LAST_DATE_GRACE_PERIOD_POPUP = "lastDateGracePeriodPopup";
        public const string LAST_PLAYED_CHANNEL_ID = "lastPlayedChannelId";
        public const string LAST_PLAYED_CHANNEL_NAME = "lastPlayedChannelName";
        public const string LAST_TUNED_CHANNEL_ID = "AppsSettings_LastTunedChannelId";
        public const string LAST_USED_EMAIL_ADDRESS = "AppsSettings_LastUsedEmailAddress";
        public const string LIMITED_FEATURE_POPUP_TIMESTAMPS = "LimitedFeaturePopupTimestamps";
        public const string LISTENING_TIME = "ListeningTime";
        public const string MARKETING_CLOUD_CONTACT_KEY = "MarketingCloud_ContactKey";
        public const string NEED_IDENTIFY_AFTER_UPDATE = "NeedIdentifyAfterUpdate";
        /// <summary>
        /// This is a separate key from PROVIDER_ID; the two strings differ, so the values under
        /// them are stored and read independently.
        /// </summary>
        public const string OLD_SAVED_PROVIDER_ID = "operatorID";
        public const string OVERRIDE_DATA_DICTIONARY = "Override_Data_Dictionary";
        public const string PROVIDER_ID = "Account_ProviderId";
        public const string PROVIDER_LOGON_TESTING = "AppsSettings_Provider_LogOn_Testing";
        public const string REPEAT_DAYS = "repeatDays";
        public const string SAVED_DATA_VERSION = "dataVersion";
        public const string SEARCH_ADS_LOG_ALREADY_SENT = "searchAdsLogAlreadySent";
        public const string SESSION_DATA_VERSION = "Session_DataVersion";
        public const string SHOW_SMART_TUNER_TIP = "AppsSettings_ShowSmartTunerTip";
        public const string SIM_CARRIER_NAME = "AppsSettings_SimCarrierName";
        public const string SKIP_TIMESTAMPS = "SkipTimestamps";
        public const string SLEEP_TIMER_DURATION = "AppsSettings_SleepTimerDuration";
        public const string SMART_TUNER_DISPLAY = "AppsSettings_SmartTunerDisplay";
        public const string SUBSCRIPTION_ENABLED = "AppsSettings_SubscriptionEnabled";
        public const string USE_WIFI_ONLY = "AppsSettings_UseWifiOnly";
        public const string VOLUME = "volume";
        public const string SHOW_ONBOARDING = "showOnboarding";
        public const string SHOW_FILTER_OVERLAY = "showFilterOverlay";
        public const string AUTO_DETECTED_PROVIDER_REFUSED_LIST = "autoDetectedProviderRefusedList";
        /// <summary>
        /// The string ("adConfigOverride") does not follow the constant's name letter for letter,
        /// so refer to keys through the constants instead of rebuilding the string from the name.
        /// </summary>
        public const string ADS_CONFIG_OVERRIDE = "adConfigOverride";
    }
}
