/*
 * Links an account to an auto-detected provider and selects a permanent profile, turning
 * callback-based promises into tasks that complete with true on success and false on failure. Both
 * operations store their promise in one shared field, so starting a link cancels whatever promise
 * is pending, and disposal cancels and clears it. A successful link is recorded as a
 * "Preauthorization" page event carrying the provider id. A failed link logs the error and shows a
 * non-dismissible alert dialog whose button records the cancellation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Communication.Galaxie.Model;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Dialog;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Account
{
    internal class AccountLinker : IAccountLinker
    {
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;
        private readonly IDialogPresenter dialogPresenter;
        private readonly ILogEvents logEvents;
        private readonly IProfileManager profileManager;
        private readonly IUIThreadQueue uiThread;
        /// <summary>
        /// Holds only the latest promise from either operation; each new call overwrites it, so
        /// only that one can be cancelled here.
        /// </summary>
        private Promise<StingrayVoid, Error> promise;

        public AccountLinker(IAccountManager accountManager, IDialogPresenter dialogPresenter, ILogEvents logEvents, IProfileManager profileManager, IAlertMessage alertMessage, IUIThreadQueue uiThread)
        {
            this.accountManager = accountManager ?? throw new ArgumentNullException(nameof(accountManager));
            this.dialogPresenter = dialogPresenter ?? throw new ArgumentNullException(nameof(dialogPresenter));
            this.logEvents = logEvents ?? throw new ArgumentNullException(nameof(logEvents));
            this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
            this.alertMessage = alertMessage ?? throw new ArgumentNullException(nameof(alertMessage));
            this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
        }

        public void LogAutoDetectedProviderAuthorizationCancelled(string providerId, string pageId)
        {
            var stringItem = new LogEventStringItem("Cancel");
            var logEventItem = new LogEventStringItem("operatorId", providerId);
            logEvents.MakePageEventLogEvent(pageId, "Preauthorization",
                new List<ILogEventItem> { stringItem, logEventItem });
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public Task<bool> SelectPermanentProfile()
        {
            var tcs = new TaskCompletionSource<bool>();
            // The promise is created and its handlers attached inside the posted action, so the
            // returned task stays pending until the queue runs it and the profile manager answers;
            // an error yields false and then shows the alert.
            uiThread.Post(() =>
            {
                promise = profileManager.SelectPermanentProfile();
                promise.OnThen += @void =>
                {
                    tcs.TrySetResult(true);
                };
                promise.OnOtherwise += err =>
                {
                    tcs.TrySetResult(false);
                    alertMessage.Display(err);
                };
            });
            return tcs.Task;
        }

        public Task<bool> TryToLinkAutoDetectedProvider(string providerId, string pageId)
        {
            // Cancelling first lets a new link attempt replace whatever was pending, including a
            // profile selection still in progress.
            promise?.Cancel();
            var tcs = new TaskCompletionSource<bool>();
            promise = accountManager.LinkWithAutoDetectedProvider(providerId);
            // TrySetResult is used instead of SetResult, so a handler firing after the task is
            // already complete does not throw.
            promise.OnThen += @void =>
            {
                OnLinkAccountSuccess(providerId, pageId);
                tcs.TrySetResult(true);
                return;
            };
            promise.OnOtherwise += err =>
            {
                OnLinkAccountFail(err, providerId, pageId);
                tcs.TrySetResult(false);
            };
            return tcs.Task;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the public Dispose path reaches the promise; with false, nothing is touched.
            if (!disposing) return;
            promise?.Cancel();
            promise = null;
        }

        protected void OnLinkAccountFail(Error error, string providerId, string pageId)
        {
            Logs.Info("OnFail - Error : " + error.ErrorType + ", message : " + error.Message, "galaxie_ui");
            var dialogBuilder = new StyledDialogBuilder()
                .AddDialogIcon(DialogIconType.Alert)
                .SetIsDismissible(false)
                .SetMessage(Strings.PreauthorizationGenericError)
                .AddButton(new DialogButton(Strings.OKLabel, DialogButtonStyle.Cancel, () =>
                {
                    // Because the dialog cannot be dismissed, pressing OK is the only way out, so
                    // every shown failure dialog logs the cancel event for this provider and page
                    // once closed.
                    LogAutoDetectedProviderAuthorizationCancelled(providerId, pageId);
                }));
            dialogPresenter.Show(dialogBuilder.Build());
        }


        /// <summary>
        /// Builds the same two-item event as the cancellation log, but with "Success" as the
        /// outcome.
        /// </summary>
        private void OnLinkAccountSuccess(string providerId, string pageId)
        {
            var stringItem = new LogEventStringItem("Success");
            var logEventItem = new LogEventStringItem("operatorId", providerId);
            logEvents.MakePageEventLogEvent(pageId, "Preauthorization",
                new List<ILogEventItem> { stringItem, logEventItem });
        }
    }
}
