/*
 * Links the account from a scanned pairing code by overriding three hooks of QRCodeScannerModel:
 * ProcessCode hands the code to the account manager, and OnScanSuccess and OnScanFail report the
 * result to analytics. Both reporting hooks map Mode the same way: PairingCode when Mode is
 * AuthorizationMode.PairingCode, and PairingCodeWithoutProximity for every other mode. On success
 * the current Mode is also passed on to the authentication-success navigation.
 */
using System.Collections.Immutable;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model.LoginModels.PairingCodeModels
{
    public class PairingCodeDetectModel : QRCodeScannerModel
    {
        private readonly IAccountManager accountManager;
        private readonly ICommandManager commandManager;
        private readonly ILogOnNavigation logOnNavigation;


        public PairingCodeDetectModel(IUIThreadQueue uiThread, ICommandManager commandManager, IAccount account,
            IAccountManager accountManager, ILogEvents logEvents,
            IDialogPresenter dialogPresenter, IAlertMessage alertMessage,
            IDeepLinkManager deepLinkManager, ISegmentLogger segmentLogger, ILogOnNavigation logOnNavigation)
            : base(uiThread, account, logEvents, dialogPresenter, alertMessage, deepLinkManager, segmentLogger)
        {
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.accountManager = InstanceHolder.Hold(accountManager);
            this.logOnNavigation = InstanceHolder.Hold(logOnNavigation);
        }

        protected override string LogEventPage => "PairingCode";

        /// <summary>
        /// The failure event carries the error type name, the error message and the id of the
        /// provider stored on the shared log-on navigation, so a provider must already be selected
        /// when a failure is reported.
        /// </summary>
        protected override void OnScanFail(Error error)
        {
            var operatorAuthorizationType = Mode == AuthorizationMode.PairingCode
                ? OperatorAuthorizationType.PairingCode
                : OperatorAuthorizationType.PairingCodeWithoutProximity;

            SegmentLogger.Track(new Communication.Segment.SegmentLogs.LogOperatorAuthorizationFailed(operatorAuthorizationType, error.ErrorType.ToString(),
                error.Message, logOnNavigation.SelectedProvider.Id));
        }

        /// <summary>
        /// The completed event is tracked before navigating away, so it is sent for the page that
        /// did the scan.
        /// </summary>
        protected override void OnScanSuccess()
        {
            var operatorAuthorizationType = Mode == AuthorizationMode.PairingCode
                ? OperatorAuthorizationType.PairingCode
                : OperatorAuthorizationType.PairingCodeWithoutProximity;

            SegmentLogger.Track(new Communication.Segment.SegmentLogs.LogOperatorAuthorizationCompleted(operatorAuthorizationType));
            commandManager.NavigateToAuthenticationSuccess(Mode);
        }

        /// <summary>
        /// The scanned text is passed through exactly as received, with no trimming or case change,
        /// and the link promise is returned unchanged for the base model to observe.
        /// </summary>
        protected override Promise<StingrayVoid, Error> ProcessCode(string code)
        {
            return accountManager.LinkWithPairingCode(code);
        }
    }
}
