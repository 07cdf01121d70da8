/*
 * Creates an account by upgrading the current guest to an email/password user; the external
 * sign-in services are passed to the ExternalLoginModel base. SendCreateAccountCommand validates
 * the email and the password rule before calling GuestUpgradeToUserPass. It keeps only the latest
 * request, cancelling any earlier one first. Success stores the email, runs OnLoginDoneAction,
 * marks the account as created and continues log-on navigation. Dispose cancels a pending request.
 */
using System.Text.RegularExpressions;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Communication.Galaxie.Model;
using Stingray.UI.Controller;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class CreateAccountModel : ExternalLoginModel
    {
        private readonly IAppSettings appSettings;
        private readonly ICommandManager commandManager;
        /// <summary>
        /// Lookaheads require at least 8 characters, a digit and an ASCII letter: "abcdefg1"
        /// matches, "abcdefgh" fails (no digit), and "abc1" fails (too short).
        /// </summary>
        private readonly Regex passwordRegex = new Regex("^.*(?=.{8,})(?=.*\\d)(?=.*[a-zA-Z]).*$");
     
        /// <summary>
        /// Kept so that a repeated submit or Dispose can cancel the request still in flight.
        /// </summary>
        private Promise<StingrayVoid, Error> sendPromise;

        public CreateAccountModel(IUIThreadQueue uiThread, IAppSettings settings, ILogOnNavigation logOnNavigation,
            ICommandManager commandManager, IAccountManager accountManager, IAccount account,
            IAlertMessage alertMessage,
            IDialogPresenter dialogPresenter, ILogEvents logEvents, IFacebookLoginManager facebookLoginManager, 
            IAppleSignInController appleSignInController) : base(uiThread, accountManager, account, logEvents, logOnNavigation, dialogPresenter, alertMessage, facebookLoginManager, appleSignInController)
        {
            appSettings = InstanceHolder.Hold(settings);
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        public bool AccountCreated { get; private set; }

        /// <summary>
        /// Page identifier supplied to the base class.
        /// </summary>
        protected override string FromPage
        {
            get { return "CreateAccount"; }
        }

        public void CommandSignIn()
        {
            if (TryToExecuteCommand())
            {
               commandManager.NavigateToLogOn();
            }
        }

        public void GoToEULA()
        {
            if (TryToExecuteCommand())
            {
                commandManager.NavigateToEULA();
            }
        }

        public void GoToPrivacyPolicy()
        {
            if (TryToExecuteCommand())
            {
                commandManager.NavigateToPrivacy();
            }
        }

        /// <summary>
        /// Returns true only on the invalid-password path; every other path, including one that
        /// starts the request, returns false.
        /// </summary>
        public bool SendCreateAccountCommand(string email, string password)
        {
            if (TryToExecuteCommand())
            {
                Status = LoadingStatus.Loading;

                if (!StringUtils.IsValidEmail(email))
                {
                    // An invalid email shows an alert and ends loading without contacting the
                    // server.
                    AlertMessage.Display(new Error {ErrorType = Communication.Galaxie.ErrorType.InvalidEmailAddress});
                    Status = LoadingStatus.Done;
                }
                else if (!IsValidPassword(password))
                {
                    Status = LoadingStatus.Done;
                    AlertMessage.Display(new Error { ErrorType = Communication.Galaxie.ErrorType.InvalidPassword });
                    return true;
                }
                else
                {
                    // Cancels any earlier request so that only the newest one's callbacks update
                    // the page.
                    sendPromise?.Cancel();
                    if (IsDisposed)
                    {
                        return false;
                    }

                    sendPromise = AccountManager.GuestUpgradeToUserPass(email, password);
                    sendPromise.OnThen += @void =>
                    {
                        // Results arriving after disposal are ignored.
                        if (IsDisposed)
                        {
                            return;
                        }

                        Status = LoadingStatus.Done;
                        // The email is persisted before navigation, so a later log-on page can
                        // prefill it.
                        appSettings.LastUsedEmailAddress = email;
                        appSettings.StoreSettings();
                        OnLoginDoneAction?.Invoke();
                        AccountCreated = true;
                        // Set before ContinueLogOnNavigation so the next navigation step can read
                        // it.
                        LogOnNavigation.ShouldSuggestAccountCreationOrUpgrade = true;
                        LogOnNavigation.ContinueLogOnNavigation();
                    };
                    sendPromise.OnOtherwise += error =>
                    {
                        if (IsDisposed)
                        {
                            return;
                        }

                        Status = LoadingStatus.Done;
                        ShowGenericError(error);
                    };
                }
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancelling on dispose stops a pending request from calling back into this model.
                sendPromise?.Cancel();
                sendPromise = null;
            }

            base.Dispose(disposing);
        }

        private bool IsValidPassword(string password)
        {
            // A null password fails without running the regex.
            return password != null && passwordRegex.Match(password).Success;
        }
    }
}
