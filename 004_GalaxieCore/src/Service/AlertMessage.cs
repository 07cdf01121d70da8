/*
 * Turns Error values into modal dialogs. Display logs each error, throttles repeats of the same
 * ErrorType through CanShowPopup, then picks an icon, title, message and buttons from the type,
 * and for some types from the account's subscription type, the connectivity state or the app
 * brand, before CreateDialogBuilder assembles them. Built dialogs pass through the replaceable
 * BuildFunction to the dialog presenter, and button callbacks route navigation through the command
 * manager. The constructor subscribes to the profile manager's current-profile error event, so
 * profile errors take the same path until Dispose removes that handler. DisplaySessionError is a
 * separate, narrower path for self-serve access errors and has no throttle.
 */
namespace Galaxie.Core.Service;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

using Communication.ErrorLogger.ErrorLogs;

using Communication.Galaxie;
using Communication.Galaxie.Model;

using Core.Command;
using Core.Page.Dialog;
using Core.Resources;

using Data.Model;

using Errors;

using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Utils;

using ErrorType = Communication.Galaxie.ErrorType;

public class AlertMessage : IAlertMessage, IDisposable
{
    /// <summary>
    /// Window in seconds during which a second popup of the same ErrorType is refused by
    /// CanShowPopup. The comparison there is strict, so a repeat exactly 1.0 second later is still
    /// refused.
    /// </summary>
    internal static readonly int SAME_ERRORTYPE_SHOWN_DELAY_SECONDS = 1;

    /// <summary>
    /// Network error text chosen by brand: only AppBrand.GalaxieApp gets the plain variant, and
    /// every other brand gets the business wording. Because it is a property, the brand is read
    /// each time a dialog uses it.
    /// </summary>
    private static string GetNetworkErrorMessage =>
        Setup.AppInformation.Brand != AppBrand.GalaxieApp
            ? Strings.NetworkErrorMessageBusinessWithDetails
            : Strings.NetworkErrorMessageWithDetails;

    private readonly IAccount account;
    private readonly ICommandManager commandManager;
    private readonly IConnectivityService connectivityService;
    private readonly IDialogPresenter dialogPresenter;
    private readonly IProfileManager profileManager;
    private readonly ISystemTimeProvider timeProvider;

    /// <summary>
    /// Recreated by Display after each throttle check that passes. It is shared by every case that
    /// sends the user to account management, and its callback calls NavigateToAccountManagement.
    /// </summary>
    private DialogButton navigateAccountButton;

    /// <summary>
    /// Public and replaceable hook that turns a builder into the dialog handed to the presenter. It
    /// defaults to the static Build method, which just calls builder.Build(). Display and
    /// DisplaySessionError go through it, but ShowErrorDetail calls Build directly, so a
    /// replacement does not affect detail dialogs.
    /// </summary>
    public Func<StyledDialogBuilder, IDialog> BuildFunction = Build;

    /// <summary>
    /// A single OK button with no callback, reused by any dialog that needs a plain dismiss.
    /// CreateDialogBuilder also falls back to it when no buttons are passed.
    /// </summary>
    private readonly DialogButton basicOkButton = new(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.POSITIVE);

    /// <summary>
    /// Last time a popup was allowed for each ErrorType, read and written only by CanShowPopup.
    /// Keys are compared with EnumComparator and are never removed, so the dictionary holds at most
    /// one entry per ErrorType value seen.
    /// </summary>
    private readonly IDictionary<ErrorType, DateTime> lastPopupShownByDate =
        new Dictionary<ErrorType, DateTime>(new EnumComparator<ErrorType>());


    public AlertMessage(
        global::Galaxie.Core.Data.Model.IAccount account,
        ICommandManager commandManager,
        IProfileManager profileManager,
        IDialogPresenter dialogPresenter,
        ISystemTimeProvider timeProvider,
        IConnectivityService connectivityService)
    {
        // Each dependency is required: a null argument throws ArgumentNullException before any
        // field is set or any event is hooked.
        this.account = account ?? throw new ArgumentNullException(nameof(account));
        this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
        this.connectivityService = connectivityService ?? throw new ArgumentNullException(nameof(connectivityService));
        this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
        this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
        this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
        // Subscribing last means the handler is only attached once every field it uses is
        // assigned. Without a matching Dispose call, the profile manager keeps a reference to this
        // instance through the handler.
        profileManager.OnCurrentProfileError += DisplayProfileError;
    }

    /// <summary>
    /// When true, Display also shows a second, raw-text dialog for every error that passes the
    /// throttle, even when the type maps to no dialog. That extra dialog does not change Display's
    /// return value.
    /// </summary>
    public bool DisplayAllAlertMessage { get; set; }

    /// <summary>
    /// Returns false when the throttle refuses the error. Otherwise it returns true if a dialog was
    /// built and shown, or if the type is ConcurrentDevice, ContentFamilyFilterRated or
    /// CasualError, which set the flag without building anything here. Types with no mapped dialog
    /// return false.
    /// </summary>
    public bool Display(Error error)
    {
        // Logging happens before the throttle, so repeated errors are still logged even when their
        // popup is refused.
        Logs.Error($"{GetType().Name} - ErrorType:{error.ErrorType.ToString()}, {error.Message}", "galaxie_communication");

        // The throttle stamps the type even when the case below shows nothing, which can suppress
        // a visible dialog for the same type within the next second.
        if (!CanShowPopup(error.ErrorType))
        {
            return false;
        }

        navigateAccountButton = new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.POSITIVE,
            NavigateToAccountManagement);
        var displayDialog = false;
        var displayErrorDetail = false;
        StyledDialogBuilder dialogBuilder = null;

        switch (error.ErrorType)
        {
            case ErrorType.ChromecastGenericError:
                var providerDialogMessage = string.Format(CultureInfo.CurrentCulture, Strings.NoProviderDialogMessage,
                    Strings.ChangeMyAccountText, Strings.SettingsAccountManagement);
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.Sorry, providerDialogMessage,
                    new[] { navigateAccountButton });

                break;

            case ErrorType.ChromecastSettingsWifiOnlyConnected:
                var navigateToSettingButton = new DialogButton(Strings.SettingsLabel, DialogButtonStyle.POSITIVE,
                    NavigateToSettings);
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningWifi, Strings.SettingsWiFiOnly,
                    Strings.WifiOnlyConnectedWithOtherSourceUnableToPlay, new[] { navigateToSettingButton, basicOkButton });

                break;

            case ErrorType.LoggedDeviceOperatorAccessForbidden:
            case ErrorType.OperatorAccessDisabled:
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.LoginErrorTitle,
                    Strings.InvalidOperatorTokenErrorMessage);
                break;

            case ErrorType.ProfileInvalidProfileError:
                // The profile dialog is skipped for accounts whose subscription type is None, and
                // Display then returns false.
                if (account.SubscriptionType != SubscriptionType.None)
                {
                    dialogBuilder = CreateDialogBuilder(DialogIconType.WarningProfile, Strings.ProfilesErrorTitle,
                        Strings.CurrentProfileIdWasDeletedErrorMessage);
                }

                break;

            case ErrorType.ProfileCurrentIdReseted:
                if (account.SubscriptionType != SubscriptionType.None)
                {
                    dialogBuilder = CreateDialogBuilder(DialogIconType.WarningProfile, Strings.ProfilesErrorTitle,
                        Strings.CurrentProfileIdWasResetErrorMessage);
                }

                break;

            case ErrorType.ConcurrentDevice:
                // These three cases only report true to the caller; dialogBuilder stays null, so
                // nothing is presented by this method.
                displayDialog = true;
                break;


            case ErrorType.ContentFamilyFilterRated:
                displayDialog = true;
                break;

            case ErrorType.LoggedDeviceGatewayForbidden:
            case ErrorType.OAuthInvalidAccessToken:
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.LoginErrorTitle,
                    Strings.InvalidSessionTokenErrorMessage);
                break;

            case ErrorType.ChannelInvalidChannel:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningChannel, null, Strings.InvalidChannel);
                break;

            case ErrorType.LoginAccountMissingInfo:
                dialogBuilder =
                    CreateDialogBuilder(DialogIconType.WarningInvalidInformation, Strings.LoginErrorTitle,
                        Strings.LoginMissingInfo);
                break;

            case ErrorType.EmailFormatInvalid:
                dialogBuilder =
                    CreateDialogBuilder(DialogIconType.WarningInvalidInformation, null, Strings.EmailFormatInvalid);
                break;

            case ErrorType.NetworkSSLError:
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.SSLErrorTitle, Strings.SSLErrorMessage);
                // The flag only matters if the error carries LogErrorInfo. When it does, an Error
                // details button is appended after the dialog's own buttons.
                displayErrorDetail = true;
                break;

            case ErrorType.ProfileMaxNumberReached:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningProfile, null,
                    Strings.MaxNumberProfileReachedErrorMessage);
                break;

            case ErrorType.CasualError:
                displayDialog = true;
                break;

            case ErrorType.NetworkTimeOut:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, null, error.Message);
                break;

            case ErrorType.AccountWithoutActiveMainSubscription:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningNetwork, Strings.Error, GetNetworkErrorMessage);
                displayErrorDetail = true;
                break;

            case ErrorType.AccountWithoutActiveAddonSubscription:
            case ErrorType.AccountWithoutActiveMainAndAddonSubscription:
                // The message depends on the account's subscription type, not on which of the two
                // error types arrived. For example, a Trial account gets TrialExpiredExplanation.
                // Any subscription type not listed, including new values, falls to the store
                // wording. Stingray shows nothing, and Display returns false.
                switch (account.SubscriptionType)
                {
                    case SubscriptionType.Stingray:
                        break;

                    case SubscriptionType.GracePeriod:
                        dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Sorry,
                            Strings.GracePeriodExpiredExplanation, new[] { navigateAccountButton });
                        break;

                    case SubscriptionType.Trial:
                    case SubscriptionType.Onetrial:
                    case SubscriptionType.CorporateTrial:
                        dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Sorry,
                            Strings.TrialExpiredExplanation, new[] { navigateAccountButton });
                        break;

                    case SubscriptionType.None:

                        var noSubMessage =
                            string.Format(CultureInfo.CurrentCulture, Strings.NoProviderDialogMessage,
                                Strings.ChangeMyAccountText, Strings.SettingsAccountManagement);

                        dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Sorry,
                            noSubMessage, new[] { navigateAccountButton });

                        break;

                    case SubscriptionType.FirstParty:
                    case SubscriptionType.Sso:
                    case SubscriptionType.Ssoaffiliate:

                        dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Sorry,
                            Strings.OperatorSSOExpiredExplanation, new[] { navigateAccountButton });

                        break;

                    default:
                        dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Sorry,
                            Strings.StoreExpiredExplanation, new[] { navigateAccountButton });

                        break;
                }

                break;

            case ErrorType.AccountWithoutActiveInternalOrMerchantTrialSubscription:
            case ErrorType.Internal:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Sorry,
                    Strings.TrialExpiredExplanation, new[] { navigateAccountButton });

                break;

            case ErrorType.ChannelNotEnoughContentToPlay:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningChannel, null,
                    Strings.NotEnoughContentToPlayChannelMessage);
                break;

            case ErrorType.ClientVersionOutdated:
                var goToStoreButton =
                    new DialogButton(Strings.GoToStore, DialogButtonStyle.POSITIVE, () => commandManager.GoToStore());
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.OutdatedClientVersionErrorTitle,
                    Strings.OutdatedClientVersionErrorMessage, new[] { goToStoreButton, basicOkButton });
                break;

            case ErrorType.LoginAccountInvalidPassword:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningInvalidInformation, Strings.Error,
                    Strings.ErrorInvalidPassword);
                break;

            case ErrorType.MaxFavoritesReached:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, null, Strings.ReachedFavoritesLimitErrorMessage);
                break;

            case ErrorType.LoggedDeviceMaxNumberReached:
                var navigateToSplashPage =
                    new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.POSITIVE,
                        NavigateToSplashPage);
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert,
                    null, Strings.TooManyOpenSessionsErrorMessage, new[] { navigateToSplashPage });
                break;

            case ErrorType.CurrentChannelIsNullAfterTune:
                // Not connected: a network dialog is shown. Connected with a TuneError that
                // carries a RequestError: the inner error is displayed instead and its result
                // returned. The inner error passes its own throttle under its own type, and this
                // early return skips the DisplayAllAlertMessage dialog for the outer error.
                // Otherwise nothing is shown.
                if (!connectivityService.IsConnected)
                {
                    dialogBuilder = CreateDialogBuilder(DialogIconType.WarningNetwork, Strings.Error,
                    GetNetworkErrorMessage);
                }
                else if (error is TuneError tuneError && tuneError.RequestError != null)
                {
                    return Display(tuneError.RequestError);
                }
                break;

            case ErrorType.UnableToShare:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Error, Strings.ErrorUnableToShare);
                break;

            case ErrorType.FailedGalaxieApiCallNoAccount:
                dialogBuilder =
                    CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Error, Strings.ErrorUnspecified);
                break;

            case ErrorType.AccountMerchantUserAlreadyExist:
            case ErrorType.AccountCompleteUserInfoNotNewEmail:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningInvalidInformation, Strings.Error,
                    Strings.UserAlreadyExistMessage);
                break;

            case ErrorType.PairingCodeInvalidCode:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningPairing, Strings.Sorry,
                    Strings.PairingCodeInvalidCode);
                break;

            case ErrorType.PairingCodeAlreadyRedeemedCode:
                dialogBuilder =
                    CreateDialogBuilder(DialogIconType.WarningPairing, Strings.Sorry,
                        Strings.PairingCodeAlreadyRedeemedCode);
                break;
            case ErrorType.PairingCodeExpiredCode:
                dialogBuilder =
                    CreateDialogBuilder(DialogIconType.WarningPairing, Strings.Sorry, Strings.PairingCodeExpiredCode);
                break;

            case ErrorType.PlaybackChannelIdOutOfBound:
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.MusicStoppedErrorTitle,
                    Strings.MusicStoppedErrorMessage);
                break;

            case ErrorType.ChannelMixNotEnoughContent:
            case ErrorType.ChannelMixNoProgram:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningChannelMix, Strings.EmptyChannelMixTitle,
                    Strings.EmptyChannelMixDescription);
                break;

            case ErrorType.AccountCompleteUserInfoInvalidEmail:
            case ErrorType.AccountMerchantUserNotFound:
            case ErrorType.AccountMerchantBadCredentials:
            case ErrorType.AccountRecurlyBadCredentials:
            case ErrorType.AccountGigyaBadCredentials:
            case ErrorType.AccountGigyaUserNotFound:
                dialogBuilder =
                    CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Error, Strings.LoginErrorMessage);
                displayErrorDetail = true;
                break;

            case ErrorType.AccountRecurlyAccountNotAvailable:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Error,
                    Strings.RecurlyAccountNotAvailable);
                break;

            case ErrorType.AccessConditionUnsatisfied:
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.Error, Strings.ErrorUnsupportedFeatures);
                break;

            case ErrorType.InvalidCountry:
            case ErrorType.ApplicationNotAvailablePerMarket:
            case ErrorType.AccountCompleteUserInfoNoChangeDetected:
                dialogBuilder = CreateDialogBuilder(DialogIconType.Alert, Strings.Error,
                    Strings.ErrorServiceNotAvailable);
                displayErrorDetail = true;
                break;

            case ErrorType.AccountGigyaFacebookEmailPermissionDenied:
                dialogBuilder = CreateDialogBuilder(DialogIconType.WarningInvalidInformation, Strings.Error,
                    Strings.FacebookMissingEmailPermissionMessage);
                break;

            case ErrorType.ErrorReceivingAppleCredentials:
            case ErrorType.ErrorReceivingAppleCredentialsToken:
            case ErrorType.ErrorReceivingAppleCredentialsIdToken:
                dialogBuilder =
                    CreateDialogBuilder(DialogIconType.WarningApple, Strings.Error, Strings.LoginErrorAppleSystem);

                displayErrorDetail = true;
                break;

            case ErrorType.None:
                // None gets a critical log entry and no dialog, so Display returns false for it.
                Logs.Critical($"Error type: {ErrorType.None}, this should never happens.", "galaxie_communication");
                break;

            // The position of default among the cases does not affect matching. Numeric values
            // outside the ErrorType enum throw ArgumentOutOfRangeException. Defined values without
            // a case of their own fall through silently and show nothing.
            default:
                if (!Enum.IsDefined(typeof(ErrorType), error.ErrorType))
                {
                    throw new ArgumentOutOfRangeException($"AlertMessage.Display - Type: {error.ErrorType.ToString()} is not supported.");
                }

                break;

            // These defined types are listed on purpose so they show no dialog here. Display
            // returns false for them unless DisplayAllAlertMessage adds its raw-text dialog.
            case ErrorType.ChromecastInvalidSession:
            case ErrorType.ChromecastRejectByUser:
            case ErrorType.ChromecastApplicationNotAvailable:
            case ErrorType.OAuthInvalidGrant:
            case ErrorType.UserDataValidationError:
            case ErrorType.InvalidGatewayServerCommunicationSignature:
            case ErrorType.LoggedDeviceGatewayRefused:
            case ErrorType.InvalidGatewayServerCommunicationSignatureRedis:
            case ErrorType.OAuthInvalidAuthenticationScope:
            case ErrorType.ChannelRunningOutOfCompatibleAd:
            case ErrorType.ChannelRunningOutOfCompatibleAdNoPlaylist:
            case ErrorType.ChannelRunningOutOfCompatibleAdNeedChangePlaylist:
            case ErrorType.AccountMerchantWrongPurchaseState:
            case ErrorType.AccountMerchantWrongAccountState:
            case ErrorType.AccountPaymentFailure:
            case ErrorType.AccountPlatformExhausted:
            case ErrorType.AccountMerchantSubscriptionStatusNotExpired:
            case ErrorType.AccountMerchantSubscriptionInInitialStatus:
            case ErrorType.AccountMerchantSubscriptionCancelled:
            case ErrorType.ThirdPartyServiceError:
            case ErrorType.ErrorParsingAppleToken:
            case ErrorType.AppleInvalidSignInState:
            case ErrorType.DistributorError:
            case ErrorType.DistributorRetail:
            case ErrorType.Unauthorized:
            case ErrorType.SilverUserNoPaymentForAdFreeAllowed:
            case ErrorType.StoreServiceError:
            case ErrorType.PaymentProviderGeneric:
            case ErrorType.ValidateStoreSubscriptionFailed:
            case ErrorType.ValidateForProviderFailed:
            case ErrorType.ValidateStoreSubscriptionInvalidProvider:
            case ErrorType.ValidateStoreSubscriptionNotAvailableForProvider:
            case ErrorType.ValidateStoreSubscriptionNotAvailable:
            case ErrorType.PaymentBusiness:
            case ErrorType.ProfileAlreadyExistingError:
            case ErrorType.ProfileCurrentIdMigratedWithManyProfiles:
            case ErrorType.ProfileIdMigratedProfileDeleted:
            case ErrorType.ProfileMigratedProfileDeleted:
            case ErrorType.ProfileParingAssociatedToFirstProfile:
            case ErrorType.ErrorInitiatingAppleAuthorizationRequest:
                break;
        }

        // Only the cases that produced a builder reach the presenter. Setting displayDialog here
        // makes every shown dialog count as displayed.
        if (dialogBuilder != null)
        {
            displayDialog = true;

            // The detail button is added last, so it sits after OK or any navigation buttons.
            if (displayErrorDetail && error.LogErrorInfo != null)
            {
                dialogBuilder.AddButton(MakeErrorDetailButton(error.LogErrorInfo));
            }

            dialogPresenter.Show(BuildFunction(dialogBuilder));
        }

        if (DisplayAllAlertMessage)
        {
            // Example: a message of "Timeout at Foo.Bar()" has "at " at index 8, so the dialog
            // shows "Timeout ". A 500-character message with no "at " is cut to its first 200
            // characters.
            var index = error.Message.IndexOf("at ", StringComparison.Ordinal);
            // The text up to "at " (the stack) where there is one, at most 200 characters.
            var message = error.Message.Substring(0, Math.Min(200, index == -1 ? error.Message.Length : index));
            // This reuses the local builder after any typed dialog was already shown, so two
            // dialogs can be presented for one error.
            dialogBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Error, message);
            dialogPresenter.Show(BuildFunction(dialogBuilder));
        }

        return displayDialog;
    }

    /// <summary>
    /// Presents a ready-made dialog directly, with no throttle, logging or BuildFunction.
    /// </summary>
    public void DisplayDialog(IDialog dialog)
    {
        dialogPresenter.Show(dialog);
    }

    /// <summary>
    /// Handler for the profile manager's current-profile error event. It drops Display's return
    /// value, so throttled or silent profile errors are not reported back to the event source.
    /// </summary>
    public void DisplayProfileError(Error error)
    {
        Display(error);
    }

    /// <summary>
    /// Only the three self-serve error types are handled, and only when the brand is
    /// AppBrand.StingRay. Every other type or brand shows nothing. There is no throttle and no
    /// logging on this path.
    /// </summary>
    public void DisplaySessionError(Error error)
    {
        StyledDialogBuilder dialogBuilder = null;

        switch (error.ErrorType)
        {
            case ErrorType.SelfServeAccessDenied:
            case ErrorType.SelfServeApplicationNotFound:
            case ErrorType.SelfServeApplicationDisabled:
                if (Setup.AppInformation.Brand == AppBrand.StingRay)
                {
                    // Both the OK button and the default cancel action send the user to the splash
                    // page, so every way out of this dialog navigates there.
                    var navigateToSplashPage = new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.POSITIVE,
                    NavigateToSplashPage);
                    dialogBuilder = CreateDialogBuilder(DialogIconType.Alert,
                        Strings.SelfServeAccessErrorTitle, Strings.SelfServeAccessErrorMessage, new[] { navigateToSplashPage })
                        .SetDefaultCancelAction(NavigateToSplashPage);
                }

                break;
        }

        if (dialogBuilder != null)
        {
            dialogPresenter.Show(BuildFunction(dialogBuilder));
        }
    }

    /// <summary>
    /// The standard dispose pattern: the virtual overload does the work and finalization is
    /// suppressed.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The button's callback keeps the given errorInfo and opens its detail text in a new dialog
    /// when pressed.
    /// </summary>
    public DialogButton MakeErrorDetailButton(LogErrorInfo errorInfo)
    {
        return new DialogButton(Strings.ErrorDetails, DialogButtonStyle.DEFAULT, () => ShowErrorDetail(errorInfo));
    }

    public void ShowErrorDetail(LogErrorInfo errorInfo)
    {
        // The detail dialog gets the default OK button from CreateDialogBuilder and is, like the
        // others, not dismissible.
        var errorString = errorInfo.GetErrorDetailString();
        var errorBuilder = CreateDialogBuilder(DialogIconType.WarningGeneric, Strings.Error, errorString);
        dialogPresenter.Show(errorBuilder.Build());
    }

    /// <summary>
    /// Detaches the profile error handler only on an explicit dispose (disposing true), so profile
    /// errors stop reaching Display. Calling it again just removes a handler that is no longer
    /// attached.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing && profileManager != null)
        {
            profileManager.OnCurrentProfileError -= DisplayProfileError;
        }
    }

    private static IDialog Build(StyledDialogBuilder builder) => builder.Build();

    /// <summary>
    /// Per-type throttle. The first call for a type stores the time and allows it. Later calls
    /// allow and restamp only when more than one second has passed, or when the clock reads earlier
    /// than the stored time (negative delay). Refused calls leave the stamp alone. Example: allowed
    /// at 10:00:00.0, a call at 10:00:00.8 is refused, and one at 10:00:01.5 is allowed and becomes
    /// the new stamp.
    /// </summary>
    private bool CanShowPopup(ErrorType type)
    {
        var now = timeProvider.Now();
        if (lastPopupShownByDate.ContainsKey(type))
        {
            var delay = (now - lastPopupShownByDate[type]).TotalSeconds;
            if (delay > SAME_ERRORTYPE_SHOWN_DELAY_SECONDS || delay < 0)
            {
                lastPopupShownByDate[type] = now;
                return true;
            }

            return false;
        }

        lastPopupShownByDate.Add(type, now);
        return true;
    }

    /// <summary>
    /// Every dialog built here is non-dismissible, so the user must press a button. A null title is
    /// passed through unchanged, and when buttons is null the shared OK button is the only button.
    /// </summary>
    private StyledDialogBuilder CreateDialogBuilder(DialogIconType iconType, string title, string message,
        DialogButton[] buttons = null)
    {
        var btns = buttons ?? new[] { basicOkButton };

        var dialogBuilder = new StyledDialogBuilder();
        // The icon is added through DialogIconHelper before title, message and buttons are set,
        // and its return value is what the rest of the chain configures.
        return DialogIconHelper.AddDialogIcon(dialogBuilder, iconType)
            .SetTitle(title)
            .SetMessage(message)
            .SetIsDismissible(false)
            .AddButtons(btns);
    }


    /// <summary>
    /// Callback for navigateAccountButton. It opens account management through the command manager.
    /// </summary>
    private void NavigateToAccountManagement()
    {
        commandManager.NavigateToAccount();
    }

    private void NavigateToSettings()
    {
        commandManager.NavigateToSettings();
    }

    /// <summary>
    /// Used by the too-many-sessions dialog and the self-serve access dialog as both button action
    /// and cancel action.
    /// </summary>
    private void NavigateToSplashPage()
    {
        commandManager.NavigateToSplashPage();
    }
}
