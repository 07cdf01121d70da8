/*
 * Base for login pages that offer Facebook and Apple sign-in. Each path ends in one account
 * request: a logged-in account is upgraded from guest, otherwise a new log-on is made. Facebook
 * runs through facebookLoginManager, which calls back through the IFacebookLoginDelegate methods.
 * Apple awaits an authorization code. Each outcome logs a Success, Cancel or Fail page event, and
 * most outcomes end in ResetStatusAndLoginButton. That call clears the in-progress flag, sets
 * status to Done and re-enables the command gate taken by TryToExecuteCommand. managerLock guards
 * facebookLoginManager, which Dispose sets to null so that late callbacks stop touching it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Stingray.UI.Controller;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using DialogIconHelper = Galaxie.Core.Page.Dialog.DialogIconHelper;
using DialogIconType = Galaxie.Core.Page.Dialog.DialogIconType;

namespace Galaxie.Core.Page.Model
{
    public abstract class ExternalLoginModel : LoadModel, IFacebookLoginDelegate
    {
        public static string FacebookPermission => "email";

        private readonly ILogEvents logEvents;

        /// <summary>
        /// Guards reads and writes of facebookLoginManager between UI calls, promise callbacks and
        /// Dispose.
        /// </summary>
        private readonly object managerLock = new object();

        private bool externalLoginInProgress;

        private IFacebookLoginManager facebookLoginManager;

        /// <summary>
        /// The pending Facebook account request. ResetConnect cancels it and clears it.
        /// </summary>
        private Promise<StingrayVoid, Error> loginPromise;

        protected ExternalLoginModel(
            IUIThreadQueue uiThread,
            Account.IAccountManager accountManager,
            IAccount account,
            ILogEvents logEvents,
            Command.ILogOnNavigation logOnNavigation,
            IDialogPresenter dialogPresenter,
            IAlertMessage alertMessage,
            IFacebookLoginManager facebookLoginManager,
            IAppleSignInController appleSignInController)
            : base(uiThread)
        {
            LogOnNavigation = InstanceHolder.Hold(logOnNavigation);
            AccountManager = InstanceHolder.Hold(accountManager);
            AlertMessage = InstanceHolder.Hold(alertMessage);
            DialogPresenter = InstanceHolder.Hold(dialogPresenter);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.facebookLoginManager = InstanceHolder.Hold(facebookLoginManager);
            Account = InstanceHolder.Hold(account);
            AppleSignInController = InstanceHolder.Hold(appleSignInController);
        }

        public bool CanSignInWithApple => AppleSignInController.IsCompatible;

        /// <summary>
        /// Raises a property change only when the value really changes, so setting the same value
        /// twice notifies once.
        /// </summary>
        public bool ExternalLoginInProgress
        {
            get => externalLoginInProgress;
            internal set
            {
                if (value == externalLoginInProgress)
                { return; }

                externalLoginInProgress = value;
                NotifyPropertyChanged(nameof(ExternalLoginInProgress));
            }
        }

        /// <summary>
        /// Invoked after a Facebook login succeeds. The Apple success path does not call it.
        /// </summary>
        public Action OnLoginDoneAction { get; set; }

        /// <summary>
        /// TryToExecuteCommand blocks repeated taps until ResetEnableCommand runs in
        /// ResetStatusAndLoginButton.
        /// </summary>
        public void LogInWithFacebook()
        {
            if (TryToExecuteCommand())
            {
                lock (managerLock)
                { facebookLoginManager.CommandLogInFacebook(this); }

                LogFacebookNavigation();
            }
        }

        /// <summary>
        /// If the Facebook request already reports resolved when the page comes back, the loading
        /// state and button are reset.
        /// </summary>
        public override void Resume()
        {
            base.Resume();
            if (loginPromise != null && loginPromise.IsResolved())
            { ResetStatusAndLoginButton(); }
        }

        /// <summary>
        /// This is async void, so a caller cannot await it or see its exceptions. Cancelling the
        /// Apple prompt takes the cancel path, and any other failure shows an error dialog. In both
        /// cases code stays null and no account request is made.
        /// </summary>
        public async void SignInWithApple()
        {
            if (TryToExecuteCommand())
            {
                Status = LoadingStatus.Loading;
                LogAppleNavigation();
                var logInTask = AppleSignInController.TryGetAuthorizationCode();
                string code = null;
                try
                { code = await logInTask; }
                catch (TaskCanceledException)
                { CancelAppleLogIn(); }
                catch (Exception)
                {
                    DialogPresenter.Show(DialogIconHelper
                    .AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningApple)
                    .SetIsDismissible(false)
                    .SetTitle(Strings.LoginErrorTitle)
                    .SetMessage(Strings.LoginErrorAppleSystem)
                    .AddButton(new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.Accept)).Build());
                    OnAppleLoginError();
                }

                if (code != null)
                {
                    // If the account is already logged in (a guest), the Apple identity is
                    // attached to it by an upgrade instead of starting a new log-on.
                    var logInPromise = Account.IsLoggedIn
                    ? AccountManager.GuestUpgradeToApple(code)
                    : AccountManager.AppleLogOn(code);
                    logInPromise.OnThen += _ => OnAppleLoginDone();
                    logInPromise.OnOtherwise += error =>
                    {
                        OnAppleLoginError();
                        ShowGenericError(error);
                    };
                }
            }
        }

        protected IAccount Account { get; }

        protected Account.IAccountManager AccountManager { get; }

        protected IAlertMessage AlertMessage { get; }

        protected IAppleSignInController AppleSignInController { get; }

        protected IDialogPresenter DialogPresenter { get; }

        protected Command.ILogOnNavigation LogOnNavigation { get; }

        /// <summary>
        /// Clearing the manager under the lock makes later Facebook promise callbacks return early.
        /// ResetConnect then cancels any pending request.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (managerLock)
                { facebookLoginManager = null; }

                ResetConnect();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Changes the passed error in place: email errors are reported as
        /// LegacyExternalAuthenticationError. If AlertMessage.Display returns false, a generic
        /// login error dialog is shown instead.
        /// </summary>
        protected void ShowGenericError(Error error)
        {
            if (error.ErrorType == ErrorType.EmailInvalid || error.ErrorType == ErrorType.EmailNullOrEmpty)
            { error.ErrorType = ErrorType.LegacyExternalAuthenticationError; }

            if (!AlertMessage.Display(error))
            {
                DialogPresenter.Show(DialogIconHelper
                .AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningGeneric)
                .SetIsDismissible(false)
                .SetTitle(Strings.LoginErrorTitle)
                .SetMessage(Strings.LoginErrorMessage)
                .AddButton(new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.Accept)).Build());
            }
        }

        private void CancelAppleLogIn()
        {
            var actionItem = new LogEventStringItem("Cancel");
            logEvents.MakePageEventLogEvent("AppleLogOn", "Apple",
            new List<ILogEventItem>() { actionItem });
            ResetStatusAndLoginButton();
        }

        private void CancelFacebookLogIn()
        {
            var actionItem = new LogEventStringItem("Cancel");
            logEvents.MakePageEventLogEvent("FacebookLogOn", "Facebook",
                new List<ILogEventItem>() { actionItem });
            ResetStatusAndLoginButton();
        }

        private void LogAppleNavigation()
        {
            if (TryToExecuteCommand())
            {
                ExternalLoginInProgress = true;
                logEvents.MakePageNavigationLogEvent(FromPage, "AppleLogOn");
            }
        }

        private void LogFacebookNavigation()
        {
            if (TryToExecuteCommand())
            {
                ExternalLoginInProgress = true;
                logEvents.MakePageNavigationLogEvent(FromPage, "FacebookLogOn");
            }
        }

        private void OnAppleLoginDone()
        {
            var actionItem = new LogEventStringItem("Success");
            logEvents.MakePageEventLogEvent("AppleLogOn", "Apple",
            new List<ILogEventItem>() { actionItem });
            ResetStatusAndLoginButton();
            LogOnNavigation.ContinueLogOnNavigation();
        }

        private void OnAppleLoginError()
        {
            var actionItem = new LogEventStringItem("Fail");
            logEvents.MakePageEventLogEvent("AppleLogOn", "Apple",
            new List<ILogEventItem>() { actionItem });
            ResetStatusAndLoginButton();
        }

        void IFacebookLoginDelegate.OnFacebookAuthenticationError()
        {
            var actionItem = new LogEventStringItem("Fail");
            logEvents.MakePageEventLogEvent("FacebookLogOn", "Facebook",
                new List<ILogEventItem>() { actionItem });

            ResetStatusAndLoginButton();
        }

        /// <summary>
        /// Offers to try Facebook again when the email was not granted. OK starts LogInWithFacebook
        /// again after a 300 delay on the UI thread, and Cancel logs a cancel and resets the
        /// button.
        /// </summary>
        void IFacebookLoginDelegate.OnFacebookAuthenticationWithoutEmail()
        {
            var dialogBuilder = DialogIconHelper
                .AddDialogIcon(new StyledDialogBuilder(), DialogIconType.WarningInvalidInformation)
                .SetIsDismissible(false)
                .SetMessage(Strings.FacebookMissingEmailPermissionMessage);
            dialogBuilder.AddButton(new DialogButton(Stingray.UI.StingrayStrings.OK, DialogButtonStyle.Accept, () =>
            {
                Action newLoginAttempt = LogInWithFacebook;
                UIThread.PostDelayed(newLoginAttempt, 300);
            }));
            dialogBuilder.AddButton(
                new DialogButton(Strings.CancelLabel, DialogButtonStyle.Cancel, CancelFacebookLogIn));
            DialogPresenter.Show(dialogBuilder.Build());
        }

        void IFacebookLoginDelegate.OnFacebookLoginCancel()
        {
            CancelFacebookLogIn();
        }

        /// <summary>
        /// After a successful account request, the Facebook session held by the manager is logged
        /// out. If the model was disposed, the method returns first, so neither OnLoginDoneAction
        /// nor navigation runs.
        /// </summary>
        private void OnFacebookLoginDone(StingrayVoid stingrayVoid)
        {
            var actionItem = new LogEventStringItem("Success");
            logEvents.MakePageEventLogEvent("FacebookLogOn", "Facebook",
                new List<ILogEventItem>() { actionItem });

            lock (managerLock)
            {
                if (facebookLoginManager == null)
                { return; }

                facebookLoginManager.CommandLogOutFacebook();
            }

            OnLoginDoneAction?.Invoke();
            LogOnNavigation.ContinueLogOnNavigation();
        }

        /// <summary>
        /// The manager has produced a token. Any earlier request is cancelled before the new one is
        /// stored, so only one set of callbacks stays live.
        /// </summary>
        void IFacebookLoginDelegate.OnFacebookLogOnComplete(string token)
        {
            Status = LoadingStatus.Loading;
            ResetConnect();

            loginPromise = Account.IsLoggedIn
                ? AccountManager.GuestUpgradeToFacebook(token)
                : AccountManager.FacebookLogOn(token);
            loginPromise.OnThen += OnFacebookLoginDone;
            loginPromise.OnOtherwise += OnFacebookPromiseError;
        }

        /// <summary>
        /// Page name recorded as the origin of the navigation log events.
        /// </summary>
        protected abstract string FromPage { get; }

        /// <summary>
        /// Shows the error and logs out the Facebook session. If the model was already disposed, it
        /// returns before resetting the button.
        /// </summary>
        private void OnFacebookPromiseError(Error error)
        {
            var actionItem = new LogEventStringItem("Fail");
            logEvents.MakePageEventLogEvent("FacebookLogOn", "Facebook",
                new List<ILogEventItem>() { actionItem });

            ShowGenericError(error);
            lock (managerLock)
            {
                if (facebookLoginManager == null)
                { return; }
                facebookLoginManager.CommandLogOutFacebook();
            }

            ResetStatusAndLoginButton();
        }

        private void ResetConnect()
        {
            loginPromise?.Cancel();
            loginPromise = null;
        }

        /// <summary>
        /// Puts the page back in its idle state so another login can be started.
        /// </summary>
        private void ResetStatusAndLoginButton()
        {
            ExternalLoginInProgress = false;
            Status = LoadingStatus.Done;
            ResetEnableCommand();
        }
    }
}
