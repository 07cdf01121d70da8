/*
 * Backs a developer settings page that reads current values from the app settings, player
 * commands, skip counter, alert message and segment logger, and lets the user change them before
 * applying. OnCreate takes two copies of those values: a frozen initial snapshot and a working
 * dictionary that UpdateEditTextValue and UpdateToggleState edit, while force-feature callbacks
 * change ForceFeature objects directly and raise a flag. ApplyChanges writes back only the entries
 * that differ from the snapshot, saves the settings, and then follows the strongest apply type any
 * change asks for: navigate back, re-query the provider list and resume log-on, restart, or log
 * off and restart. The other public methods are one-shot debug actions such as preference resets,
 * app rating resets and dialogs. OnCreate has to run before ApplyChanges, the Update methods or
 * the selection helpers, because they read dictionaries that only it creates.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Data.Override;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Galaxie.Core.utilities;
using Galaxie.Core.Account;
using Stingray.UI;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Rating;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;
using Communication.Galaxie.Model;
using Communication.Segment;
using ProviderListCollection = Galaxie.Core.Data.Model.ProviderListCollection;

namespace Galaxie.Core.Page.Model
{
    /// <summary>
    /// Edits are kept apart from the live settings until ApplyChanges, except for a few entries
    /// that the Update methods apply at once.
    /// </summary>
    public class DevSettingsModel : LoadModel
    {
        private readonly IAccount account;
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;
        private readonly AppConfig appConfig;
        private readonly IAppRatingService appRatingService;
        private readonly IAppSettings appSettings;
        private readonly ICommandManager commandManager;
        private readonly IDeviceId deviceId;
        private readonly IDialogPresenter dialogPresenter;
        private readonly IRemoteQuery remoteQuery;
        private readonly IFeatureService featureService;
        private readonly IGuestID guestID;
        private readonly ILogOnNavigation logOnNavigation;
        private readonly OverrideManager overrideManager;
        private readonly IPlayerCommands playerCommands;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISkipCounter skipCounter;
        private readonly ITransactionCleaner transactionCleaner;
        private readonly IUserPreference userPreference;

        /// <summary>
        /// Maps a setting key to the follow-up action a change to it needs. The keys are enum
        /// member names from nameof plus two property names, so lookups with an enum's ToString()
        /// find the same entry.
        /// </summary>
        private ImmutableDictionary<string, DevSettingsApplyType> applyTypeDictionary;
        /// <summary>
        /// Working copy of the text field values. It is compared entry by entry against
        /// EditTextValueInitialDictionary, which holds the values from OnCreate.
        /// </summary>
        private Dictionary<DevSettingsEditText, string> editTextValueDictionary;
        /// <summary>
        /// Set by ResetForceFeatures and OnFeatureChange. It makes ApplyChangesToSettings store
        /// ForceFeatures, because those edits change objects in place and leave no dictionary entry
        /// to compare.
        /// </summary>
        private Boolean forceFeatureChanged;
        /// <summary>
        /// Working copy of the toggle states, compared against ToggleStateInitialDictionary when
        /// changes are applied.
        /// </summary>
        private Dictionary<DevSettingsToggle, Boolean> toggleStateDictionary;

        /// <summary>
        /// Choices for the API base URL field. SelectUrlFromList reads them by position.
        /// </summary>
        public IImmutableList<String> ApiBaseUrlList { get; } = ImmutableList.Create(
            "test-vip-api.media.example/api/",
            "stage-vip-api.media.example/api/",
            "vip-api.media.example/api/",
            "preprod-vip-api.media.example/api",
            "stagedep-vip-api.media.example/api/",
            "dev01-vip-api.media.example/api/",
            "dev02-vip-api.media.example/api/");

        /// <summary>
        /// Region and address pairs. SelectIpAddressFromList copies the address of the chosen entry
        /// into the IP address field.
        /// </summary>
        public IImmutableList<IpAddress> IpAddressList { get; } = ImmutableList.Create(
            new IpAddress("CA-Toronto", "203.0.113.10"),
            new IpAddress("CA-Vancouver", "203.0.113.11"),
            new IpAddress("US-New York", "203.0.113.12"),
            new IpAddress("Mexico", "203.0.113.13"),
            new IpAddress("Netherlands", "203.0.113.14"),
            new IpAddress("Turkey", "203.0.113.15"),
            new IpAddress("Singapour", "203.0.113.16"),
            new IpAddress("China", "203.0.113.17"),
            new IpAddress("Partner-Network", "203.0.113.18")
        );

        public DevSettingsModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            OverrideManager overrideManager,
            IAppSettings appSettings,
            IAccountManager accountManager,
            IAccount account,
            IDeviceId deviceId,
            IRemoteQuery remoteQuery,
            IAppRatingService appRatingService,
            ILogOnNavigation logOnNavigation,
            IAlertMessage alertMessage,
            IDialogPresenter dialogPresenter,
            ITransactionCleaner transactionCleaner,
            IGuestID guestID,
            IPlayerCommands playerCommands,
            ISkipCounter skipCounter,
            IFeatureService featureService,
            IUserPreference userPreference,
            ISegmentLogger segmentLogger,
            AppConfig appConfig
        ) : base(uiThread)
        {
            this.remoteQuery = InstanceHolder.Hold(remoteQuery);
            this.appRatingService = InstanceHolder.Hold(appRatingService);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.overrideManager = InstanceHolder.Hold(overrideManager);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.account = InstanceHolder.Hold(account);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.appSettings = InstanceHolder.Hold(appSettings);
            this.deviceId = InstanceHolder.Hold(deviceId);
            this.guestID = InstanceHolder.Hold(guestID);
            this.transactionCleaner = InstanceHolder.Hold(transactionCleaner);
            this.playerCommands = InstanceHolder.Hold(playerCommands);
            this.skipCounter = InstanceHolder.Hold(skipCounter);
            this.featureService = InstanceHolder.Hold(featureService);
            this.userPreference = InstanceHolder.Hold(userPreference);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
            this.appConfig = InstanceHolder.Hold(appConfig);
        }

        /// <summary>
        /// Override entries taken from the override manager in OnCreate. ApplyChangesToSettings
        /// passes them back to SaveOverrideData, which reports whether anything was saved.
        /// </summary>
        public ImmutableDictionary<String, DataOverride> DataOverrideDictionary { get; private set; }
        /// <summary>
        /// Text values as they were in OnCreate. It is the baseline that decides which fields count
        /// as changed.
        /// </summary>
        public ImmutableDictionary<DevSettingsEditText, String> EditTextValueInitialDictionary { get; private set; }

        /// <summary>
        /// Reads and writes straight through to appSettings. The getter yields null and the setter
        /// does nothing when appSettings is null, and in that case GetForceFeatureInfos and
        /// ResetForceFeatures throw when they enumerate it.
        /// </summary>
        public List<ForceFeature> ForceFeatures
        {
            get => appSettings?.ForceFeatures;
            set
            {
                if (appSettings != null)
                {
                    appSettings.ForceFeatures = value;
                }
            }
        }

        public String Info { get; private set; }
        /// <summary>
        /// Toggle states as they were in OnCreate, used as the baseline for change detection.
        /// </summary>
        public ImmutableDictionary<DevSettingsToggle, Boolean> ToggleStateInitialDictionary { get; private set; }

        /// <summary>
        /// Sets Status to Unsetted first, so the page is not left showing an earlier state. Only
        /// the reload branch then moves it to Loading, and the failure handler moves it to Done.
        /// </summary>
        public void ApplyChanges()
        {
            Status = LoadingStatus.Unsetted;

            // The settings are written and stored before the switch, so the reload query below
            // already sees the new IP address and carrier name.
            switch (ApplyChangesToSettings())
            {
                case DevSettingsApplyType.None:
                    commandManager.NavigateBack();
                    break;
                case DevSettingsApplyType.NeedReload:
                    Status = LoadingStatus.Loading;

                    // The query uses the values that ApplyChangesToSettings has just written.
                    // OnThen records the first provider found, OnOtherwise logs and ends loading,
                    // and OnAlways restarts the log-on flow whatever the outcome.
                    var autoDetectedProviderListPromise = remoteQuery
                        .GetAutoDetectedProviderList(appSettings.IPAddress, appSettings.SimCarrierName);
                    autoDetectedProviderListPromise.OnThen += AutoDetectedProviderListPromiseOnOnThen;
                    autoDetectedProviderListPromise.OnOtherwise += OnFail;
                    autoDetectedProviderListPromise.OnAlways += () =>
                    {
                        // Reset comes before ContinueLogOnNavigation so the flow resumes from its
                        // start and picks up the detected provider.
                        logOnNavigation.Reset();
                        logOnNavigation.ContinueLogOnNavigation();
                    };
                    break;
                case DevSettingsApplyType.NeedRestart:
                    commandManager.RestartApp();
                    break;
                case DevSettingsApplyType.NeedLogOff:
                    // A restart after a changed account endpoint or custom endpoint flag first
                    // ends the session. The restart waits for the log-off to finish, because it is
                    // chained on OnAlways, so it still happens if the log-off fails.
                    if (account.IsLoggedIn)
                    {
                        accountManager.LogOff().OnAlways += () =>
                        {
                            commandManager.RestartApp();
                        };
                    }
                    else
                    {
                        commandManager.RestartApp();
                    }

                    break;
                default:
                    // Only reached if the apply type holds a value that none of the cases above
                    // covers.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Does anything only on Android, and even there the cleaner runs only after the user
        /// confirms. On other platforms the call has no effect.
        /// </summary>
        public void CleanupTransactions()
        {
            if (DeviceUtils.Platform == Platform.Android)
            {
                dialogPresenter.Show(
                    new SystemDialogBuilder()
                        .SetTitle("Are you sure?")
                        .SetMessage("This will clean up all the pending transactions on the device.")
                        .AddButton(new DialogButton(
                            StingrayStrings.Yes,
                            DialogButtonStyle.Primary, () =>
                            {
                                transactionCleaner.CleanTransactions();
                            }))
                        .AddButton(new DialogButton(
                            StingrayStrings.No,
                            DialogButtonStyle.Cancel, null))
                        .Build());
            }
        }

        /// <summary>
        /// Shows the stored song info in a plain dialog. A null or empty value shows the not-tuned
        /// channel message in its place.
        /// </summary>
        public void GetCurrentTrackInfo()
        {
            var trackInfo = String.IsNullOrEmpty(appSettings.CurrentSongInfo)
                ? Resources.Strings.AudioChannelPlayerMessageChannelNotTuned
                : appSettings.CurrentSongInfo;


            dialogPresenter.Show(
                new SystemDialogBuilder()
                    .SetMessage(trackInfo)
                    .AddButton(new DialogButton(
                        StingrayStrings.OK,
                        DialogButtonStyle.Default, null))
                    .Build());
        }

        /// <summary>
        /// Builds one info row for each forced feature, pairing it with the feature service's
        /// server value and description. Each row's OnChangeAction closes over that loop
        /// iteration's own forceFeature, because C# gives each foreach iteration a fresh variable,
        /// so a callback always edits the right feature.
        /// </summary>
        public List<ForceFeatureInfo> GetForceFeatureInfos()
        {
            var forceFeatureInfos = new List<ForceFeatureInfo>();

            foreach (var forceFeature in ForceFeatures)
            {
                // The row reads members of the returned feature directly, so it needs a feature
                // for every FeatureType in the list.
                var feature = featureService.GetFeatureFromType(forceFeature.FeatureType);

                var forceFeatureInfo = new ForceFeatureInfo
                {
                    ForceFeature = forceFeature,
                    ServerValue = feature.FeatureServerValue,
                    FeatureDescription = feature.Description,
                    OnChangeAction = featureState => { OnFeatureChange(forceFeature, featureState); },
                };

                forceFeatureInfos.Add(forceFeatureInfo);
            }

            return forceFeatureInfos;
        }

        /// <summary>
        /// Unlike the NeedLogOff path in ApplyChanges, this does not wait for LogOff to finish.
        /// Log-on navigation is reset and the splash page is opened straight away.
        /// </summary>
        public void LogOut()
        {
            if (account.IsLoggedIn)
            {
                accountManager.LogOff();
            }

            logOnNavigation.Reset();
            commandManager.GoBackToSplashPage();
        }

        /// <summary>
        /// Two separate calls to each Create method give the frozen baseline and the working copy
        /// different dictionary objects, so edits to the working copy never touch the baseline.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();

            // Assigns the list from appSettings back to appSettings through the ForceFeatures
            // setter.
            ForceFeatures = appSettings.ForceFeatures;

            // Registers the current ads configuration under the adConfigOverride key. This must
            // come before GetDataOverride, which reads what is registered here.
            overrideManager.DataToBeOverriden = new Dictionary<String, Object>()
            {
                {"adConfigOverride", appConfig.ApplicationConfig.AdsConfig}
            }.ToImmutableDictionary();

            DataOverrideDictionary = overrideManager.GetDataOverride();

            // Text shown on the page with the device id and the guest id, separated by a blank
            // line.
            Info = "Device Id: "
                   + deviceId.GetId()
                   + "\n\n"
                   + "Guest ID: "
                   + guestID.GetId();

            ToggleStateInitialDictionary = CreateToggleDictionary().ToImmutableDictionary();
            toggleStateDictionary = CreateToggleDictionary();
            EditTextValueInitialDictionary = CreateEditTextDictionary().ToImmutableDictionary();
            editTextValueDictionary = CreateEditTextDictionary();
            // Built last. GetApplyType reads this dictionary together with both text dictionaries
            // created above.
            applyTypeDictionary = CreateApplyTypeDictionary();
        }

        public void RefreshSession()
        {
            accountManager.RefreshSession("Dev Setting Refresh");
        }

        /// <summary>
        /// The app rating counters as shown on the dev settings page.
        /// </summary>
        public string GetAppRatingPointsText()
        {
            var info = appRatingService.GetAppRatingInfo();
            // Each counter shows 0 when the service returns no info, because of the
            // null-conditional access and the ?? fallback.
            return $"App rating points: {info?.NumberOfPoints ?? 0}, launches: {info?.NumberOfLaunches ?? 0}, attempts: {info?.NumberOfAttempts ?? 0}";
        }

        /// <summary>
        /// Puts every rating counter back to its starting value, with DateTime.MinValue as the
        /// first-launch marker, and clears the do-not-ask-again flag.
        /// </summary>
        public void ResetAppRating()
        {
            appRatingService.SetDontAskAgain(false);
            appRatingService.SetFirstLaunch(DateTime.MinValue);
            appRatingService.SetNumberOfLaunch(0);
            appRatingService.SetPoints(0);
        }

        public void ResetAutoDetectedProviderRefusedList()
        {
            // The edit goes through the preference editor and takes effect when ApplyChanges is
            // called on it.
            var userPreferenceEditor = userPreference.Edit();
            userPreferenceEditor.RemoveValue("autoDetectedProviderRefusedList");
            userPreferenceEditor.ApplyChanges();
        }

        public void ResetForceFeatures()
        {
            foreach (var forceFeature in ForceFeatures)
            {
                forceFeature.FeatureState = FeatureState.Default;
            }

            forceFeatureChanged = true;
        }

        /// <summary>
        /// Clears the stored preference and also the in-memory setting, so the running app does not
        /// keep the old channel id until it restarts.
        /// </summary>
        public void ResetLastTunedChannelId()
        {
            var userPreferenceEditor = userPreference.Edit();
            userPreferenceEditor.RemoveValue("AppsSettings_LastTunedChannelId");
            appSettings.LastTunedChannelId = null;
            userPreferenceEditor.ApplyChanges();
        }

        /// <summary>
        /// Removes both the onboarding flag and the filter overlay flag in one editor session, so
        /// both are stored together when ApplyChanges runs.
        /// </summary>
        public void ResetShowOnboarding()
        {
            var userPreferenceEditor = userPreference.Edit();
            userPreferenceEditor.RemoveValue("showOnboarding");
            userPreferenceEditor.RemoveValue("showFilterOverlay");
            userPreferenceEditor.ApplyChanges();
        }

        /// <summary>
        /// Writes the chosen address into the working IP field and returns it for display. A
        /// position outside the list throws from the indexer. The choice is only stored when
        /// ApplyChanges finds that it differs from the baseline.
        /// </summary>
        public String SelectIpAddressFromList(int position)
        {
            var ip = IpAddressList[position].Address;
            UpdateEditTextValue(DevSettingsEditText.IpAddress, ip);
            return ip;
        }

        /// <summary>
        /// Works like SelectIpAddressFromList, but fills the API base URL field.
        /// </summary>
        public String SelectUrlFromList(int position)
        {
            var url = ApiBaseUrlList[position];
            UpdateEditTextValue(DevSettingsEditText.UrlGx, url);
            return url;
        }

        /// <summary>
        /// Casts to the concrete account type, so it throws InvalidCastException when account is
        /// any other IAccount implementation.
        /// </summary>
        public void TemporarilyInvalidateSubscription()
        {
            ((Galaxie.Core.Data.Model.Account) account).TemporarilyInvalidateSubscription();
        }

        /// <summary>
        /// Only records the value for most fields. The auto-skip time is also pushed to the player
        /// at once, falling back to 5000 when the field is empty. int.Parse throws on text that is
        /// not an integer, for example "5s".
        /// </summary>
        public void UpdateEditTextValue(DevSettingsEditText id, String value)
        {
            editTextValueDictionary[id] = value;

            if (id == DevSettingsEditText.AutoSkipEditText)
            {
                playerCommands.TestAutoSkipTimeValue = String.IsNullOrEmpty(value)
                    ? 5000
                    : int.Parse(value);
            }
        }

        /// <summary>
        /// Alert message display and auto-skip take effect on the player and alert service straight
        /// away. Every other toggle waits for ApplyChanges.
        /// </summary>
        public void UpdateToggleState(DevSettingsToggle id, Boolean isChecked)
        {
            toggleStateDictionary[id] = isChecked;

            switch (id)
            {
                case DevSettingsToggle.AlertMessageDisplay:
                    alertMessage.DisplayAllAlertMessage = isChecked;
                    break;
                case DevSettingsToggle.AutoSkipToggle:
                    playerCommands.TestAutoSkipEnabled = isChecked;
                    break;
            }
        }

        /// <summary>
        /// Collects the follow-up action from every changed source: text fields, toggles, forced
        /// features and overrides. StoreSettings runs after all writes so they are saved together.
        /// With no changes at all the result stays None and the page just navigates back.
        /// </summary>
        private DevSettingsApplyType ApplyChangesToSettings()
        {
            var applyType = DevSettingsApplyType.None;

            foreach (var item in editTextValueDictionary)
            {
                // Ordinal string comparison, so null and "" count as different. That case is
                // filtered out later in GetApplyType.
                if (item.Value != EditTextValueInitialDictionary[item.Key])
                {
                    UpdateSettingsValue(item.Key, item.Value);
                    // item.Key.ToString() gives the enum member name, which matches the nameof
                    // keys in applyTypeDictionary.
                    applyType = GetHighestPriority(applyType, GetApplyType(item.Key.ToString()));
                }
            }

            foreach (var item in toggleStateDictionary)
            {
                if (item.Value != ToggleStateInitialDictionary[item.Key])
                {
                    UpdateSettingsValue(item.Key, item.Value);
                    applyType = GetHighestPriority(applyType, GetApplyType(item.Key.ToString()));
                }
            }

            if (forceFeatureChanged)
            {
                // Stores the list whose ForceFeature objects were changed in place by the feature
                // callbacks or by ResetForceFeatures.
                appSettings.ForceFeatures = ForceFeatures;
                applyType = GetHighestPriority(applyType, GetApplyType(nameof(ForceFeatures)));
            }

            // SaveOverrideData both saves the overrides and reports a change, so it runs on every
            // apply even when nothing else changed.
            if (overrideManager.SaveOverrideData(DataOverrideDictionary))
            {
                applyType = GetHighestPriority(applyType, GetApplyType(nameof(DataOverrideDictionary)));
            }

            appSettings.StoreSettings();

            return applyType;
        }

        private void AutoDetectedProviderListPromiseOnOnThen(ProviderListCollection providerListCollection)
        {
            // Keeps only the first provider, or null when the collection is empty, for the log-on
            // flow that resumes in OnAlways.
            logOnNavigation.AutoDetectedProvider = providerListCollection.AllProviders.FirstOrDefault();
        }

        /// <summary>
        /// Each entry is the action its key needs after a change. Keys missing from this table make
        /// GetApplyType throw KeyNotFoundException, so a new field or toggle needs an entry here.
        /// </summary>
        private ImmutableDictionary<String, DevSettingsApplyType> CreateApplyTypeDictionary()
        {
            return new Dictionary<String, DevSettingsApplyType>
            {
                {nameof(DevSettingsEditText.UrlGx), DevSettingsApplyType.NeedRestart},
                {nameof(DevSettingsEditText.UrlMma), DevSettingsApplyType.NeedLogOff},
                {nameof(DevSettingsEditText.IpAddress), DevSettingsApplyType.NeedReload},
                {nameof(DevSettingsEditText.AutoSkipEditText), DevSettingsApplyType.None},
                {nameof(DevSettingsEditText.ChromecastAppID), DevSettingsApplyType.NeedRestart},
                {nameof(DevSettingsEditText.NumberOfSkipsAvailable), DevSettingsApplyType.None},
                {nameof(DevSettingsEditText.SimCarrierName), DevSettingsApplyType.NeedReload},
                {nameof(DevSettingsEditText.SkipRefresh), DevSettingsApplyType.None},
                {nameof(DevSettingsToggle.AlertMessageDisplay), DevSettingsApplyType.None},
                {nameof(DevSettingsToggle.CustomMmaEnabled), DevSettingsApplyType.NeedLogOff},
                {nameof(DevSettingsToggle.AutoSkipToggle), DevSettingsApplyType.None},
                {nameof(DevSettingsToggle.BypassEnabled), DevSettingsApplyType.None},
                {nameof(DevSettingsToggle.BannerAdsFastRefreshEnabled), DevSettingsApplyType.None},
                {nameof(DevSettingsToggle.DisablePrerollDelay), DevSettingsApplyType.None},
                {nameof(DevSettingsToggle.AppRatingSettingsDisplay), DevSettingsApplyType.NeedRestart},
                {nameof(DevSettingsToggle.AppRatingDisableDays), DevSettingsApplyType.NeedRestart},
                {nameof(DevSettingsToggle.AppRatingDisableLaunches), DevSettingsApplyType.NeedRestart},
                {nameof(DevSettingsToggle.AppRatingDisablePoints), DevSettingsApplyType.NeedRestart},
                {nameof(DevSettingsToggle.AppRatingAddPointsNotificationEnabled), DevSettingsApplyType.None},
                {nameof(DevSettingsToggle.ProviderLogOnTesting), DevSettingsApplyType.NeedReload},
                {nameof(DevSettingsToggle.SegmentDebug), DevSettingsApplyType.NeedRestart},
                {nameof(ForceFeatures), DevSettingsApplyType.NeedReload},
                {nameof(DataOverrideDictionary), DevSettingsApplyType.NeedRestart}
            }.ToImmutableDictionary();
        }

        /// <summary>
        /// Each value is read from its owning service as text. The skip refresh time is cut down to
        /// whole seconds, so 90.7 seconds shows as "90".
        /// </summary>
        private Dictionary<DevSettingsEditText, String> CreateEditTextDictionary()
        {
            return new Dictionary<DevSettingsEditText, String>
            {
                {DevSettingsEditText.UrlGx, appSettings.ApiBaseUrl},
                {DevSettingsEditText.UrlMma, appSettings.ApiMMABaseUrl},
                {DevSettingsEditText.IpAddress, appSettings.IPAddress},
                {DevSettingsEditText.AutoSkipEditText, playerCommands.TestAutoSkipTimeValue.ToString()},
                {DevSettingsEditText.ChromecastAppID, appSettings.CustomChromecastAppID},
                {DevSettingsEditText.NumberOfSkipsAvailable, skipCounter.MaxNumberOfSkip.ToString()},
                {DevSettingsEditText.SimCarrierName, appSettings.SimCarrierName},
                {DevSettingsEditText.SkipRefresh, ((int) skipCounter.SkipRefreshTime.TotalSeconds).ToString()},
            };
        }

        /// <summary>
        /// Takes the current value of every toggle from its service. The keys here have to match
        /// the cases in UpdateSettingsValue(DevSettingsToggle, bool).
        /// </summary>
        private Dictionary<DevSettingsToggle, Boolean> CreateToggleDictionary()
        {
            return new Dictionary<DevSettingsToggle, bool>
            {
                {DevSettingsToggle.AlertMessageDisplay, alertMessage.DisplayAllAlertMessage},
                {DevSettingsToggle.CustomMmaEnabled, appSettings.CustomMMAEnabled},
                {DevSettingsToggle.AutoSkipToggle, playerCommands.TestAutoSkipEnabled},
                {DevSettingsToggle.BypassEnabled, appSettings.Bypass},
                {DevSettingsToggle.BannerAdsFastRefreshEnabled, appSettings.BannerAdsFastRefresh},
                {DevSettingsToggle.DisablePrerollDelay, appSettings.DelayBetweenPrerollsDisabled},
                {DevSettingsToggle.AppRatingSettingsDisplay, appSettings.AppRatingDebugLaterDelay},
                {DevSettingsToggle.AppRatingDisableDays, appSettings.AppRatingDisableDays},
                {DevSettingsToggle.AppRatingDisableLaunches, appSettings.AppRatingDisableLaunches},
                {DevSettingsToggle.AppRatingDisablePoints, appSettings.AppRatingDisablePoints},
                {DevSettingsToggle.AppRatingAddPointsNotificationEnabled, appSettings.AppRatingAddPointsNotificationEnabled},
                {DevSettingsToggle.ProviderLogOnTesting, appSettings.ProviderLogOnTesting},
                {DevSettingsToggle.SegmentDebug, segmentLogger.DebugEnabled}
            };
        }

        /// <summary>
        /// An IP address or carrier name that was empty before and is still empty needs no reload.
        /// Example: the baseline is null and the user types a value and then clears it. The field
        /// now holds "", which differs from null, so it counts as changed, yet this returns None.
        /// </summary>
        private DevSettingsApplyType GetApplyType(String id)
        {
            if ((id == nameof(DevSettingsEditText.IpAddress)
                 && String.IsNullOrEmpty(EditTextValueInitialDictionary[DevSettingsEditText.IpAddress])
                 && String.IsNullOrEmpty(editTextValueDictionary[DevSettingsEditText.IpAddress]))
                 || (id == nameof(DevSettingsEditText.SimCarrierName)
                 && String.IsNullOrEmpty(EditTextValueInitialDictionary[DevSettingsEditText.SimCarrierName])
                 && String.IsNullOrEmpty(editTextValueDictionary[DevSettingsEditText.SimCarrierName])))
            {
                return DevSettingsApplyType.None;
            }

            return applyTypeDictionary[id];
        }

        /// <summary>
        /// Keeps whichever apply type has the larger underlying integer, so the numeric order of
        /// the enum members decides which action wins when several settings change.
        /// </summary>
        private DevSettingsApplyType GetHighestPriority(DevSettingsApplyType oldType, DevSettingsApplyType newType)
        {
            return (int) newType > (int) oldType ? newType : oldType;
        }

        /// <summary>
        /// Ends the loading state after logging the error type and message. Log-on navigation still
        /// resumes through the promise's OnAlways handler.
        /// </summary>
        private void OnFail(Error error)
        {
            Logs.Info($"OnFail - Error : {error.ErrorType.ToString()}, message : {error.Message}", "wellelor_ui");

            Status = LoadingStatus.Done;
        }

        /// <summary>
        /// Changes the shared ForceFeature object directly and marks forced features for storing on
        /// the next apply.
        /// </summary>
        private void OnFeatureChange(ForceFeature forceFeature, FeatureState featureState)
        {
            forceFeature.FeatureState = featureState;
            forceFeatureChanged = true;
        }

        /// <summary>
        /// Writes one changed text value to the service that owns it. Empty input becomes null for
        /// the IP address and carrier name, and falls back to 6 skips or 3600 seconds for the skip
        /// settings. int.Parse throws on text that is not a number.
        /// </summary>
        private void UpdateSettingsValue(DevSettingsEditText id, String value)
        {
            switch (id)
            {
                case DevSettingsEditText.ChromecastAppID:
                    appSettings.CustomChromecastAppID = value;
                    break;
                case DevSettingsEditText.IpAddress:
                    appSettings.IPAddress = value == "" ? null : value;
                    break;
                case DevSettingsEditText.NumberOfSkipsAvailable:
                    skipCounter.MaxNumberOfSkip = String.IsNullOrEmpty(value)
                        ? 6
                        : int.Parse(value);
                    break;
                case DevSettingsEditText.SimCarrierName:
                    appSettings.SimCarrierName = value == "" ? null : value;
                    break;
                case DevSettingsEditText.SkipRefresh:
                    skipCounter.SkipRefreshTime = TimeSpan.FromSeconds(String.IsNullOrEmpty(value)
                        ? 3600
                        : int.Parse(value));
                    break;
                case DevSettingsEditText.UrlGx:
                    appSettings.ApiBaseUrl = value;
                    break;
                case DevSettingsEditText.UrlMma:
                    appSettings.ApiMMABaseUrl = value;
                    break;
                case DevSettingsEditText.AutoSkipEditText:
                    // Nothing to write, because UpdateEditTextValue has already set this on the
                    // player.
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }

        /// <summary>
        /// Writes one changed toggle to its setting. Most go to appSettings, and the segment debug
        /// flag goes to the segment logger.
        /// </summary>
        private void UpdateSettingsValue(DevSettingsToggle id, Boolean value)
        {
            switch (id)
            {
                case DevSettingsToggle.AppRatingDisableDays:
                    appSettings.AppRatingDisableDays = value;
                    break;
                case DevSettingsToggle.AppRatingDisableLaunches:
                    appSettings.AppRatingDisableLaunches = value;
                    break;
                case DevSettingsToggle.AppRatingDisablePoints:
                    appSettings.AppRatingDisablePoints = value;
                    break;
                case DevSettingsToggle.AppRatingSettingsDisplay:
                    appSettings.AppRatingDebugLaterDelay = value;
                    break;
                case DevSettingsToggle.AppRatingAddPointsNotificationEnabled:
                    appSettings.AppRatingAddPointsNotificationEnabled = value;
                    break;
                case DevSettingsToggle.CustomMmaEnabled:
                    appSettings.CustomMMAEnabled = value;
                    break;
                case DevSettingsToggle.DisablePrerollDelay:
                    appSettings.DelayBetweenPrerollsDisabled = value;
                    break;
                case DevSettingsToggle.ProviderLogOnTesting:
                    appSettings.ProviderLogOnTesting = value;
                    break;
                case DevSettingsToggle.BannerAdsFastRefreshEnabled:
                    appSettings.BannerAdsFastRefresh = value;
                    break;
                case DevSettingsToggle.BypassEnabled:
                    appSettings.Bypass = value;
                    break;
                case DevSettingsToggle.SegmentDebug:
                    segmentLogger.DebugEnabled = value;
                    break;
                case DevSettingsToggle.AlertMessageDisplay:
                    // Both of these were applied straight away by UpdateToggleState, so there is
                    // nothing left to write.
                    break;
                case DevSettingsToggle.AutoSkipToggle:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, null);
            }
        }
    }

    /// <summary>
    /// Holds a region label and its address for one entry of the address list. Both are set only by
    /// the constructor.
    /// </summary>
    public class IpAddress
    {
        public IpAddress(String region, String address)
        {
            Region = region;
            Address = address;
        }

        public String Address { get; }
        public String Region { get; }
    }
}
