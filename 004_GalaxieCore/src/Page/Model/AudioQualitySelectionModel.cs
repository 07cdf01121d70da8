/*
 * Backs the audio quality settings page. It holds the Wi-Fi quality, the cellular quality and the
 * Wi-Fi-only flag that the page binds to, and it passes each change to IAudioQualityManager or
 * IPlayOverWiFi along with log events. OnCreate fills the three backing fields directly, skipping
 * the setters, so no updates or logs run at startup. Each property setter stores the value, runs
 * its Update method and only then raises the change notification. For a provider session, a
 * cellular change can be held back behind a confirmation dialog, tracked by popupShowing.
 */
using System.Collections.Generic;

using Communication.Galaxie;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;

namespace Galaxie.Core.Page.Model
{
    public class AudioQualitySelectionModel : LoadModel
    {
        /// <summary>
        /// Page and event names sent with MakePageEventLogEvent: EventName for cellular changes,
        /// EventName1 for Wi-Fi and EventName2 for the Wi-Fi-only toggle.
        /// </summary>
        const string PageName = "page_audio_quality_selection";
        const string EventName = "AudioQualityCellular";
        const string EventName1 = "AudioQualityWifi";
        const string EventName2 = "WifiOnly";

        readonly IAccount account;
        readonly IAppSettings appSettings;
        readonly IAudioQualityManager audioQualityManager;
        readonly IDialogPresenter dialogPresenter;
        readonly ILogEvents logEvents;
        readonly IPlayOverWiFi playOverWiFi;
        readonly ISegmentLogger segmentLogger;
        readonly IFeatureService featureService;
        AudioQuality cellularDataAudioQuality;
        /// <summary>
        /// True while the provider warning dialog is open. Both dialog buttons reset it.
        /// </summary>
        bool popupShowing;
        bool useWifiOnly;
        AudioQuality wifiAudioQuality;

        public AudioQualitySelectionModel(IUIThreadQueue uiThread, IAccount account, ILogEvents logEvents, IPlayOverWiFi playOverWiFi, IDialogPresenter dialogPresenter, IAppSettings appSettings, IAudioQualityManager audioQualityManager, IFeatureService featureService, ISegmentLogger segmentLogger)
            : base(uiThread)
        {
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.playOverWiFi = InstanceHolder.Hold(playOverWiFi);
            this.account = InstanceHolder.Hold(account);
            this.appSettings = InstanceHolder.Hold(appSettings);
            this.audioQualityManager = InstanceHolder.Hold(audioQualityManager);
            this.featureService = InstanceHolder.Hold(featureService);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }

        /// <summary>
        /// The field is assigned before UpdateCellularAudioQualitySettings runs, so that method
        /// reads the new value through the getter. The manager itself may change only later, when
        /// the dialog is confirmed.
        /// </summary>
        public AudioQuality CellularDataAudioQuality
        {
            get => cellularDataAudioQuality;
            set
            {
                if (value != cellularDataAudioQuality)
                {
                    cellularDataAudioQuality = value;
                    UpdateCellularAudioQualitySettings();
                    NotifyPropertyChanged(nameof(CellularDataAudioQuality));
                }
            }
        }

        public bool UseWifiOnly
        {
            get => useWifiOnly;
            set
            {
                if (value != useWifiOnly)
                {
                    useWifiOnly = value;
                    UpdateUseWifiOnlySettings();
                    NotifyPropertyChanged(nameof(UseWifiOnly));
                }
            }
        }

        public AudioQuality WifiAudioQuality
        {
            get => wifiAudioQuality;
            set
            {
                if (value != wifiAudioQuality)
                {
                    wifiAudioQuality = value;
                    UpdateWifiAudioQualitySettings();
                    NotifyPropertyChanged(nameof(WifiAudioQuality));
                }
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // With the limitation on, the page shows 64 kbps for both networks even if the manager
            // holds a higher quality. The manager is not changed here.
            if (featureService.GetFeature<LimitedAudioQualityFeature>().FeatureEnabled)
            {
                wifiAudioQuality = AudioQuality.M3u8Aac64Kbps;
                cellularDataAudioQuality = AudioQuality.M3u8Aac64Kbps;
            }
            else
            {
                wifiAudioQuality = audioQualityManager.WifiAudioQuality;
                cellularDataAudioQuality = audioQualityManager.CellularAudioQuality;
            }
            useWifiOnly = playOverWiFi.UseWifiOnly;
        }

        /// <summary>
        /// Returns early when the manager already has the chosen quality. The Cancel button's
        /// reassignment ends here, so it brings no second dialog and no log event.
        /// </summary>
        private void UpdateCellularAudioQualitySettings()
        {
            if (CellularDataAudioQuality == audioQualityManager.CellularAudioQuality)
            {
                return;
            }

            // The warning appears only when all of these hold: the session has the Provider flag,
            // the new quality is not 64 kbps, no dialog is open, and appSettings has no earlier
            // confirmation. While a dialog is open, a further change goes to the else branch and
            // is applied at once.
            if (account.SessionProperties.HasFlag(SessionProperties.Provider) &&
                CellularDataAudioQuality != AudioQuality.M3u8Aac64Kbps && popupShowing == false && appSettings.AudioQualityProviderGotIt == false)
            {
                popupShowing = true;
                cellularDataAudioQuality = CellularDataAudioQuality;
                dialogPresenter.Show(new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningAudioQuality)
                                                              .SetIsDismissible(false)
                                                              .SetMessage(Strings.AudioQualityProviderWarning)
                                                              .AddButton(new DialogButton(
                                                                                          Strings.GotItLabel,
                                                                                          DialogButtonStyle.Progressive,
                                                                                          () =>
                                                                                          {
                                                                                              var property =
                                                                                                  new LogEventStringItem(
                                                                                                                         CellularDataAudioQuality
                                                                                                                            .ToString());
                                                                                              logEvents
                                                                                                 .MakePageEventLogEvent(PageName,
                                                                                                                        EventName,
                                                                                                                        new List<ILogEventItem>{property});

                                                                                              // Marking the confirmation on appSettings makes
                                                                                              // later changes on this settings object skip the
                                                                                              // dialog. Only after StoreSettings does the manager
                                                                                              // receive the quality held by the page.
                                                                                              appSettings
                                                                                                 .AudioQualityProviderGotIt = true;
                                                                                              appSettings.StoreSettings();
                                                                                              audioQualityManager
                                                                                                 .CellularAudioQuality =
                                                                                                  CellularDataAudioQuality;
                                                                                              // Clearing the flag lets the next qualifying change
                                                                                              // show the dialog again.
                                                                                              popupShowing = false;
                                                                                      }))
                                                              .AddButton(new DialogButton(Strings.CancelLabel,
                                                                                          DialogButtonStyle.Neutral, () =>
                                                                                          {
                                                                                              // Cancel restores the manager's quality through the
                                                                                              // property, so a notification is raised and the manager
                                                                                              // keeps its previous quality.
                                                                                              CellularDataAudioQuality =
                                                                                                  audioQualityManager
                                                                                                     .CellularAudioQuality;
                                                                                              popupShowing = false;
                                                                                          }))
                                                              .Build());
            }
            else
            {
                // Without the dialog, the change is logged and applied to the manager right away.
                var property = new LogEventStringItem(CellularDataAudioQuality.ToString());
                logEvents.MakePageEventLogEvent(PageName, EventName, new List<ILogEventItem>{property});
                audioQualityManager.CellularAudioQuality = CellularDataAudioQuality;
            }
        }

        /// <summary>
        /// The flag is written to playOverWiFi first, then logged both as a page event and to the
        /// segment logger, with no early return, so every toggle is recorded.
        /// </summary>
        private void UpdateUseWifiOnlySettings()
        {
            playOverWiFi.UseWifiOnly = UseWifiOnly;

            var property = new LogEventStringItem(UseWifiOnly.ToString());
            logEvents.MakePageEventLogEvent(PageName, EventName2, new List<ILogEventItem>{property});
            segmentLogger.Track(new LogWifiOnlyToggle(UseWifiOnly));

            // The check reads the flag back from playOverWiFi. The OK-only warning appears when
            // Wi-Fi-only has just been turned off.
            if (!playOverWiFi.UseWifiOnly)
            {
                dialogPresenter.Show(new StyledDialogBuilder().AddDialogIcon(DialogIconType.WarningWifi)
                                                              .SetIsDismissible(false)
                                                              .SetMessage(Strings.SettingsWiFiOnlyDisabledWarning)
                                                              .AddButton(new DialogButton(
                                                                                          Stingray.UI.StingrayStrings.OK,
                                                                                          DialogButtonStyle.Progressive))
                                                              .Build());
            }
        }

        /// <summary>
        /// Takes the same early return as the cellular path when the manager already holds this
        /// quality. Wi-Fi changes never go through a provider warning.
        /// </summary>
        private void UpdateWifiAudioQualitySettings()
        {
            if (WifiAudioQuality == audioQualityManager.WifiAudioQuality)
            {
                return;
            }

            var property = new LogEventStringItem(WifiAudioQuality.ToString());
            logEvents.MakePageEventLogEvent(PageName, EventName1, new List<ILogEventItem>{property});
            audioQualityManager.WifiAudioQuality = WifiAudioQuality;
        }
    }
}
