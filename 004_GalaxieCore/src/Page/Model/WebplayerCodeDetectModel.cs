using Communication.Galaxie.Model;
using Communication.Segment;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Model
{
	/// <summary>
	/// Web player variant of the scanner: the code read from the web player's QR code links that
	/// player to the signed-in account; the page closes once it is done.
	/// </summary>
	public class WebplayerCodeDetectModel : QRCodeScannerModel
	{
		private readonly ICommandManager commandManager;
		private readonly IRemoteQuery remoteQuery;

		public WebplayerCodeDetectModel(IUIThreadQueue uiThread, ICommandManager commandManager, IAccount account,
			IRemoteQuery remoteQuery, ILogEvents logEvents, IDialogPresenter dialogPresenter, IAlertMessage alertMessage,
			IDeepLinkManager deepLinkManager, ISegmentLogger segmentLogger)
			: base(uiThread, account, logEvents, dialogPresenter, alertMessage, deepLinkManager, segmentLogger)
		{
			this.commandManager = InstanceHolder.Hold(commandManager);
			this.remoteQuery = InstanceHolder.Hold(remoteQuery);
		}

		protected override string LogEventPage => "WebPlayer";

		protected override void OnScanFail(Error error)
		{
		}

		protected override void OnScanSuccess()
		{
			commandManager.NavigateBack();
		}

		protected override Promise<StingrayVoid, Error> ProcessCode(string code)
		{
			return remoteQuery.AuthenticateDeviceQrCode(code);
		}
	}
}
