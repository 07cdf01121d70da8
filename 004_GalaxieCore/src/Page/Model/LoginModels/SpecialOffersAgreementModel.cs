/*
 * Drives the page where the user opts in or out of special offers during sign-up. Choosing an
 * option sends the marketing preferences through the account manager and shows loading while the
 * request runs. A successful send continues the log-on navigation, and a failed one ends loading
 * and shows the error. The pending request is cancelled when the model is disposed.
 */
using Communication.Galaxie;


using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Data;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;

namespace Galaxie.Core.Page.Model.LoginModels
{
    public class SpecialOffersAgreementModel : LoadModel
    {
        readonly IAccountManager accountManager;
        readonly IAlertMessage alertMessage;
        readonly ICommandManager commandManager;
        readonly ILogOnNavigation logOnNavigation;
        Promise<StingrayVoid, Error> sendPromise;
        
        public SpecialOffersAgreementModel(IUIThreadQueue uiThread, ICommandManager commandManager, IAccountManager accountManager,
                                           ILogOnNavigation logOnNavigation, IAlertMessage alertMessage) : base(uiThread)
        {
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.commandManager = InstanceHolder.Hold(commandManager);
        }

        /// <summary>
        /// Two entries are always sent: CsEmail follows the user's choice, and CommercialEmail is
        /// always unsubscribed. For example, agreeing sends CsEmail=true and CommercialEmail=false.
        /// </summary>
        public void CommandSelectSpecialOffer(bool specialOffersAgreement)
        {   
            if (TryToExecuteCommand() == true)
            {
                Status = LoadingStatus.Loading;          
                var customerAdvisorEmailInfo = new MailingListInfo
                {
                    IsSubscribed = specialOffersAgreement,
                    MailingList = MailingListType.CsEmail
                };

                var commercialEmailInfo = new MailingListInfo
                {
                    IsSubscribed = false,
                    MailingList = MailingListType.CommercialEmail
                };

                sendPromise = accountManager.SendMarketingPreferences(new[] { customerAdvisorEmailInfo, commercialEmailInfo });

                // Status is not reset on success; it stays Loading while navigation moves on.
                sendPromise.OnThen += OnSuccess;
                sendPromise.OnOtherwise += OnPromiseError;
            }
        }

        public void GoToContactUsInfo()
        {
            if (TryToExecuteCommand())
            {
                commandManager.NavigateToContactUsInfo(ContactUsGoBackPage.Signup);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                sendPromise?.Cancel();
                sendPromise = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Ends the loading state so the page can be used again, then shows the error through the
        /// alert service.
        /// </summary>
        private void OnPromiseError(Error error)
        {
            Status = LoadingStatus.Done;
            alertMessage.Display(error);
        }

        private void OnSuccess(StingrayVoid obj)
        {
            logOnNavigation.ContinueLogOnNavigation();
        }
    }
}
