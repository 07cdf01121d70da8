/*
 * Holds the app's user-adjustable and debug settings, saving them through IUserPreference under
 * fixed keys and pushing log levels to the Stingray logging system. The constructor keeps the
 * injected services and then calls LoadSettings. LoadSettings reads stored values only when the
 * stored version equals VERSION_0. StoreSettings writes the values back under the same keys and
 * then calls OnSettingsUpdated. Production builds skip most stored debug values and use fixed
 * ones. Most backed properties raise NotifyPropertyChanged only when the value really changes, so
 * assigning the same value again does not notify bound UI.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

using Communication.Galaxie;
using Galaxie.Core.Features;
using Newtonsoft.Json;
using Stingray.UI.Device;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

using LogLevel = Stingray.UI.Logging.Level;

namespace Galaxie.Core.Page.Model
{
    public class AppSettings : NotifyProperty, IAppSettings
    {
        /// <summary>
        /// Schema version that StoreSettings always writes and LoadSettings compares against. A
        /// stored value other than this skips the whole load branch and leaves the defaults in
        /// place.
        /// </summary>
        const int VERSION_0 = 0;

        readonly IProductionBuild productionBuild;
        readonly ISimInfo simInfo;
        readonly IUserPreference userPreference;
        bool appRatingAddPointsNotificationEnabled;
        bool appRatingDebugAskLaterDelay;
        bool appRatingDisableDays;
        bool appRatingDisableLaunches;
        bool appRatingDisablePoints;
        int appVersion;
        bool audioQualityProviderGotIt;

        bool autoPlayOnStart = true;
        string currentSongInfo;
        bool delayBetweenPrerollsDisabled;
        InstanceHolder InstanceHolder { get; } = new InstanceHolder();
        /// <summary>
        /// Channel names used as preference keys by LoadSettings, which builds one LogItem per
        /// entry. StoreSettings walks LogsSettingsList instead of this list, so a channel added
        /// here reaches storage only after LoadSettings rebuilds that list.
        /// </summary>
        readonly IList<string> logChannelsList = new List<string>
        {
            "stingray_network",
            "galaxie_communication",
            "galaxie_core",
            "galaxie_ui",
            "stingray_ui",
            "stingray_watermark_core",
            "stingray_cast",
            "galaxie_player",
            "stingray_ads",
            "galaxie_auto"
        };
        string simCarrierName;
        bool smartTunerDisplay;

        /// <summary>
        /// deviceId may be null, and then DeviceId is null. LoadSettings runs while the object is
        /// still being constructed, when OnSettingsUpdated is still null, so its callback cannot
        /// fire from this first load.
        /// </summary>
        public AppSettings(IUserPreference userPreference, ISimInfo simInfo, IDeviceId deviceId, IProductionBuild productionBuild)
        {
            this.userPreference = InstanceHolder.Hold(userPreference);
            this.simInfo = InstanceHolder.Hold(simInfo);
            this.productionBuild = InstanceHolder.Hold(productionBuild);

            DeviceId = InstanceHolder.Hold(deviceId?.GetId());
            LoadSettings();
        }

        public virtual string ApiBaseUrl { get; set; }
        public virtual string ApiMMABaseUrl { get; set; }

        /// <summary>
        /// Like the other backed properties below, the setter notifies only when the new value
        /// differs from the stored one.
        /// </summary>
        public virtual bool AppRatingAddPointsNotificationEnabled
        {
            get => appRatingAddPointsNotificationEnabled;
            set
            {
                if (value != appRatingAddPointsNotificationEnabled)
                {
                    appRatingAddPointsNotificationEnabled = value;
                    NotifyPropertyChanged(nameof(AppRatingAddPointsNotificationEnabled));
                }
            }
        }

        public virtual bool AppRatingDebugLaterDelay
        {
            get => appRatingDebugAskLaterDelay;
            set
            {
                if (value != appRatingDebugAskLaterDelay)
                {
                    appRatingDebugAskLaterDelay = value;
                    NotifyPropertyChanged(nameof(AppRatingDebugLaterDelay));
                }
            }
        }

        public virtual bool AppRatingDisableDays
        {
            get => appRatingDisableDays;
            set
            {
                if (value != appRatingDisableDays)
                {
                    appRatingDisableDays = value;
                    NotifyPropertyChanged(nameof(AppRatingDisableDays));
                }
            }
        }

        public virtual bool AppRatingDisableLaunches
        {
            get => appRatingDisableLaunches;
            set
            {
                if (value != appRatingDisableLaunches)
                {
                    appRatingDisableLaunches = value;
                    NotifyPropertyChanged(nameof(AppRatingDisableLaunches));
                }
            }
        }

        public virtual bool AppRatingDisablePoints
        {
            get => appRatingDisablePoints;
            set
            {
                if (value != appRatingDisablePoints)
                {
                    appRatingDisablePoints = value;
                    NotifyPropertyChanged(nameof(AppRatingDisablePoints));
                }
            }
        }

        public virtual bool AudioQualityProviderGotIt
        {
            get => audioQualityProviderGotIt;
            set
            {
                if (value != audioQualityProviderGotIt)
                {
                    audioQualityProviderGotIt = value;
                    NotifyPropertyChanged(nameof(AudioQualityProviderGotIt));
                }
            }
        }

        public virtual bool AutoPlayOnStart
        {
            get => autoPlayOnStart;
            set
            {
                if (value != autoPlayOnStart)
                {
                    autoPlayOnStart = value;
                    NotifyPropertyChanged(nameof(AutoPlayOnStart));
                }
            }
        }

        public virtual string CurrentSongInfo
        {
            get => currentSongInfo;
            set
            {
                if (value != currentSongInfo)
                {
                    currentSongInfo = value;
                    NotifyPropertyChanged(nameof(CurrentSongInfo));
                }
            }
        }

        public virtual string CustomChromecastAppID { get; set; }

        public virtual bool DelayBetweenPrerollsDisabled
        {
            get => delayBetweenPrerollsDisabled;
            set
            {
                if (value != delayBetweenPrerollsDisabled)
                {
                    delayBetweenPrerollsDisabled = value;
                    NotifyPropertyChanged(nameof(DelayBetweenPrerollsDisabled));
                }
            }
        }

        public virtual bool EnableChromecast { get; set; }
        public virtual DateTime LastDateForGracePeriodPopup { get; set; }
        public virtual string LastTunedChannelId { get; set; }
        public virtual string LastUsedEmailAddress { get; set; }
        public virtual IImmutableList<LogItem> LogsSettingsList { get; private set; }
        public virtual bool ProviderLogOnTesting { get; set; }
        public virtual bool QualityControlEnabled { get; set; }
        public virtual TimeSpan SleepTimerDuration { get; set; }

        public string DeviceId { get; }

        public bool BannerAdsFastRefresh { get; set; }
        public bool Bypass { get; set; }
        public bool CustomMMAEnabled { get; set; }
        public List<ForceFeature> ForceFeatures { get; set; }
        public string IPAddress { get; set; }
        public Action OnSettingsUpdated { get; set; }

        public bool ShowSmartTunerTip { get; set; }

        /// <summary>
        /// A non-empty override wins; otherwise the SIM carrier is read from simInfo on every get.
        /// Setting null or an empty string brings back the SIM value. StoreSettings saves only the
        /// override field, never the SIM value.
        /// </summary>
        public string SimCarrierName
        {
            get
            {
                if (!string.IsNullOrEmpty(simCarrierName))
                {
                    return simCarrierName;
                }

                return simInfo.SimCarrier;
            }

            set => simCarrierName = value;
        }

        /// <summary>
        /// Turning the display off also clears ShowSmartTunerTip, so a hidden tuner never keeps a
        /// pending tip. Turning it on leaves the tip flag unchanged.
        /// </summary>
        public bool SmartTunerDisplay
        {
            get => smartTunerDisplay;
            set
            {
                if (value != smartTunerDisplay)
                {
                    smartTunerDisplay = value;
                    if (!smartTunerDisplay)
                    {
                        ShowSmartTunerTip = false;
                    }
                    NotifyPropertyChanged(nameof(SmartTunerDisplay));
                }
            }
        }

        /// <summary>
        /// The typed foreach casts every element to LogCellModel, so any other ICellModel throws
        /// InvalidCastException. The built list replaces LogsSettingsList as a whole, and
        /// StoreSettings then saves and applies each level.
        /// </summary>
        public virtual void StoreLogSettings(IEnumerable<ICellModel> newSettings)
        {
            var newSettingsList = new List<LogItem>();
            foreach (List.Model.LogCellModel logItem in newSettings)
            {
                newSettingsList.Add(logItem.LogItem);
            }

            LogsSettingsList = newSettingsList.ToImmutableList();
            StoreSettings();
        }

        /// <summary>
        /// The lock on userPreference keeps two StoreSettings calls from mixing their edits. All
        /// values go into one editor and are written together by ApplyChanges.
        /// </summary>
        public virtual void StoreSettings()
        {
            lock (userPreference)
            {
                var editor = userPreference.Edit();
                editor.SetInt("AppsSettings_AppVersion", VERSION_0);

                editor.SetBool("AppsSettings_SmartTunerDisplay", SmartTunerDisplay);
                editor.SetBool("AppsSettings_ShowSmartTunerTip", ShowSmartTunerTip);
                editor.SetString("AppsSettings_LastUsedEmailAddress", LastUsedEmailAddress);
                editor.SetDate("lastDateGracePeriodPopup", LastDateForGracePeriodPopup);
                editor.SetString("AppsSettings_LastTunedChannelId", LastTunedChannelId);
                editor.SetString("AppsSettings_ApiBaseUrl", ApiBaseUrl);
                editor.SetString("AppsSettings_ApiMMABaseUrl", ApiMMABaseUrl);
                editor.SetString("AppsSettings_CustomChromecastAppID", CustomChromecastAppID);
                editor.SetString("AppsSettings_SimCarrierName", simCarrierName);
                editor.SetString("AppsSettings_IPAddress", IPAddress);

                // Stored as whole seconds because the int cast cuts off the fraction: 90.7 s is
                // saved as 90. LoadSettings turns it back with FromSeconds.
                editor.SetInt("AppsSettings_SleepTimerDuration", (int)SleepTimerDuration.TotalSeconds);

                editor.SetBool("AppsSettings_Bypass_Authorization", Bypass);
                editor.SetBool("AppsSettings_Delay_Between_Prerolls_Disabled",
                    DelayBetweenPrerollsDisabled);
                editor.SetBool("AppsSettings_Debug_AppRatingSettings", AppRatingDebugLaterDelay);
                editor.SetBool("AppsSettings_AppRating_Days", AppRatingDisableDays);
                editor.SetBool("AppsSettings_AppRating_Launches", AppRatingDisableLaunches);
                editor.SetBool("AppsSettings_AppRating_Points", AppRatingDisablePoints);
                editor.SetBool("AppsSettings_AppRatingPointsNotificationEnabled",
                    AppRatingAddPointsNotificationEnabled);
                editor.SetBool("AppsSettings_Provider_LogOn_Testing", ProviderLogOnTesting);
                editor.SetBool("AppSettings_BannerAdsFastRefresh", BannerAdsFastRefresh);
                editor.SetBool("AppSettings_CustomMMAEnabled", CustomMMAEnabled);
                // In a production build LoadSettings sets ForceFeatures to an empty list, so this
                // writes "[]".
                editor.SetString("AppsSettings_ForceFeaturesList",
                    JsonConvert.SerializeObject(ForceFeatures));

                // Each channel name is itself the preference key and holds the level as an int.
                // The level is also applied to the logger right away, not only on the next load.
                foreach (var logSetting in LogsSettingsList)
                {
                    editor.SetInt(logSetting.Channel, (int)logSetting.Level);
                    Stingray.UI.Logging.Logs.SetLevel(logSetting.Level, logSetting.Channel);
                }

                // The callback runs after ApplyChanges and still inside the lock, so listeners see
                // the saved values.
                editor.ApplyChanges();
                OnSettingsUpdated?.Invoke();
            }
        }

        public void LoadSettings()
        {
            // EnableChromecast is set to true on every load and is never stored.
            EnableChromecast = true;
            appVersion = userPreference.GetInt("AppsSettings_AppVersion", VERSION_0);

            // StoreSettings always writes VERSION_0, and a missing key also defaults to it, so a
            // first launch takes this branch and gets the defaults given below.
            if (appVersion == VERSION_0)
            {
                LastDateForGracePeriodPopup = userPreference.GetDate("lastDateGracePeriodPopup", DateTime.MinValue);
                LastUsedEmailAddress = userPreference.GetString("AppsSettings_LastUsedEmailAddress", "");
                LastTunedChannelId = userPreference.GetString("AppsSettings_LastTunedChannelId", null);
                SmartTunerDisplay = userPreference.GetBool("AppsSettings_SmartTunerDisplay", true);
                ShowSmartTunerTip = userPreference.GetBool("AppsSettings_ShowSmartTunerTip", true);
                SleepTimerDuration =
                    TimeSpan.FromSeconds(userPreference.GetInt("AppsSettings_SleepTimerDuration", 0));

                // A production build uses a fixed API base URL, clears the carrier override and
                // the forced features, and reads none of the debug keys, so values saved by a test
                // build have no effect. ApiMMABaseUrl, IPAddress and CustomChromecastAppID stay
                // null, and the debug flags stay false.
                if (productionBuild.IsProductionBuild)
                {
                    ApiBaseUrl = "vip-api.musicservice.example/api/";
                    simCarrierName = null;
                    ProviderLogOnTesting = false;
                    ForceFeatures = new List<ForceFeature>();
                }
                else
                {
                    CustomChromecastAppID = userPreference.GetString("AppsSettings_CustomChromecastAppID", "");
                    ApiBaseUrl = userPreference.GetString("AppsSettings_ApiBaseUrl", "test-vip-api.musicservice.example/api/");
                    ApiMMABaseUrl = userPreference.GetString("AppsSettings_ApiMMABaseUrl", "");
                    simCarrierName =  userPreference.GetString("AppsSettings_SimCarrierName", null);
                    IPAddress = userPreference.GetString("AppsSettings_IPAddress", null);
                    Bypass = userPreference.GetBool("AppsSettings_Bypass_Authorization", false);
                    DelayBetweenPrerollsDisabled =
                        userPreference.GetBool("AppsSettings_Delay_Between_Prerolls_Disabled", false);
                    AppRatingDebugLaterDelay = userPreference.GetBool("AppsSettings_Debug_AppRatingSettings", false);
                    AppRatingDisableDays = userPreference.GetBool("AppsSettings_AppRating_Days", false);
                    AppRatingDisableLaunches = userPreference.GetBool("AppsSettings_AppRating_Launches", false);
                    AppRatingDisablePoints = userPreference.GetBool("AppsSettings_AppRating_Points", false);
                    AppRatingAddPointsNotificationEnabled =
                        userPreference.GetBool("AppsSettings_AppRatingPointsNotificationEnabled", false);
                    ProviderLogOnTesting = userPreference.GetBool("AppsSettings_Provider_LogOn_Testing", false);
                    BannerAdsFastRefresh = userPreference.GetBool("AppSettings_BannerAdsFastRefresh", false);
                    CustomMMAEnabled = userPreference.GetBool("AppSettings_CustomMMAEnabled", false);
                    // The list always holds one entry per known feature type, whatever was saved.
                    ForceFeatures = CreateForceFeatureList();
                }

                var logs = new List<LogItem>();
                foreach (var channelName in logChannelsList)
                {
                    // A channel with no stored key starts at Info. Every channel is also set to
                    // verbose with all prefixes, whatever its stored level.
                    var logLevel = (LogLevel) userPreference.GetInt(channelName, (int) LogLevel.Info);
                    logs.Add(new LogItem
                        {Channel = channelName, Level = logLevel});
                    Stingray.UI.Logging.Logs.SetLevel(logLevel, channelName);
                    Stingray.UI.Logging.Logs.SetVerbose(Stingray.UI.Logging.Prefixes.All, channelName);
                }

                LogsSettingsList = logs.ToImmutableList();
                OnSettingsUpdated?.Invoke();
            }
        }

        /// <summary>
        /// Builds the same twelve entries in a fixed order and takes each entry's state from the
        /// saved JSON when a matching entry exists. An empty string or malformed JSON leaves the
        /// saved list null, so every entry falls back to FeatureState.Default. Saved entries for
        /// types not listed here are dropped.
        /// </summary>
        private List<ForceFeature> CreateForceFeatureList()
        {
            var savedForceFeatureList = userPreference.GetString("AppsSettings_ForceFeaturesList", "");
            List<ForceFeature> deserializedForceFeatures = null;
            try
            {
                deserializedForceFeatures = JsonConvert.DeserializeObject<List<ForceFeature>>(savedForceFeatureList);
            }
            catch (Exception)
            {
                /* if deserialize fail, doing nothing in here should be fine. Will set state back to default */
            }

            return new List<ForceFeature>
            {
                MakeForceFeature(typeof(SubscriptionAvailableFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(FreeModeAvailableFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(FreeModeFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(PrerollAdsFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(BannerAdsFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(HomepageAdsFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(InterstitialAdsFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(AudioAdsFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(LimitedAudioQualityFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(SongSkipBlockFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(LikeChannelBlockFeature), deserializedForceFeatures),
                MakeForceFeature(typeof(LikeTrackArtistBlockFeature), deserializedForceFeatures),
            };
        }

        /// <summary>
        /// Find returns the first saved entry whose FeatureType matches, so with duplicates the
        /// earlier entry wins. Example: saved JSON holding only FreeModeFeature with state X gives
        /// FreeModeFeature X, and the other eleven types get Default.
        /// </summary>
        private ForceFeature MakeForceFeature(Type featureType, List<ForceFeature> savedForceFeatures)
        {
            var forceFeature = new ForceFeature
            {
                FeatureType = featureType, FeatureState = FeatureState.Default
            };

            if (savedForceFeatures != null && savedForceFeatures.Count > 0)
            {
                var savedFeature = savedForceFeatures.Find(
                    savedFeature => savedFeature.FeatureType == featureType);

                if (savedFeature != null)
                {
                    forceFeature.FeatureState = savedFeature.FeatureState;
                }
            }

            return forceFeature;
        }
    }
}
