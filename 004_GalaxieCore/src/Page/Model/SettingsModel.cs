/*
 * Builds and maintains the cell list for a settings page, choosing which cells appear from the app
 * brand, a free-mode feature flag, the account's log-on source and whether the account has an
 * email. OnCreate creates the cell objects once and later steps reuse them. Resume rebuilds the
 * list, refreshes enabled state from the expiry flag and subscribes to account changes; Pause
 * unsubscribes. The auto-play checkbox follows both app settings and the current profile's
 * "startUp" setting, and toggling it sends a profile update through a promise that reverts on
 * failure. Dispose cancels that promise, detaches handlers and disposes several cells.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using UserProfile = Galaxie.Core.Data.Model.UserProfile;

namespace Galaxie.Core.Page.Model
{
    public class SettingsModel : ListModel<ICellModel>
    {
        public SettingsModel(IUIThreadQueue uiThread, ICommandManager commandManager, IAppSettings appSettings, 
            IAccount account, IAccountManager accountManager, IRemoteQuery remoteQuery, IProfileManager profileManager,
            IDialogPresenter dialogPresenter, IAlertMessage alertMessage, ISegmentLogger segmentLogger, 
            IFeatureService featureService, IAutoplayManager autoplayManager, IPlayerCommands playerCommands, 
            ILogOnNavigation logOnNavigation) : base(uiThread)
        {
            this.appSettings = InstanceHolder.Hold(appSettings);
            this.remoteQuery = InstanceHolder.Hold(remoteQuery);
            this.profileManager = InstanceHolder.Hold(profileManager);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.account = InstanceHolder.Hold(account);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
            this.autoplayManager = InstanceHolder.Hold(autoplayManager);
            this.playerCommands = InstanceHolder.Hold(playerCommands);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            // The feature object is fetched once here, but BuildList reads its FeatureEnabled flag
            // each time it runs.
            InstanceHolder.Hold(featureService);
            freeModeFeature = featureService.GetFeature<FreeModeFeature>();
        }

        /// <summary>
        /// Raises a change notification only when the value actually changes, so repeated account
        /// events with the same expiry cause no extra notifications.
        /// </summary>
        public bool IsExpired
        {
            get { return isExpired; }
            set
            {
                if (value == isExpired)
                {
                    return;
                }
                isExpired = value;
                NotifyPropertyChanged(nameof(IsExpired));
            }
        }

        /// <summary>
        /// Returns the ItemList position of the first SettingsCellModel whose Id is a substring of
        /// detailViewPageId, or -1. Cells of other types are skipped but still counted. Example: on
        /// the Galaxie brand with free mode off and a non-Google log-on, the list starts
        /// globalHeader, web player, account, sleep timer, so "sleep_timer" returns 3.
        /// </summary>
        public int GetPageHighlightIndex(string detailViewPageId)
        {
            int count = 0;
            foreach (ICellModel cellModel in ItemList)
            {
                if (cellModel is SettingsCellModel && detailViewPageId.Contains(cellModel.Id)) 
                {
                    return count;
                }
                count++;
            }

            return -1;
        }
        
        /// <summary>
        /// The order matters: the cells must exist before the binding callback and
        /// ChangeAutoplayToggle write into currentProfileItem and autoStartLabelItem, and
        /// SetCurrentProfile runs last to set the binding source. The list itself is not built
        /// until Resume.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            // Attached before the cells exist, which is why OnAppSettingsPropertyChanged checks
            // its cell for null.
            appSettings.PropertyChanged += OnAppSettingsPropertyChanged;
            IsExpired = account.IsExpired;
            CreateSettingsItems();
            // The callback copies the bound profile's Name into the current-profile cell's value.
            // Its source is set in SetCurrentProfile.
            binding.Bind<UserProfile, string>(p => p.Name, (old, value) =>
            {
                currentProfileItem.PropertyValue = value;
            });
            // Unlike the account subscription, this one stays attached across Pause and is removed
            // only in Dispose, so the profile can change while the page is hidden.
            profileManager.Profiles.PropertyChanged += OnProfilesPropertyChanged;
            SetCurrentProfile();
        }

        /// <summary>
        /// Stops listening to account changes while the page is hidden. Resume registers again.
        /// </summary>
        public override void Pause()
        {
            base.Pause();
            Unregister();
        }

        public override void Resume()
        {
            base.Resume();
            // Turns back on the profile change detection that GoToProvidersCommand turns off
            // before leaving for provider selection.
            autoplayManager.EnableProfileChangeDetection = true;
            // Here the checkbox takes the app-settings value, while SetCurrentProfile sets it from
            // the profile's "startUp" value, so whichever runs last decides what is shown.
            autoStartLabelItem.IsChecked = AutoPlayOnStart;
            // Enabled state comes from the isExpired field as it stands now. Resume does not
            // reread account.IsExpired.
            UpdateListItemStatus();
            BuildList();
            Register();
        }

        /// <summary>
        /// Writes the app setting and mirrors it on the checkbox. Unlike SmartTunerDisplay, it does
        /// not call StoreSettings or log an event.
        /// </summary>
        internal bool AutoPlayOnStart
        {
            get { return appSettings.AutoPlayOnStart; }
            set
            {
                appSettings.AutoPlayOnStart = value;
                autoStartLabelItem.IsChecked = value;
            }
        }

        /// <summary>
        /// Sets the value, logs the toggle, persists settings, then updates the checkbox.
        /// OnAppSettingsPropertyChanged also syncs the checkbox when the change comes from
        /// elsewhere.
        /// </summary>
        internal bool SmartTunerDisplay
        {
            get { return appSettings.SmartTunerDisplay; }
            set
            {
                appSettings.SmartTunerDisplay = value;
                segmentLogger.Track(new LogSmartTunerDisplayToggled(value));
                appSettings.StoreSettings();
                smartTunerDisplayLabelItem.IsChecked = value;
            }
        }
                
        /// <summary>
        /// While Status is Loading, repeat taps do nothing. A cached preference center is used
        /// directly; otherwise it is queried remotely with a null argument. OnUriLoaded or
        /// OnPromiseError sets Status back to Done.
        /// </summary>
        internal virtual void GetUserPreferenceUri()
        {
            if (LoadingStatus.Loading != Status)
            {
                Status = LoadingStatus.Loading;
                if (accountManager.UserPreferenceCenter == null)
                {
                    var pm = remoteQuery.GetUserPreferenceCenterUri(null);
                    pm.OnThen += OnUriLoaded;
                    pm.OnOtherwise += OnPromiseError;
                }
                else
                {
                    OnUriLoaded(accountManager.UserPreferenceCenter);
                }
            }
        }
        
        /// <summary>
        /// Caches the result only when Data is non-null, so an empty response is fetched again on
        /// the next tap. In that case a non-dismissible alert with a single OK button is shown.
        /// Both branches end with Status Done.
        /// </summary>
        internal virtual void OnUriLoaded(UserPreferenceCenter preferenceCenterUri)
        {
            if (preferenceCenterUri.Data != null)
            {
                accountManager.UserPreferenceCenter = preferenceCenterUri;
                commandManager.GoToCommunicationPreferenceCommand(preferenceCenterUri.Data);
            }
            else
            {
                dialogPresenter.Show(DialogIconHelper.AddDialogIcon(new StyledDialogBuilder(), DialogIconType.Alert)
                    .SetIsDismissible(false)
                    .SetTitle(Strings.Error)
                    .SetMessage(Strings.UserPreferenceCenterError)
                    .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.Primary))
                    .Build());
            }

            Status = LoadingStatus.Done;
        }
        
        /// <summary>
        /// Subscribes to account changes so that subscription-plan updates refresh expiry and
        /// enablement. Pause and Dispose call Unregister.
        /// </summary>
        internal virtual void Register()
        {
            if (account != null)
            {
                account.PropertyChanged += OnPropertyChanged;
            }
        }

        internal virtual void Unregister()
        {
            if (account != null)
            {
                account.PropertyChanged -= OnPropertyChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancels the in-flight profile update before the cells its callbacks touch are
                // disposed below.
                promise?.Cancel();
                promise = null;
                binding?.Dispose();
                profileManager.Profiles.PropertyChanged -= OnProfilesPropertyChanged;
                accountManagement?.Dispose();
                providerAccess?.Dispose();
                autoStartLabelItem?.Dispose();
                currentProfileItem?.Dispose();
                globalHeader?.Dispose();
                profileOptionHeader?.Dispose();
                aboutItem?.Dispose();
                Unregister();
                ItemList = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the brand-specific list, then replaces ItemList only if it differs. For a brand
        /// matched by neither case, newList stays null and ItemList is left as is.
        /// </summary>
        private void BuildList()
        {
            List<ICellModel> newList = null;
            switch (AppInformation.Brand)
            {
                case AppBrand.Galaxie:
                    newList = new List<ICellModel> {globalHeader, accountManagement, sleepTimerItem, audioQualityItem,
                        aboutItem, profileOptionHeader, currentProfileItem, autoStartLabelItem, smartTunerDisplayLabelItem};
                    if (freeModeFeature.FeatureEnabled)
                    {
                        // Inserted before the web-player cell, so that later insert at 1 shifts it
                        // to index 3. With both present the list reads globalHeader, web player,
                        // account, provider access, sleep timer.
                        newList.Insert(2, providerAccess);
                    }

                    if (account.LogOnSource != LogOnType.Google)
                    {
                        newList.Insert(1, webPlayerQrCodeScannerItem);
                    }

                    // The communication-preferences header and cell are added only for accounts
                    // with an email, and always at the end.
                    if (!string.IsNullOrEmpty(account.Email))
                    {
                        newList.Add(communicationPreferencesHeader);
                        newList.Add(communicationPreferences);
                    }
                    
                    break;
                case AppBrand.GalaxieTV:
                    newList = new List<ICellModel>
                        {globalHeader, audioQualityItem, automaticShutdownItem, aboutItem};
                    break;
            }

            if (newList != null)
            {
                // Compares cells by reference. A null ItemList or a different count counts as a
                // difference, so a Resume with unchanged conditions does not reassign ItemList.
                bool differ = false;
                if (ItemList?.Count == newList.Count)
                {
                    for (int i = 0; i < ItemList.Count; i++)
                    {
                        if (ItemList[i] != newList[i])
                        {
                            differ = true;
                        }
                    }
                }
                else
                {
                    differ = true;
                }
                if (differ)
                {
                    // Stores an immutable copy, so later edits to newList cannot change the
                    // published list.
                    ItemList = newList.ToImmutableList();
                }
            }
        }
        
        private void ChangeAudioQualityCommand(object sender)
        {
            commandManager.NavigateToAudioQualitySelection();
        }
        
        /// <summary>
        /// Checked only when a current profile exists and its "startUp" setting is exactly
        /// "playLast". A missing key, another value or no profile all leave the box unchecked.
        /// </summary>
        private void ChangeAutoplayToggle()
        {
            if (currentProfile != null && currentProfile.UserSettings.TryGetValue("startUp", out var value) && value == "playLast")
            {
                autoStartLabelItem.IsChecked = true;
            }
            else
            {
                autoStartLabelItem.IsChecked = false;
            }
        }

        private void ChangeProfileCommand(object sender)
        {
            commandManager.NavigateToProfileSelection();
        }

        /// <summary>
        /// Each cell gets an Id from the constants below, which GetPageHighlightIndex matches
        /// against page ids. The checkbox cells start from the current AutoPlayOnStart and
        /// SmartTunerDisplay values.
        /// </summary>
        private void CreateSettingsItems()
        {
            globalHeader = GalaxieListItemDataFactory.CreateCustomItemData(Strings.SettingsGlobalHeader, SettingsDataType.Header);
            // Headers get an empty primary action, so selecting them does nothing.
            globalHeader.PrimaryAction = action => { };
            accountManagement = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.SettingsAccountManagement, 
                GoToAccountCommand, 21, Images.IconSettingsAccount);
            accountManagement.Id = ACCOUNT_MANAGEMENT;
            providerAccess = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.ProviderAccessShortText, 
                GoToProvidersCommand, 21, Images.IconProviderAccess);
            providerAccess.Id = PROVIDER_ACCESS;
            aboutItem = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.AboutActionBarMenuLabel, GoToAboutCommand, 
                21, Images.IconSettingsAbout);
            aboutItem.Id = ABOUT;
            automaticShutdownItem = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.AutomaticShutdown, GoToAutomaticShutdownCommand, 
                21, Images.IconSettingsShutdown);
            automaticShutdownItem.Id = AUTOMATIC_SHUTDOWN;
            sleepTimerItem = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.SleepTimerTitle, GoToSleepTimerCommand,
                21, Images.IconSettingsSleepTimer);
            sleepTimerItem.Id = SLEEP_TIMER;
            webPlayerQrCodeScannerItem = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.SettingsWebPlayer, 
                GoToWebPLayerQrCodeScannerCommand, 21, Images.IconSettingsWebPlayerAccess);
            webPlayerQrCodeScannerItem.Id = WEBPLAYER_QRCODE_SCANNER;
            audioQualityItem = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.SettingsAudioQuality,
                ChangeAudioQualityCommand, 21, Images.IconSettingsAudioQuality);
            audioQualityItem.Id = AUDIO_QUALITY;
            profileOptionHeader = GalaxieListItemDataFactory.CreateCustomItemData(Strings.ProfileOptionsLabel, SettingsDataType.Header);
            profileOptionHeader.PrimaryAction = action => { };
            currentProfileItem = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.CurrentProfileLabel, ChangeProfileCommand,
                21, Images.IconSettingsProfile);
            currentProfileItem.Id = CURRENT_PROFILE;
            autoStartLabelItem = GalaxieListItemDataFactory.CreateSettingsCheckBoxListItemData(Strings.AutoPlayOnStartupLabel,
                SendUpdateAutoPlaySettings, 23, AutoPlayOnStart, true, Images.IconSettingsAutoplay);
            autoStartLabelItem.Id = AUTO_PLAY;
            // Ignores the value passed in and flips the current setting.
            smartTunerDisplayLabelItem = GalaxieListItemDataFactory.CreateSettingsCheckBoxListItemData(Strings.SmartTunerDisplay,
                value => { SmartTunerDisplay = !SmartTunerDisplay; }, 23, SmartTunerDisplay, true, Images.IconSettingsChannelTuner);
            smartTunerDisplayLabelItem.Id = SMART_TUNER_DISPLAY;
            communicationPreferencesHeader = GalaxieListItemDataFactory.CreateCustomItemData(Strings.CommunicationPreferencesHeader, SettingsDataType.Header);
            communicationPreferencesHeader.PrimaryAction = action => { };
            communicationPreferences = GalaxieListItemDataFactory.CreateSettingsListItemData(Strings.CommunicationPreferenceText, 
                obj => { GetUserPreferenceUri(); }, 22, Images.IconSettingsCommunication);
            communicationPreferences.Id = COMMUNICATION_PREFERENCES;
        }

        private void GoToAboutCommand(object sender)
        {
            commandManager.NavigateToAbout();
        }
        
        private void GoToAccountCommand(object sender)
        {
            commandManager.NavigateToAccount();
        }

        private void GoToAutomaticShutdownCommand(object sender)
        {
            commandManager.NavigateToAutomaticShutdown();
        }

        /// <summary>
        /// Stops playback and turns off profile change detection before leaving for provider
        /// selection. Resume turns detection back on.
        /// </summary>
        private void GoToProvidersCommand(object sender)
        {
            playerCommands.TuneOut();
            autoplayManager.EnableProfileChangeDetection = false;
            logOnNavigation.ChangeProvider();
        }
        
        private void GoToSleepTimerCommand(object sender)
        {
            commandManager.NavigateToSleepTimer(false);
        }

        private void GoToWebPLayerQrCodeScannerCommand(object sender)
        {
            commandManager.NavigateToWebplayerQRCodeScanner();
        }

        private void OnAppSettingsPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            string prop = eventArgs.PropertyName;
            // The null check covers changes that arrive after the subscription in OnCreate but
            // before CreateSettingsItems has made the cell.
            if (nameof(appSettings.SmartTunerDisplay) == prop && smartTunerDisplayLabelItem != null)
            {
                smartTunerDisplayLabelItem.IsChecked = appSettings.SmartTunerDisplay;
            }
        }

        private void OnProfilesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (nameof(profileManager.Profiles.CurrentProfile) == e.PropertyName)
            {
                SetCurrentProfile();
            }
        }

        /// <summary>
        /// Shared by the URI lookup and the auto-play profile update. It clears the loading status
        /// before showing the error.
        /// </summary>
        private void OnPromiseError(Error error)
        {
            Status = LoadingStatus.Done;
            alertMessage.Display(error);
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // An empty or null property name is treated as all properties having changed, by the
            // usual PropertyChanged convention. The list is not rebuilt, only expiry and
            // enablement are refreshed.
            if (string.IsNullOrEmpty(propertyChangedEventArgs.PropertyName) || propertyChangedEventArgs.PropertyName == nameof(account.SubscriptionPlan))
            {
                IsExpired = account.IsExpired;
                UpdateListItemStatus();
            }
        }

        /// <summary>
        /// Updates the local setting at once, then saves the choice to the profile as "startUp". On
        /// failure it restores the previous value. While the update is pending, Status is Loading
        /// and the checkbox is disabled; OnAlways re-enables it.
        /// </summary>
        private void SendUpdateAutoPlaySettings(object value)
        {
            bool autoStart = (bool) value;
            segmentLogger.Track(new LogPlayerAutoplayToggled(autoStart));
            // Saved so that the OnOtherwise handler can restore the value from before this toggle.
            oldValue = AutoPlayOnStart;
            AutoPlayOnStart = autoStart;
            // Only the newest update is tracked, so an earlier pending one is cancelled first.
            promise?.Cancel();
            // An empty tag means off; ChangeAutoplayToggle treats any value other than "playLast"
            // as unchecked.
            string startUpTag = "";
            if (AutoPlayOnStart)
            {
                startUpTag = "playLast";
            }
            promise = profileManager.UpdateProfile(currentProfile.Id, new Dictionary<string, string>
            {
                {"startUp", startUpTag}
            });
            promise.OnThen += @void =>
            {
                Status = LoadingStatus.Done;
            };
            promise.OnOtherwise += error =>
            {
                OnPromiseError(error);
                AutoPlayOnStart = oldValue;
            };
            promise.OnAlways += () =>
            {
                autoStartLabelItem.IsEnabled = true;
            };
            // The loading state and disabled checkbox apply only when the promise has not already
            // resolved.
            if (!promise.IsResolved())
            {
                Status = LoadingStatus.Loading;
                autoStartLabelItem.IsEnabled = false;
            }
        }

        /// <summary>
        /// Points the binding at the new current profile so its name reaches the profile cell, then
        /// syncs the auto-play checkbox from that profile.
        /// </summary>
        private void SetCurrentProfile()
        {
            currentProfile = profileManager.Profiles.CurrentProfile;
            binding.BindingSource = currentProfile;
            ChangeAutoplayToggle();
        }

        /// <summary>
        /// Disables these five cells when expired. The account, provider, sleep timer, about and
        /// communication cells are not changed here.
        /// </summary>
        private void UpdateListItemStatus()
        {
            webPlayerQrCodeScannerItem.IsEnabled = !isExpired;
            audioQualityItem.IsEnabled = !isExpired;
            currentProfileItem.IsEnabled = !isExpired;
            autoStartLabelItem.IsEnabled = !isExpired;
            smartTunerDisplayLabelItem.IsEnabled = !isExpired;
        }

        /// <summary>
        /// Cell ids compared by substring in GetPageHighlightIndex, so a page id that contains one
        /// of these strings selects that cell.
        /// </summary>
        private const string ABOUT = "about";
        private const string ACCOUNT_MANAGEMENT = "account_management";
        private const string AUDIO_QUALITY = "audio_quality_selection";
        private const string AUTO_PLAY = "auto_play";
        private const string AUTOMATIC_SHUTDOWN = "automatic_shutdown";
        private const string COMMUNICATION_PREFERENCES = "communication_preferences";
        private const string CURRENT_PROFILE = "profile_selection";
        private const string PROVIDER_ACCESS = "provider_access";
        private const string SLEEP_TIMER = "sleep_timer";
        private const string SMART_TUNER_DISPLAY = "smart_tuner_display";
        private const string WEBPLAYER_QRCODE_SCANNER = "webplayer_qrcode_scanner";
        private readonly IAccount account;
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;
        private readonly IAppSettings appSettings;
        private readonly IAutoplayManager autoplayManager;
        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly FreeModeFeature freeModeFeature;
        private readonly ILogOnNavigation logOnNavigation;
        private readonly IPlayerCommands playerCommands;
        private readonly IProfileManager profileManager;
        private readonly IRemoteQuery remoteQuery;
        private readonly ISegmentLogger segmentLogger;
        private SettingsCellModel aboutItem;
        private SettingsCellModel accountManagement;
        private SettingsCellModel audioQualityItem;
        private SettingsCellModel automaticShutdownItem;
        private SettingsCheckboxCellModel autoStartLabelItem;
        private SettingsCellModel communicationPreferences;
        private CellModel communicationPreferencesHeader;
        private UserProfile currentProfile;
        private SettingsCellModel currentProfileItem;
        private CellModel globalHeader;
        private bool isExpired;
        /// <summary>
        /// Value of AutoPlayOnStart before the latest toggle, restored if the profile update fails.
        /// </summary>
        private bool oldValue;
        private CellModel profileOptionHeader;
        /// <summary>
        /// The one profile update tracked at a time. It is cancelled by a new toggle and by
        /// Dispose.
        /// </summary>
        private Promise<StingrayVoid, Error> promise;
        private SettingsCellModel providerAccess;
        private SettingsCellModel sleepTimerItem;
        private SettingsCheckboxCellModel smartTunerDisplayLabelItem;
        private SettingsCellModel webPlayerQrCodeScannerItem;
        private readonly Binding binding = new Binding();
    }
}
