/*
 * Handles email/password log-on and password-reset requests, with the external sign-in services
 * passed to the ExternalLoginModel base. The email field is prefilled from the address saved in
 * app settings. SendLogOnCommand checks the email format and a non-empty password before setting
 * Loading and calling AccountManager.LogOn. Success continues log-on navigation, while failure
 * clears the login-in-progress flag and shows a generic error. In both cases the entered email is
 * saved for next time. SendForgotPasswordCommand validates the email, requests a reset and shows a
 * check-your-inbox dialog on success.
 */
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Communication.Galaxie.Model;
using Stingray.UI;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Controller;
using DialogIconType = Galaxie.Core.Page.Dialog.DialogIconType;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class LogOnModel : ExternalLoginModel
    {
        private readonly IAppSettings appSettings;
        private readonly IRemoteQuery remoteQuery;

        /// <summary>
        /// One OK button, with no action attached, shared by every dialog this page shows.
        /// </summary>
        private readonly DialogButton basicOkButton =
            new DialogButton(StingrayStrings.OK, DialogButtonStyle.Bold, null);

        public LogOnModel(IUIThreadQueue uiThread, IAccountManager accountManager, IAccount account,
            IRemoteQuery remoteQuery, IAppSettings settings, ILogOnNavigation logOnNavigation,
            IDialogPresenter dialogPresenter,
            IAlertMessage alertMessage, ILogEvents logEvents, IFacebookLoginManager facebookLoginManager, IAppleSignInController appleSignInController) : base(
            uiThread, accountManager, account, logEvents, logOnNavigation, dialogPresenter, alertMessage, facebookLoginManager, appleSignInController)
        {
            this.remoteQuery = InstanceHolder.Hold(remoteQuery);
            appSettings = InstanceHolder.Hold(settings);
        }

        public string LastUsedEmailAddress
        {
            get
            {
                // Returns an empty string rather than null when no address has been saved.
                return string.IsNullOrEmpty(appSettings?.LastUsedEmailAddress) ? "" : appSettings.LastUsedEmailAddress;
            }
        }

        protected override string FromPage
        {
            get
            {
                return "LogOn";
            }
        }

        public void SendForgotPasswordCommand(string aEmail)
        {
            if (TryToExecuteCommand())
            {
                Status = LoadingStatus.Loading;
                // An invalid email ends loading immediately and sends no reset request.
                if (!StringUtils.IsValidEmail(aEmail))
                {
                    AlertMessage.Display(new Error { ErrorType = Communication.Galaxie.ErrorType.InvalidEmailAddress });
                    Status = LoadingStatus.Done;
                    return;
                }

                //Send request
                Promise<StingrayVoid, Error> promise = remoteQuery.GalaxieOperatorResetPassword(aEmail);
                promise.OnThen += @void =>
                {
                    Status = LoadingStatus.Done;
                    DialogPresenter.Show(
                        new StyledDialogBuilder()
                        .AddDialogIcon(DialogIconType.WarningEmail)
                        .SetIsDismissible(false)
                        .SetTitle(Strings.LoginPasswordAssistance)
                        .SetMessage(Strings.LoginCheckYourInbox)
                        .AddButton(basicOkButton)
                        .Build());
                };
                promise.OnOtherwise += error =>
                {
                    Status = LoadingStatus.Done;
                    ShowGenericError(error);
                };
            }
        }

        public void SendLogOnCommand(string aEmail, string aPassword)
        {
            // Gated on EnableCommand rather than TryToExecuteCommand, unlike the reset command
            // above.
            if (EnableCommand)
            {
                if (!StringUtils.IsValidEmail(aEmail))
                {
                    AlertMessage.Display(new Error { ErrorType = Communication.Galaxie.ErrorType.InvalidEmailAddress });
                    return;
                }
                // A null or empty password shows the missing-information dialog without changing
                // Status.
                if (string.IsNullOrEmpty(aPassword))
                {
                    DialogPresenter.Show(
                        new StyledDialogBuilder()
                        .AddDialogIcon(DialogIconType.WarningInvalidInformation)
                        .SetIsDismissible(false)
                        .SetMessage(Strings.MissingInformationText)
                        .AddButton(basicOkButton)
                        .Build());
                    return;
                }

                // Loading is set only after both checks pass.
                Status = LoadingStatus.Loading;
                LogOnGalaxie(aEmail, aPassword);
            }
        }

        private void LogOnGalaxie(string aEmail, string aPassword)
        {
            Promise<StingrayVoid, Error> promise = AccountManager.LogOn(aEmail, aPassword);
            promise.OnThen += _ =>
            {
                Status = LoadingStatus.Done;
                LogOnNavigation.ContinueLogOnNavigation();
            };
            promise.OnOtherwise += (Error error) =>
            {
                // Clears the account manager's in-progress flag so that a later log-on attempt is
                // not treated as still running.
                AccountManager.IsAccountLoginInProcess = false;
                Status = LoadingStatus.Done;
                ShowGenericError(error);
            };
            // OnAlways saves the email after success or failure, so even a failed attempt prefills
            // the field next time.
            promise.OnAlways += () => StoreLastUsedEmail(aEmail);
        }

        /// <summary>
        /// Writes the address to settings and persists it at once.
        /// </summary>
        private void StoreLastUsedEmail(string email)
        {
            appSettings.LastUsedEmailAddress = email;
            appSettings.StoreSettings();
        }
    }
}
