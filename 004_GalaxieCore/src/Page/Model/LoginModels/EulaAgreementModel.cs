/*
 * Lets the user accept the EULA, with links to the EULA and privacy pages. Submitting logs a page
 * event and calls ApproveAgreements. After a successful approval, promiseAlreadySent is
 * remembered, so a later submit (for example after coming back to this page) skips the server call
 * and just continues log-on navigation.
 */
using Communication.Galaxie.Model;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Stingray.UI;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using System.Collections.Generic;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class EulaAgreementModel : LoadModel
	{
        private readonly IAccountManager accountManager;
        private readonly IAlertMessage alertMessage;
        private readonly ICommandManager commandManager;
        private readonly ILogEvents logEvents;
        private readonly ILogOnNavigation logOnNavigation;

        /// <summary>
        /// Set only after a successful approval; a failed request leaves it false, so the next
        /// submit sends the request again.
        /// </summary>
        private bool promiseAlreadySent;

		public EulaAgreementModel (IUIThreadQueue uiThread, ICommandManager commandManager, ILogEvents logEvents, IAccountManager accountManager,
			ILogOnNavigation logOnNavigation, IAlertMessage alertMessage) : base (uiThread)
		{
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.logEvents = InstanceHolder.Hold(logEvents);
			this.accountManager = InstanceHolder.Hold(accountManager);
			this.alertMessage = InstanceHolder.Hold(alertMessage);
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

        public void SubmitAgreementAndContinue()
        {
            if (TryToExecuteCommand())
            {
                //If user got here by pressing "Back" button, the promise was already sent and we don't need to send a new one.
                if (!promiseAlreadySent)
                {
                    Status = LoadingStatus.Loading;
                    
                    LogEventStringItem result = new LogEventStringItem("Success");
                    // The page event is recorded when the request is sent, before the server has
                    // answered.
                    logEvents.MakePageEventLogEvent("EulaAgreement", "Eula", new List<ILogEventItem> {result});
                    
                    Promise<StingrayVoid, Error> promise = accountManager.ApproveAgreements();

                    // Status stays Loading until one of these handlers runs.
                    promise.OnThen += OnPromiseSuccess;
                    promise.OnOtherwise += OnPromiseError;
                }
                else
                {
                    logOnNavigation.ContinueLogOnNavigation();
                }
            }
        }

        /// <summary>
        /// Ends loading and shows the error; the user stays on the page and can submit again.
        /// </summary>
        private void OnPromiseError(Error error)
        {
            Status = LoadingStatus.Done;
            alertMessage.Display(error);
        }

        /// <summary>
        /// Records the approval before continuing, so returning to this page will not send it
        /// again.
        /// </summary>
        private void OnPromiseSuccess(StingrayVoid @void)
        {
            Status = LoadingStatus.Done;
            promiseAlreadySent = true;
            logOnNavigation.ContinueLogOnNavigation();
        }
    }
}
