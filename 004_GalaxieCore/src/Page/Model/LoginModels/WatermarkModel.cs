/*
 * Runs audio-watermark log-on for the selected TV provider. StartRecording starts the watermark
 * listener and arms a 30-second timeout, and the listener callbacks wired in OnCreate report
 * detected codes, input volume and errors. A code that passes the confidence check goes to
 * SendCode, which stops listening, sets State to Verify and asks the account manager to link the
 * account; success opens the authentication-success page, and each kind of failure shows its own
 * dialog or alert. Volume samples drive an animation scale and a good/bad status message whose
 * changes are throttled by timestamps. StopRecording is the shared teardown used by code
 * submission, errors, timeout and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Core.API.Utils.Time;
using Cyrodor.Watermark.Core;
using static Cyrodor.Watermark.Core.WatermarkEnum;

using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class WatermarkModel : ProviderLoaderModel
    {
        /// <summary>
        /// Milliseconds a "bad" status message stays before it may change; UpdateStatusText uses
        /// the literal 500 with the same value.
        /// </summary>
        internal const long STATUS_UPDATE_TIME_LIMIT_BAD = 500L;

        /// <summary>
        /// Milliseconds a "good" status message is held; UpdateStatusText uses the literal 1500
        /// with the same value.
        /// </summary>
        internal const long STATUS_UPDATE_TIME_LIMIT_GOOD = 1500L;

        /// <summary>
        /// Delay in milliseconds before OnTimeout fires after StartRecording.
        /// </summary>
        internal const long TIMER_DURATION_MS = 30000L;
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;
        private readonly IAppSettings appSettings;
        private readonly ICommandManager commandManager;
        private readonly IDialogPresenter dialogPresenter;
        private readonly ILogEvents logEvents;
        private readonly IProductionBuild productionBuild;
        private readonly ISegmentLogger segmentLogger;
        private readonly ISystemTimeProvider timeProvider;
        private readonly IUIThreadQueue uiThread;
        private readonly IWatermark watermark;
        /// <summary>
        /// Zero until the first status message is shown, then 500 or 1500 depending on which
        /// message was last set.
        /// </summary>
        private long currentIgnoreInterval;
        private bool isRecording;
        /// <summary>
        /// Millisecond time of the latest loud-enough volume sample.
        /// </summary>
        private long lastGoodTimestamp;
        /// <summary>
        /// Millisecond time from which the current ignore interval is measured.
        /// </summary>
        private long lastStatusUpdateTimestamp;
        private OtherOptions options;
        /// <summary>
        /// A code seen once with medium confidence, waiting to be confirmed by a second identical
        /// detection; cleared by StopRecording.
        /// </summary>
        private string possibleMatch;
        private WatermarkState state;
        private string statusText;
        private double volumeAnimScaleFactor;

        public WatermarkModel(IUIThreadQueue uiThread,
            ICommandManager commandManager,
            ISystemTimeProvider timeProvider,
            IAppSettings appSettings,
            IWatermark watermark,
            IAccount account,
            IAccountManager accountManager,
            ILogEvents logEvents,
            IDialogPresenter dialogPresenter,
            IAlertMessage alertMessage,
            IProductionBuild productionBuild,
            ISegmentLogger segmentLogger) : base(uiThread, account)
        {
            this.uiThread = InstanceHolder.Hold(uiThread);
            this.timeProvider = InstanceHolder.Hold(timeProvider);
            this.appSettings = InstanceHolder.Hold(appSettings);
            this.watermark = InstanceHolder.Hold(watermark);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.productionBuild = InstanceHolder.Hold(productionBuild);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
        }
        /// <summary>
        /// Uses the base model's WatermarkAuthenticationMessage when it is not null, otherwise the
        /// default instruction string.
        /// </summary>
        public string InstructionText => WatermarkAuthenticationMessage ?? Strings.WatermarkInstructionText;

        public double MaxVolume { get; set; }

        public bool OtherOptionsIsVisible { get; private set; }

        public string OtherOptionsText { get; private set; }

        public WatermarkState State
        {
            get
            {
                return state;
            }
            internal set
            {
                // Assigning the current state again raises no notification.
                if (value == state)
                {
                    return;
                }

                state = value;
                NotifyPropertyChanged("State");
            }
        }

        public string StatusText
        {
            get
            {
                return statusText;
            }
            internal set
            {
                statusText = value;
                NotifyPropertyChanged("StatusText");
            }
        }

        public double VolumeAnimScaleFactor
        {
            get
            {
                return volumeAnimScaleFactor;
            }
            internal set
            {
                // Changes smaller than 0.001 are dropped, so tiny volume jitter raises no
                // notification.
                if (Math.Abs(value - volumeAnimScaleFactor) < 0.001)
                {
                    return;
                }

                volumeAnimScaleFactor = value;
                NotifyPropertyChanged("VolumeAnimScaleFactor");
            }
        }

        /// <summary>
        /// The action depends on the option chosen in ProviderLoaded and needs a selected provider;
        /// if either check fails, nothing runs.
        /// </summary>
        public void CommandOtherOptions()
        {
            if (SelectedProvider != null && TryToExecuteCommand())
            {
                switch (options)
                {
                    case OtherOptions.All:
                        commandManager.NavigateToPostponeAuthentication(SelectedProvider);
                        break;
                    case OtherOptions.RemindLater:
                        commandManager.GoBackToMainPage();
                        break;
                    // With no option, no navigation happens, so EnableCommand is set back to true
                    // after TryToExecuteCommand.
                    default:
                        EnableCommand = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The provider loader is forced into ForceProvider mode and the listener callbacks are
        /// wired before State is set to Initial, so recording can only start after this runs.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            ProviderLoaderMode = ProviderLoaderMode.ForceProvider;
            watermark.OnCodeFound = delegate (string code, float confidence)
            {
                OnCodeFound(code, confidence);
            };
            watermark.OnVolumeChange = delegate (double volume)
            {
                OnVolumeChange(volume);
            };
            // Errors are moved onto the UI thread before OnError shows a dialog; detected codes
            // are moved there inside OnCodeFound.
            watermark.OnError = delegate (WatermarkError error)
            {
                uiThread.Call(delegate
                {
                    OnError(error);
                });
            };
            State = WatermarkState.Initial;
        }

        /// <summary>
        /// Calls made while already recording do nothing. The timeout is armed before the bypass
        /// check, and SendCode's StopRecording cancels it again.
        /// </summary>
        public void StartRecording()
        {
            if (!isRecording)
            {
                isRecording = true;
                UIThread.PostDelayed(OnTimeout, TIMER_DURATION_MS);
                State = WatermarkState.Recording;
                // Outside production builds the Bypass setting skips the microphone entirely and
                // submits the literal code "bypass".
                if (appSettings.Bypass && !productionBuild.IsProductionBuild)
                {
                    SendCode("bypass");
                    return;
                }
                watermark.StartRecord();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopRecording();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Decides the extra button: SSO or an available grace period offers all options, a
        /// non-expired trial offers "remind me later", and anything else hides the button.
        /// </summary>
        protected override void ProviderLoaded()
        {
            base.ProviderLoaded();
            if (SelectedProvider.SsoAvailable || Account.GracePeriodAvailable)
            {
                options = WatermarkModel.OtherOptions.All;
                OtherOptionsText = Resources.Strings.TvProximityOtherOptionsButtonText;
            }
            else if (!Account.IsExpired && Account.SubscriptionType == Communication.Galaxie.SubscriptionType.Trial)
            {
                options = WatermarkModel.OtherOptions.RemindLater;
                OtherOptionsText = Strings.RemindMeLater;
            }
            else
            {
                options = WatermarkModel.OtherOptions.None;
            }

            // OtherOptionsIsVisible and OtherOptionsText have plain setters that raise no change
            // notification.
            OtherOptionsIsVisible = options != WatermarkModel.OtherOptions.None;
        }

        private void CancelTimer()
        {
            UIThread.Cancel(OnTimeout);
        }

        private void LogWatermarkFailAttemp(string logOptions)
        {
            var value = new LogEventStringItem("Fail");
            // An empty operatorId is logged when no provider is selected.
            var item = new LogEventStringItem("operatorId", SelectedProvider != null ? SelectedProvider.Id : "");
            var item2 = new LogEventStringItem("error", logOptions);
            logEvents.MakePageEventLogEvent("Watermark", "Watermark", new List<ILogEventItem>
            {
                value, item, item2
            });
        }

        private void NavigateToPairing()
        {
            commandManager.NavigateToPairingCodeIntroOne(SelectedProvider, AuthorizationMode.PairingCode);
        }

        /// <summary>
        /// Work runs on the UI thread. Confidence is scaled to a whole percentage by truncation, so
        /// 0.899 becomes 89.
        /// </summary>
        private void OnCodeFound(string code, float confidence)
        {
            uiThread.Call(delegate
                {
                    Logs.Info($"Code Found: {code} with confidence: {confidence}", "galaxie_ui");
                    // Detections that arrive after recording has stopped, for example while a code
                    // is being verified, are ignored.
                    if (!isRecording)
                    {
                        return;
                    }
                    var num = (int)(confidence * 100f);
                    // At 90 or above the code is sent at once. From 50 to 89 it is sent only when
                    // it equals the pending match: "abc" at 0.6 is stored and "abc" at 0.7 is then
                    // sent, while "abd" at 0.7 would replace it. Below 50 nothing changes.
                    if (num >= 90)
                    {
                        SendCode(code);
                    }
                    else if (num >= 50)
                    {
                        if (possibleMatch != null && possibleMatch.Equals(code))
                        {
                            SendCode(code);
                        }
                        else
                        {
                            possibleMatch = code;
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Recording stops first, so the timeout and further callbacks cannot act behind the
        /// dialog.
        /// </summary>
        private void OnError(WatermarkError error)
        {
            StopRecording();

            // A denied microphone permission gets its own message; every other error is formatted
            // into the generic text using the enum name.
            var errorMessage = error == WatermarkError.MicrophonePermissionDenied
                ? Strings.MicrophoneDisabledMessage
                : string.Format(CultureInfo.InvariantCulture, Strings.WatermarkGenericError, error);

            var builder = new StyledDialogBuilder();
            DialogIconHelper.AddDialogIcon(builder,
                error == WatermarkError.MicrophonePermissionDenied
                    ? DialogIconType.MicrophonePermission
                    : DialogIconType.DotsAndArrowHorizontal);

            builder.SetIsDismissible(false);
            builder.SetMessage(errorMessage);
            // The dialog cannot be dismissed, so OK, which puts State back to Initial, is the only
            // way out.
            builder.AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.SingleButtonAction, ResetState));

            dialogPresenter.Show(builder.Build());
            segmentLogger.Track(new LogOperatorAuthorizationFailed(OperatorAuthorizationType.Watermark, error.ToString(),
                "", SelectedProvider.Id));
            LogWatermarkFailAttemp(error.ToString());
        }

        /// <summary>
        /// For the three special error types State stays at Verify; only the Retry button of the
        /// provider-mismatch dialog resets it, while the other buttons leave the page or go to
        /// pairing.
        /// </summary>
        private void OnSendCodeFail(Error error)
        {
            Logs.Info($"OnSendCodeFail - Error : {error.ErrorType}, message : {error.Message}", "galaxie_ui");
            segmentLogger.Track(new LogOperatorAuthorizationFailed(OperatorAuthorizationType.Watermark, error.ErrorType.ToString(), error.Message, SelectedProvider.Id));
            switch (error.ErrorType)
            {
                case ErrorType.InvalidTvProviderCode:
                {
                    var builder = new StyledDialogBuilder();
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.WarningWatermark);
                    builder.SetTitle(Strings.AssistanceTitle);
                    builder.SetMessage(Strings.WatermarkMismatchErrorMessage);
                    builder.AddButton(new DialogButton(Strings.WatermarkChangeTVProviderButtonText,
                        DialogButtonStyle.SingleButtonAction,
                        commandManager.GoBackToTopTvProvider));
                    builder.AddButton(new DialogButton(Strings.RetryNowLabel, DialogButtonStyle.DefaultAction, ResetState));

                    dialogPresenter.Show(builder.Build());
                    break;
                }
                case ErrorType.UnsupportedWatermark:
                {
                    var builder = new StyledDialogBuilder();
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.WarningWatermark);
                    builder.SetMessage(Strings.WatermarkNotAvailableErrorMessage);
                    builder.AddButton(new DialogButton(Strings.WatermarkChangeTVProviderButtonText, DialogButtonStyle.SingleButtonAction, commandManager.GoBackToTopTvProvider));
                    dialogPresenter.Show(builder.Build());
                    break;
                }
                case ErrorType.WatermarkNotLinkedToPairingCode:
                {
                    var builder = new StyledDialogBuilder();
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.WarningPairing);
                    builder.SetTitle(Strings.PairingCodeSharePreferencesOneMoreStep);
                    builder.SetMessage(Strings.PairingCodeSharePreferencesSynchronizePreferences);
                    builder.AddButton(new DialogButton(Strings.Continue, DialogButtonStyle.SingleButtonAction, NavigateToPairing));
                    dialogPresenter.Show(builder.Build());
                    break;
                }
                // Any other error returns the page to Initial and shows a general alert, letting
                // the user record again.
                default:
                    State = WatermarkState.Initial;
                    alertMessage.Display(error);
                    break;
            }
            // The page-event log records the error type for every branch, after the dialog or
            // alert is shown.
            LogWatermarkFailAttemp(error.ErrorType.ToString());
        }

        /// <summary>
        /// Logging and navigation happen before State returns to Initial.
        /// </summary>
        private void OnSuccess()
        {
            var value = new LogEventStringItem("Success");
            logEvents.MakePageEventLogEvent("Watermark", "Watermark", new List<ILogEventItem>
            {
                value
            });
            segmentLogger.Track(new LogOperatorAuthorizationCompleted(OperatorAuthorizationType.Watermark));
            commandManager.NavigateToAuthenticationSuccess(AuthorizationMode.Watermark);

            State = WatermarkState.Initial;
        }

        /// <summary>
        /// Fired by the delayed post from StartRecording unless StopRecording cancelled it first;
        /// it leaves State at Timeout, and the OK button has no action.
        /// </summary>
        private void OnTimeout()
        {
            LogWatermarkFailAttemp(WatermarkState.Timeout.ToString());
            segmentLogger.Track(new LogOperatorAuthorizationFailed(OperatorAuthorizationType.Watermark, WatermarkState.Timeout.ToString(), "", SelectedProvider.Id));
            StopRecording();
            var builder = new StyledDialogBuilder();
            DialogIconHelper.AddDialogIcon(builder, DialogIconType.WarningWatermark);
            builder
                .SetIsDismissible(false)
                .SetTitle(Strings.AssistanceTitle)
                .SetMessage(Strings.WatermarkTimeoutMessage)
                .AddButton(new DialogButton(StingrayStrings.OK, DialogButtonStyle.SingleButtonAction));
            dialogPresenter.Show(builder.Build());
            State = WatermarkState.Timeout;
        }

        /// <summary>
        /// Samples are ignored unless State is Recording.
        /// </summary>
        private void OnVolumeChange(double volume)
        {
            Logs.Info($"Volume: {volume}", "galaxie_ui");

            if (State != WatermarkState.Recording)
            {
                return;
            }

            bool showGood;
            if (volume > MaxVolume)
            {
                volume = MaxVolume;
            }

            // Volume is clamped to MaxVolume, so the ratio is at most 1 and the scale factor at
            // most 1.0. With MaxVolume 80 and volume 40 the ratio is 0.5, the scale is 0.5 / 2 +
            // 0.5 = 0.75, and the sample counts as good.
            var num = volume / MaxVolume;
            VolumeAnimScaleFactor = num / 2.0 + 0.5;

            if (num >= 0.5)
            {
                showGood = true;
            }
            else
            {
                showGood = false;
            }
            UpdateStatusText(showGood);
        }

        private void ResetState()
        {
            State = WatermarkState.Initial;
        }

        /// <summary>
        /// Recording is stopped before verification, so no second code or timeout can interfere;
        /// the code is lowercased before it is sent.
        /// </summary>
        private void SendCode(string code)
        {
            StopRecording();
            State = WatermarkState.Verify;
            Promise<StingrayVoid, Error> Promise =
                accountManager.LinkWithWatermark(SelectedProvider.Id, code.ToLower());
            Promise.OnThen += delegate
            {
                OnSuccess();
            };
            Promise.OnOtherwise += delegate (Error error)
            {
                OnSendCodeFail(error);
            };
            // Status goes back to Done whether linking succeeds or fails.
            Promise.OnAlways += delegate
            {
                Status = LoadingStatus.Done;
            };
            // Status becomes Loading only when the promise has not yet resolved at this point.
            if (!Promise.IsResolved())
            {
                Status = LoadingStatus.Loading;
            }
        }

        /// <summary>
        /// Does nothing when not recording, so it is safe to call repeatedly; it also cancels the
        /// pending timeout and forgets any medium-confidence match.
        /// </summary>
        private void StopRecording()
        {
            if (isRecording)
            {
                watermark.StopRecord();
                CancelTimer();
                possibleMatch = null;
                isRecording = false;
            }
        }

        /// <summary>
        /// A good message is held for 1500 ms and a bad one for 500 ms. Example: good at t=1000
        /// shows "good"; bad at 2000 falls inside the window; bad at 2600 shows "bad" with a 500 ms
        /// window; good at 2800 is only recorded; bad at 3200 switches back to "good", since the
        /// last good sample is under 1500 ms old.
        /// </summary>
        private void UpdateStatusText(bool isShowGood)
        {
            // Ticks are 100 ns each, so dividing by 10000 gives milliseconds.
            long num = timeProvider.Now().Ticks / 10000;
            if (num - lastStatusUpdateTimestamp < currentIgnoreInterval)
            {
                // Inside the window, a good sample is always recorded, and while "good" is showing
                // it also restarts the 1500 ms window, so steady good input keeps the good
                // message.
                if (isShowGood)
                {
                    lastGoodTimestamp = num;
                    if (currentIgnoreInterval == 1500)
                    {
                        lastStatusUpdateTimestamp = num;
                    }
                }

                return;
            }

            if (isShowGood)
            {
                lastGoodTimestamp = num;
                lastStatusUpdateTimestamp = num;
                currentIgnoreInterval = 1500L;
                StatusText = Strings.WatermarkStatusMessageGood;
                return;
            }

            // A good sample within the last 1500 ms keeps the good message, with the window
            // measured from that sample.
            if (num - lastGoodTimestamp < 1500)
            {
                lastStatusUpdateTimestamp = lastGoodTimestamp;
                currentIgnoreInterval = 1500L;
                StatusText = Strings.WatermarkStatusMessageGood;
            }
            else
            {
                // While a bad message is already showing, later bad samples leave it as it is;
                // only a good sample can change it.
                if (currentIgnoreInterval != 1500 && currentIgnoreInterval != 0)
                {
                    return;
                }

                lastStatusUpdateTimestamp = num;
                currentIgnoreInterval = 500L;
                StatusText = Strings.WatermarkStatusMessageBad;
            }
        }

        /// <summary>
        /// The button choice made in ProviderLoaded and acted on by CommandOtherOptions.
        /// </summary>
        private enum OtherOptions
        {
            All,

            RemindLater,

            None
        }
    }
}
