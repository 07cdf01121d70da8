using Communication.AppServer;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Service;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Ads;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Behaviour;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Stingray.Payment;
using Stingray.UI.Device;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Core.API.Utils;
using Stingray.UI.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading.Tasks;
using Provider = Galaxie.Core.Data.Model.Provider;

namespace Galaxie.Core.Page.Model
{
    /// <summary>
    /// View model for the account screen. It mirrors the account's subscription state into a
    /// time-left text and a per-command visibility array, and runs the sign-in, sign-out, purchase
    /// and deletion actions.
    /// </summary>
    public class AccountModel : ProviderLoaderModel
    {
        /// <summary>
        /// Replaceable so the dialog construction step can be swapped out; by default it only calls
        /// Build on the builder.
        /// </summary>
        public Func<StyledDialogBuilder, IDialog> BuildFunction = BuildDialog;

        private readonly IAccountManager accountManager;

        private readonly IAdvertisingInfo advertisingInfo;

        private readonly IAlertMessage alertMessage;

        private readonly IAppParamsProvider appParamsProvider;

        private readonly IAdsConsentManager adsConsentManager;

        private readonly IAutoplayManager autoplayManager;

        private readonly ICommandManager commandManager;

        private readonly IDialogPresenter dialogPresenter;

        private readonly IFeatureService featureService;

        private readonly Stingray.Payment.IPaymentManager paymentManager;

        private readonly IPlayerCommands playerCommands;

        private readonly ILogEvents logEvents;

        private readonly ILogOnNavigation logOnNavigation;

        private readonly IRemoteQuery remoteQuery;

        private readonly ISegmentLogger segmentLogger;

        private readonly IUserPreference userPreference;

        /// <summary>
        /// One flag per AccountCommand value, indexed by the enum's integer value; allocated in
        /// OnCreate, so it is null before then.
        /// </summary>
        private bool[] commandVisibility;

        private Provider lastProvider;

        private TimeSpan lastRemaintingTime;

        private SubscriptionPlan lastSubscriptionPlan;

        private SubscriptionType lastSubscriptionType;

        private ILogEventItem logOptionEmail;

        private bool subscribeButtonIsImportant;

        private string timeLeftText;

        public AccountModel(IUIThreadQueue uiThread, ICommandManager commandManager, IAccount account, IAccountManager accountManager, IPlayerCommands playerCommands, IAutoplayManager autoplayManager, ILogOnNavigation logOnNavigation, IDialogPresenter dialogPresenter, Stingray.Payment.IPaymentManager paymentManager, ILogEvents logEvents, IFeatureService featureService, IRemoteQuery remoteQuery, IAlertMessage alertMessage, IAdvertisingInfo advertisingInfo, ISegmentLogger segmentLogger, IUserPreference userPreference, IAppParamsProvider appParamsProvider, IAdsConsentManager adsConsentManager) : base(uiThread, account)
        {
            this.playerCommands = InstanceHolder.Hold(playerCommands);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.autoplayManager = InstanceHolder.Hold(autoplayManager);
            this.dialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.paymentManager = InstanceHolder.Hold(paymentManager);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.featureService = InstanceHolder.Hold(featureService);
            this.remoteQuery = InstanceHolder.Hold(remoteQuery);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.advertisingInfo = InstanceHolder.Hold(advertisingInfo);
            this.segmentLogger = InstanceHolder.Hold(segmentLogger);
            this.userPreference = InstanceHolder.Hold(userPreference);
            this.appParamsProvider = InstanceHolder.Hold(appParamsProvider);
            this.adsConsentManager = InstanceHolder.Hold(adsConsentManager);
        }

        /// <summary>
        /// The setter compares element by element and raises a change only when some entry differs.
        /// The incoming array must be at least as long as the current one. The lock is taken on the
        /// array that is about to be replaced, so it only guards against concurrent writers that
        /// still hold the old instance.
        /// </summary>
        public bool[] CommandVisibility
        {
            get { return commandVisibility; }
            set
            {
                lock (commandVisibility)
                {
                    for (var i = 0; i < commandVisibility.Length; i++)
                    {
                        if (commandVisibility[i] != value[i])
                        {
                            // The whole array is swapped in rather than copied, so callers must
                            // hand over a fresh array and not mutate it afterwards.
                            commandVisibility = value;
                            NotifyPropertyChanged("CommandVisibility");
                            break;
                        }
                    }
                }
            }
        }

        public bool SubscribeButtonIsImportant
        {
            get { return subscribeButtonIsImportant; }
            set
            {
                if (subscribeButtonIsImportant == value)
                    return;

                subscribeButtonIsImportant = value;
                NotifyPropertyChanged("SubscribeButtonIsImportant");
            }
        }

        public string TimeLeftText
        {
            get { return timeLeftText; }
            private set
            {
                if (value == timeLeftText)
                    return;

                timeLeftText = value;
                NotifyPropertyChanged("TimeLeftText");
            }
        }

        public void ShowAdsConsentForm()
        {
            if (adsConsentManager.CanChangeConsent)
                adsConsentManager.ShowConsentForm();
        }

        /// <summary>
        /// The Loading status doubles as a reentrancy guard, so a repeated tap while busy is
        /// ignored. Reauthorization only happens for Expired or Trial accounts; any other type just
        /// toggles the status.
        /// </summary>
        public void Authorize()
        {
            if (Status == LoadingStatus.Loading)
                return;

            Status = LoadingStatus.Loading;
            if (Account.SubscriptionType == SubscriptionType.Expired
                || Account.SubscriptionType == SubscriptionType.Trial)
            {
                // Playback is stopped before navigating away to reauthorize.
                playerCommands.TuneOut();
                logOnNavigation.Reauthorize();
            }
            Status = LoadingStatus.Done;
        }

        public void ChangeOperator()
        {
            if (Status == LoadingStatus.Loading)
                return;

            Status = LoadingStatus.Loading;
            playerCommands.TuneOut();
            // Profile-change detection is switched off while the provider changes, so the switch
            // is not treated as a profile change; Resume turns it back on.
            autoplayManager.EnableProfileChangeDetection = false;
            logOnNavigation.ChangeProvider();
            Status = LoadingStatus.Done;
        }

        public string GetEmail()
        {
            return string.IsNullOrEmpty(Account.Email) ? "" : Account.Email;
        }

        public void GoToCreateAccount()
        {
            commandManager.NavigateToCreateAccount(false);
        }

        public void GoToDeleteAccount()
        {
            var executor = DialogIconHelper.AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningProfile)
                .SetIsDismissible(false)
                .SetTitle(Strings.DeleteAccount)
                .SetMessage(Strings.DeleteAccountConfirmationText)
                .AddButton(new DialogButton(Strings.DeleteAccount, DialogButtonStyle.Highlight, () =>
                {
                    // The environment is taken from the stored API base URL, falling back to the
                    // test URL when no preference is saved.
                    var serverEnvironment = ServerEnvironmentParser.Parse(
                        userPreference.GetString("AppsSettings_ApiBaseUrl", "test-vip-api.music.example/api/")
                    );

                    // Prod and Staging use the bare account site. Every other environment adds "-"
                    // plus the enum name to the host, giving for example
                    // account-{env}.portal.example.
                    var websiteSuffix = "";
                    switch (serverEnvironment)
                    {
                        case ServerEnvironment.Prod:
                        case ServerEnvironment.Staging:
                            break;
                        default:
                            websiteSuffix = $"-{serverEnvironment}";
                            break;
                    }

                    var loginIdentityId = Account.SessionInfo.LoginIdentityId;
                    var targetUrl = $"https://account{websiteSuffix}.portal.example/delete-account?language=" +
                                    $"{appParamsProvider.LanguageCode}&loginId={loginIdentityId}";

                    commandManager.GoToDeleteAccount(targetUrl);
                    // Sign-out is delayed 3000 ms so the external deletion page can open before
                    // the session is torn down.
                    UIThread.PostDelayed(LogOff, 3000);
                }))
                .AddButton(new DialogButton(Strings.CancelLabel, DialogButtonStyle.Normal));

            dialogPresenter.Show(BuildFunction(executor));
        }

        public void GoToLogIn()
        {
            commandManager.NavigateToLogOn();
        }

        /// <summary>
        /// Unregistering from Account changes first stops a sign-out state change from rebuilding
        /// commands mid-logout. When not logged in there is no server call, and completion runs
        /// synchronously. Status stays Loading until LogOffCompleted runs.
        /// </summary>
        public void LogOff()
        {
            if (Status == LoadingStatus.Loading)
                return;

            Status = LoadingStatus.Loading;
            Unregister();
            autoplayManager.EnablePlayer = false;
            autoplayManager.EnableProfileChangeDetection = false;
            if (Account.IsLoggedIn)
            {
                var promise = accountManager.LogOff();
                promise.OnAlways += LogOffCompleted;
            }
            else
            {
                LogOffCompleted();
            }
        }

        /// <summary>
        /// Only store-managed subscription types act; any other type does nothing.
        /// </summary>
        public void ManageSubscription()
        {
            switch (Account.SubscriptionType)
            {
                case SubscriptionType.AppleSubscription:
                    GoToIOSStore();
                    break;
                case SubscriptionType.AndroidSubscription:
                    GoToAndroidStore();
                    break;
                case SubscriptionType.Recurly:
                    GoToRecurly();
                    break;
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Sized from the enum's name count, so it assumes AccountCommand values run 0..n-1
            // without gaps or aliases.
            commandVisibility =
                new bool[Enum.GetNames(typeof(AccountCommand)).Length];
            ProviderLoaderMode = ProviderLoaderMode.AccountProvider;
            paymentManager.RestorePurchaseCompletedEvent += OnRestoreCompleted;
            // The email is captured once at creation, so later email changes are not reflected in
            // restore log events.
            logOptionEmail = new LogEventStringItem("email", Account.Email);
            Account.PropertyChanged += OnPropertyChanged;
            UpdateTimeLeft();
            UpdateCommands();
        }

        public void PairDevice()
        {
            if (!CanPairDevice())
                return;

            commandManager.NavigateToPairingCodeIntroOne(Account.Provider, AuthorizationMode.PairingCode);
        }

        /// <summary>
        /// There is no Loading guard here. Status returns to Done only through OnRestoreCompleted.
        /// </summary>
        public void RestoreSubscription()
        {
            Status = LoadingStatus.Loading;
            logEvents.MakeSimpleLogEvent("RestoreRequestStart", new List<ILogEventItem> {logOptionEmail});
            paymentManager.RestoreSubscription(ValidateRestore);
        }

        public override void Resume()
        {
            base.Resume();
            autoplayManager.EnableProfileChangeDetection = true;
        }

        public void Subscribe()
        {
            logEvents.MakePageEventLogEvent("page_account_management", "page_subscription",
                "UpgradePress", null);
            commandManager.NavigateToSubscription(false, UpgradeFrom.MyAccount, "", "");
        }

        public void UpgradeAccount()
        {
            logEvents.MakePageEventLogEvent("page_account_management", "page_subscription",
                "UpgradePress", null);
            commandManager.NavigateToSubscription(true, UpgradeFrom.MyAccount, "", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Unregister();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Intentionally empty; provider loading does not affect this screen.
        /// </summary>
        protected override void ProviderLoadingChanged()
        {
        }

        private static IDialog BuildDialog(StyledDialogBuilder builder)
        {
            return builder.Build();
        }

        private bool CanPairDevice()
        {
            return Account.Provider != null && Account.Provider.PairingCodeAvailable &&
                   Account.SubscriptionType != SubscriptionType.PermanentWithCode &&
                   Account.SubscriptionType != SubscriptionType.Code;
        }

        #region TimeLeft

        /// <summary>
        /// Rounds total days to the nearest integer, so 0.4 days gives 0 and 2.6 days gives 3. Zero
        /// or a negative value is shown as the "less than one" text.
        /// </summary>
        private string GetFormattedTotalDays(string format)
        {
            var totalMonthRemaining = Convert.ToInt32(Account.SubscriptionRemainingTime.TotalDays);
            if (0 >= totalMonthRemaining)
                return string.Format(CultureInfo.InvariantCulture, format, Strings.LessThanOne);

            return
                string.Format(CultureInfo.InvariantCulture, format, totalMonthRemaining);
        }

        private string GetRenewOnString()
        {
            var message = Account.IsExpired
                ? Strings.AuthorizationExpiredLabel
                : string.Format(CultureInfo.InvariantCulture, Strings.RenewalLabel,
                    Account.SubscriptionEndDate.ToString(Strings.RenewDateFormat,
                        new CultureInfo(Strings.LanguageCode)));
            return message;
        }

        private string GetTimeLeftString()
        {
            if (Account.IsExpired)
                return Strings.AuthorizationExpiredLabel;

            var message = Strings.AuthorizedLabel;
            // The remaining-days line is appended only when 10 days or fewer are left.
            if (Account.SubscriptionRemainingTime.TotalDays <= 10d)
                message += Environment.NewLine + GetFormattedTotalDays(Strings.AccountRemainingTime);
            return message;
        }

        #endregion

        private void GoToAndroidStore()
        {
            commandManager.GoToExternalLink("https://play.google.com/store/account/subscriptions", null);
        }

        /// <summary>
        /// On iOS this opens native subscription management. Elsewhere an Apple subscription cannot
        /// be managed, so only an informational dialog is shown.
        /// </summary>
        private void GoToIOSStore()
        {
            if (DeviceUtils.Platform == Platform.IOS)
            {
                commandManager.GoToIosManageSubscription();
                return;
            }

            var executor = DialogIconHelper.AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningIos)
                .SetIsDismissible(false)
                .SetTitle(Strings.IOSSubscriptionPopupTitle)
                .SetMessage(Strings.IOSSubscriptionPopupMsg)
                .AddButton(new DialogButton(Strings.OKLabel, DialogButtonStyle.Highlight));

            dialogPresenter.Show(BuildFunction(executor));
        }

        private void GoToRecurly()
        {
            Status = LoadingStatus.Loading;
            var promise = remoteQuery.GetStoreAccount(StoreType.Recurly);
            // Both outcomes reset Status. A missing Recurly account silently does nothing.
            promise.OnThen += storeAccount =>
            {
                Status = LoadingStatus.Done;
                var recurlyAccount = storeAccount.Recurly;
                if (recurlyAccount != null)
                    commandManager.GoToExternalLink(recurlyAccount.EditAccountUrl, null);
            };
            promise.OnOtherwise += error =>
            {
                Status = LoadingStatus.Done;
                alertMessage.Display(error);
            };
        }

        /// <summary>
        /// The comparison uses snapshots from SaveLastAccountUpdate. Until the first save, the
        /// fields hold default values, so the first change notification always counts as a change.
        /// </summary>
        private bool HasAccountChanged()
        {
            return lastRemaintingTime != Account.SubscriptionRemainingTime
                   || lastSubscriptionPlan != Account.SubscriptionPlan
                   || lastSubscriptionType != Account.SubscriptionType
                   || lastProvider != Account.Provider;
        }

        private bool IsStorePurchaseAccount()
        {
            return Account.SubscriptionType == SubscriptionType.AppleSubscription
                   || Account.SubscriptionType == SubscriptionType.AndroidSubscription
                   || Account.SubscriptionType == SubscriptionType.Recurly;
        }

        private void LogOffCompleted()
        {
            logOnNavigation.Reset();
            commandManager.GoBackToSplashPage();
            Status = LoadingStatus.Done;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (HasAccountChanged())
            {
                SaveLastAccountUpdate();
                UpdateTimeLeft();
                UpdateCommands();
            }
        }

        private void OnRestoreCompleted(RestoreSubscriptionArgs args)
        {
            Status = LoadingStatus.Done;
            var builder = new StyledDialogBuilder()
                .SetIsDismissible(false)
                .SetTitle(Strings.RestoreSuccessTitle)
                .AddButton(new DialogButton(Strings.OKLabel, DialogButtonStyle.Highlight));

            switch (args.RestoreType)
            {
                // The success dialog is shown for restores reported as PurchasesOnGoggle.
                case RestoreCompletedType.PurchasesOnGoggle:
                    // Restore Request Received -> RestoreRequestSuccess
                    logEvents.MakeSimpleLogEvent("RestoreRequestSuccess",
                        new List<ILogEventItem> {logOptionEmail});
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.PurchaseCompleted);
                    builder.SetMessage(Strings.PurchaseRestoreSuccessMessage);
                    break;

                case RestoreCompletedType.NothingToRestore:
                    // Nothing to restore -> RestoreRequestNothing
                    logEvents.MakeSimpleLogEvent("RestoreRequestNothing",
                        new List<ILogEventItem> {logOptionEmail});
                    DialogIconHelper.AddDialogIcon(builder, DialogIconType.WarningGeneric);
                    builder.SetMessage(Strings.NothingToRestore);
                    break;

                // failure
                case RestoreCompletedType.Failed:
                    // Restore Request Failed
                    Logs.Error($"Restore Fails: {args.Message}", "payment");
                    var exceptionLogOption = new LogEventStringItem("exception", args.Message);
                    logEvents.MakeSimpleLogEvent("RestoreRequestFailed",
                        new List<ILogEventItem> {logOptionEmail, exceptionLogOption});
                    // A message containing the payment-server error name means server-side
                    // validation failed. Any other failure is reported as the platform store being
                    // unavailable.
                    if (args.Message?.Contains(PaymentError.PaymentServerException.ToString()) == true)
                    {
                        builder.SetMessage(Strings.PaymentValidationError);
                        DialogIconHelper.AddDialogIcon(builder, DialogIconType.Alert);
                    }
                    else
                    {
                        builder.SetMessage(DeviceUtils.Platform == Platform.Android
                                                    ? Strings.PaymentStoreAndroidNotAvailable
                                                    : Strings.PaymentStoreIOSNotAvailable);
                        DialogIconHelper.AddDialogIcon(builder, DeviceUtils.Platform == Platform.Android
                            ? DialogIconType.WarningAndroid
                            : DialogIconType.WarningIos);
                    }
                    break;

                default:
                    // Unhandled restore types throw, and the dialog is not shown.
                    throw new ArgumentOutOfRangeException();
            }

            dialogPresenter.Show(BuildFunction(builder));
        }

        private void SaveLastAccountUpdate()
        {
            lastProvider = Account.Provider;
            lastRemaintingTime = Account.SubscriptionRemainingTime;
            lastSubscriptionPlan = Account.SubscriptionPlan;
            lastSubscriptionType = Account.SubscriptionType;
        }

        private void Unregister()
        {
            Account.PropertyChanged -= OnPropertyChanged;
        }

        private void UpdateCommands()
        {
            // No commands are computed without a provider, so the previous visibility is kept.
            if (Account.Provider == null)
                return;

            var subscriptionType = Account.SubscriptionType;
            var commandVisibility = new bool[Enum.GetNames(typeof(AccountCommand)).Length];
            // An invalid logon source offers only operator and profile-type changes, plus the
            // consent entry set below.
            if (Account.LogOnSource == LogOnType.Invalid)
            {
                commandVisibility[(int)AccountCommand.ChangeOperator] = true;
                commandVisibility[(int)AccountCommand.ChangeProfileType] = true;
            }
            else
            {
                commandVisibility[(int)AccountCommand.LogOff] =
                    Account.Provider.CanSelectOtherProvider || Account.Provider.StingrayAccountRequired;
                commandVisibility[(int)AccountCommand.Delete] = !string.IsNullOrWhiteSpace(Account.Email);
            }
            commandVisibility[(int)AccountCommand.AdsConsent] =
                adsConsentManager.CanChangeConsent;

            var subscriptionAvailable = featureService.GetFeature<SubscriptionAvailableFeature>().FeatureEnabled;
            // Free mode returns early. Pairing, restore, authorize and manage options stay hidden,
            // and sign-in is offered only when subscribing is unavailable.
            if (featureService.GetFeature<FreeModeFeature>().FeatureEnabled)
            {
                commandVisibility[(int)AccountCommand.Subscribe] = subscriptionAvailable;
                commandVisibility[(int)AccountCommand.CreateAccount] = subscriptionAvailable;
                commandVisibility[(int)AccountCommand.LogIn] = !subscriptionAvailable;
                CommandVisibility = commandVisibility;
                return;
            }

            commandVisibility[(int)AccountCommand.PairDevice] = CanPairDevice();
            commandVisibility[(int)AccountCommand.Restore] =
                subscriptionType == SubscriptionType.Trial;
            commandVisibility[(int)AccountCommand.Authorize] =
                subscriptionType == SubscriptionType.Expired;
            switch (subscriptionType)
            {
                case SubscriptionType.AndroidSubscription:
                case SubscriptionType.AppleSubscription:
                case SubscriptionType.Recurly:
                case SubscriptionType.GalaxieDirect:
                case SubscriptionType.Google:
                case SubscriptionType.WebSubscription:
                    commandVisibility[(int)AccountCommand.LogIn] = Account.IsExpired;
                    break;
                case SubscriptionType.Operator:
                    commandVisibility[(int)AccountCommand.LogIn] = Account.Provider.CanSelectOtherProvider;
                    break;
                default:
                    commandVisibility[(int)AccountCommand.LogIn] = Account.IsStingrayAccount;
                    break;
            }

            // Subscribe and Upgrade are offered when either the expiry flag or the Expired type is
            // set.
            if (Account.IsExpired || subscriptionType == SubscriptionType.Expired)
            {
                commandVisibility[(int)AccountCommand.Subscribe] = subscriptionAvailable;
                commandVisibility[(int)AccountCommand.UpgradeAccount] = subscriptionAvailable;
            }

            // This runs after the block above, so an active store subscription overrides it and
            // offers Manage instead.
            if (IsStorePurchaseAccount() && !Account.IsExpired)
            {
                commandVisibility[(int)AccountCommand.Subscribe] = false;
                commandVisibility[(int)AccountCommand.UpgradeAccount] = false;
                commandVisibility[(int)AccountCommand.ManageSubscription] = true;
            }
            // The subscribe button is emphasized only for store subscriptions that have lapsed.
            SubscribeButtonIsImportant = IsStorePurchaseAccount()
                                            && Account.IsExpired;
            CommandVisibility = commandVisibility;
        }

        private void UpdateTimeLeft()
        {
            switch (Account.SubscriptionType)
            {
                case SubscriptionType.AppleSubscription:
                case SubscriptionType.AndroidSubscription:
                case SubscriptionType.Recurly:
                    TimeLeftText = GetRenewOnString();
                    break;
                case SubscriptionType.Code:
                case SubscriptionType.PermanentWithCode:
                    TimeLeftText =
                        Account.IsExpired ? Strings.PairingCodeSubscriptionExpired : Strings.PairingCodeSubscriptionValid;
                    break;
                case SubscriptionType.Invalid:
                    if (Account.SessionProperties.HasFlag(SessionProperties.PermanentId))
                    {
                        TimeLeftText = Strings.PermanentProfileIdWasDeletedErrorMessage;
                    }
                    else
                    {
                        TimeLeftText = string.Format(CultureInfo.CurrentCulture, Strings.NoProviderMessage,
                            Strings.ChangeMyAccountText);
                    }
                    break;
                case SubscriptionType.Trial:
                case SubscriptionType.Expired:
                case SubscriptionType.Promotional:
                case SubscriptionType.GalaxieDirect:
                case SubscriptionType.Google:
                case SubscriptionType.GalaxiePartner:
                case SubscriptionType.WebSubscription:
                    TimeLeftText = GetTimeLeftString();
                    break;
                // Unlisted subscription types show no time-left text.
                default:
                    TimeLeftText = "";
                    break;
            }
        }

        /// <summary>
        /// Bridges the promise callbacks into a Task. A missing advertising ID is sent as an empty
        /// string. Without a login, the result is Error and the receipt is not validated.
        /// </summary>
        private async Task<ValidationResult> ValidateRestore(IProduct product, string signedData, string signature)
        {
            var tcsPurchaseResult = new TaskCompletionSource<ValidationResult>();
            var advertisingId = "";
            if (await advertisingInfo.IsReady())
            {
                advertisingId = advertisingInfo.AdvertisingId;
            }
            var vendorId = advertisingInfo.VendorId;
            if (Account.IsLoggedIn)
            {
                var validateReceiptPromise = accountManager.ValidateReceipt(signedData, signature, product, segmentLogger.AppsFlyerId, advertisingId, vendorId);
                validateReceiptPromise.OnThen += @void =>
                {
                    logEvents.MakeSimpleLogEvent("RestoreValidationSuccess",
                        new List<ILogEventItem> { logOptionEmail });
                    tcsPurchaseResult.TrySetResult(ValidationResult.Valid);
                };
                validateReceiptPromise.OnOtherwise += error =>
                {
                    var validationResult = ValidationResult.Error;
                    switch (error.ErrorType)
                    {
                        // Only the expired and illegal error types map to specific results; any
                        // other error is reported as Error.
                        case ErrorType.RestoreSubscriptionValidationExpired:
                            validationResult = ValidationResult.Expired;
                            break;
                        case ErrorType.RestoreSubscriptionValidationIllegal:
                            validationResult = ValidationResult.Illegal;
                            break;
                        default:
                            break;
                    }

                    Logs.Error($@"ValidateRestore - ErrorType:{error.ErrorType}, {error.Message}", "payment");
                    var exceptionLogOption =
                        new LogEventStringItem("exception", $@"{error.ErrorType} validationResult:{validationResult}");
                    var transactionLogOption = new LogEventStringItem("transaction", signedData);
                    logEvents.MakeSimpleLogEvent("RestoreValidationFailed",
                        new List<ILogEventItem> { exceptionLogOption, logOptionEmail, transactionLogOption });
                    tcsPurchaseResult.TrySetResult(validationResult);
                };
            }
            else
            {
                var exceptionLogOption = new LogEventStringItem("exception", "Account not logged in");
                logEvents.MakeSimpleLogEvent("RestoreValidationFailed", new List<ILogEventItem> { exceptionLogOption, logOptionEmail });
                tcsPurchaseResult.TrySetResult(ValidationResult.Error);
            }
            return await tcsPurchaseResult.Task;
        }
    }
}
