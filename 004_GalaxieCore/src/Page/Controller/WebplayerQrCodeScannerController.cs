/*
 * Drives a web player QR code scanning page, with the controller acting as the scanner behaviour's
 * delegate. The model logs each scan attempt, and each scan result is queued on the UI thread for
 * the model to analyse as a web player QR code deep link. OnCreateBehaviour gives the behaviour
 * the toast layer, sets the delegate and registers the behaviour. SetupView wires the scan button
 * and the scanner's texts. A scan only starts while the account's session info has a Suid.
 */
using System;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Cyrodor.QRScanner.Core;
using Stingray.UI.Behavior;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Threading;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class WebplayerQrCodeScannerController : GalaxieController<WebplayerCodeDetectModel, IWebPlayerQRCodeScannerView>, IQRScannerDelegate
	{
		private readonly IAccount account;
		private readonly ILayerService layerService;
		private readonly IUIThreadQueue uiThread;

		public WebplayerQrCodeScannerController(WebplayerCodeDetectModel model, IWebPlayerQRCodeScannerView viewHolder, ControllerConstructorParams constructorParams, IQRCodeScannerBehavior qrCodeScannerBehavior, ILayerService layerService, IUIThreadQueue uiThread, IAccount account) : base(model, viewHolder, constructorParams)
		{
			QrCodeScannerBehavior = InstanceHolder.Hold(qrCodeScannerBehavior);
			this.layerService = InstanceHolder.Hold(layerService);
			this.uiThread = InstanceHolder.Hold(uiThread);
			this.account = InstanceHolder.Hold(account);
		}

		public override string Title => Strings.SettingsWebPlayer;
		public void OnScanAttempt()
		{
			Model.LogScanAttempt();
		}

		public void OnScanResult(string result)
		{
			// Analysis is queued on the UI thread rather than run inside the delegate call.
			uiThread.Call(() => Model?.CommandAnalyzeScanResult(result, DeepLinkActionType.WebplayerQrCode));
		}

		protected IQRCodeScannerBehavior QrCodeScannerBehavior { get; }

		protected override void OnCreateBehaviour()
		{
			base.OnCreateBehaviour();

			QrCodeScannerBehavior.Layer = layerService.GetLayer("toast_layer");
			QrCodeScannerBehavior.Delegate = this;

			AddBehaviour(QrCodeScannerBehavior);
		}
		
		protected override void SetupView()
		{
			base.SetupView();

			ViewHolder.ScanButton.SetClickAction(Scan, true);

			QrCodeScannerBehavior.TopText = Strings.QrCodeScannerTopLine;
			QrCodeScannerBehavior.BottomText = Strings.QrCodeScannerBottomLine;
			QrCodeScannerBehavior.FlashButtonText = Strings.ScannerFlash;
			QrCodeScannerBehavior.CancelButtonText = Strings.CancelLabel;

			// On tablets the view's background colour is set to white, and the return skips the
			// page Background used on other devices.
			if (DeviceUtils.IsTablet)
			{
				View.BackgroundColor = Constant.UI.Colors.White;
				return;
			}

			Background = Background.White;
		}

		private void Scan()
		{
			if (account.SessionInfo?.Suid != null)
			{
				QrCodeScannerBehavior.ScanBarcode();
			}
		}
	}
}
