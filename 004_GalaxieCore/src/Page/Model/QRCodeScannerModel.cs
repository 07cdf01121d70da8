/*
 * Runs the code entry flow for a page. A scan result is parsed as a deep link, and a matching QR
 * code link passes its code to CommandEnterCode, which typed codes also use. CommandEnterCode sets
 * loading and starts the subclass's ProcessCode request. Both answer handlers clear the pending
 * request, end loading and call the subclass hook. Scan failures are logged to both trackers and
 * shown in a dialog.
 */
using System;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Galaxie.Core.Service;
using Stingray.UI.Dialog;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Provider = Galaxie.Core.Data.Model.Provider;

namespace Galaxie.Core.Page.Model
{
	/// <summary>
	/// Base of the pages that take a code, typed or read from a scanned QR code link, and send it to the
	/// server. Subclasses choose the call (ProcessCode) and what follows success or failure.
	/// </summary>
	public abstract class QRCodeScannerModel : LoadModel
	{
		/// <summary>
		/// The request in flight, kept so Dispose can cancel it; cleared once the server answers.
		/// </summary>
		private Promise<StingrayVoid, Error> processPromise;

		protected QRCodeScannerModel(IUIThreadQueue uiThread, IAccount account, ILogEvents logEvents,
			IDialogPresenter dialogPresenter, IAlertMessage alertMessage, IDeepLinkManager deepLinkManager,
			ISegmentLogger segmentLogger) : base(uiThread)
		{
			Account = InstanceHolder.Hold(account);
			LogEvents = InstanceHolder.Hold(logEvents);
			DialogPresenter = InstanceHolder.Hold(dialogPresenter);
			AlertMessage = InstanceHolder.Hold(alertMessage);
			DeepLinkManager = InstanceHolder.Hold(deepLinkManager);
			SegmentLogger = InstanceHolder.Hold(segmentLogger);
		}

		public AuthorizationMode Mode { get; set; }

		public Provider SelectedProvider { get; set; }

		protected IAccount Account { get; }

		protected IAlertMessage AlertMessage { get; }

		protected IDeepLinkManager DeepLinkManager { get; }

		protected IDialogPresenter DialogPresenter { get; }

		protected ILogEvents LogEvents { get; }

		/// <summary>Page name used in the page event logs.</summary>
		protected abstract string LogEventPage { get; }

		protected ISegmentLogger SegmentLogger { get; }

		/// <summary>Reads the code from a scanned link; only a link of the expected type is accepted.</summary>
		public void CommandAnalyzeScanResult(string result, DeepLinkActionType expectedActionType)
		{
			DeepLinkAction action = null;
			// An empty result skips parsing, and a UriFormatException from HandleUrl is swallowed;
			// both leave action null and reach the failure branch.
			try
			{
				if (!string.IsNullOrEmpty(result))
					action = DeepLinkManager.HandleUrl(result);
			}
			catch (UriFormatException)
			{
				action = null;
			}

			// All three checks must pass: a QR code link of another action type, or one with an
			// empty code, is rejected like an unreadable string.
			if (action is DeepLinkQrCode qrCodeAction && action.ActionType == expectedActionType && !string.IsNullOrEmpty(qrCodeAction.Code))
			{
				CommandEnterCode(qrCodeAction.Code);
				return;
			}

			SegmentLogger.Track(new LogQrCodeScanFailed(QrCodeScanFailedReason.Unknown));
			LogEvents.MakePageEventLogEvent(LogEventPage, "ScanFailed", null);
			DialogPresenter.Show(new StyledDialogBuilder()
				.SetTitle(Strings.PairingCodeInvalidCode)
				.AddButton(new DialogButton(Strings.OKLabel, DialogButtonStyle.DefaultAction, null))
				.Build());
		}

		/// <summary>Sends the code; the page shows the loader until the server answers.</summary>
		public void CommandEnterCode(string code)
		{
			// An empty code returns silently, with no log or dialog; a false TryToExecuteCommand
			// also drops the code, and no request starts.
			if (string.IsNullOrEmpty(code) || !TryToExecuteCommand())
				return;

			// Loading is set before the request starts, so the loader shows at once.
			Status = LoadingStatus.Loading;
			processPromise = ProcessCode(code);
			// The handlers are attached to the promise ProcessCode returns, and either outcome
			// ends the loading state.
			processPromise.OnThen += OnProcessCodeSuccess;
			processPromise.OnOtherwise += OnProcessCodeFail;
		}

		public void LogScanAttempt()
		{
			SegmentLogger.Track(new LogQrCodeScanStarted());
			LogEvents.MakePageEventLogEvent(LogEventPage, "ScanAttempt", null);
		}

		protected abstract void OnScanFail(Error error);

		protected abstract void OnScanSuccess();

		protected abstract Promise<StingrayVoid, Error> ProcessCode(string code);

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				processPromise?.Cancel();
				processPromise = null;
			}
			base.Dispose(disposing);
		}

		private void OnProcessCodeFail(Error error)
		{
			processPromise = null;
			Status = LoadingStatus.Done;
			// The subclass hook runs before the error alert, and loading is already Done for both.
			OnScanFail(error);
			AlertMessage.Display(error);
		}

		private void OnProcessCodeSuccess(StingrayVoid result)
		{
			// Cleared first so a later Dispose does not cancel a finished request.
			processPromise = null;
			Status = LoadingStatus.Done;
			SegmentLogger.Track(new LogQrCodeScanSucceeded());
			OnScanSuccess();
		}
	}
}
