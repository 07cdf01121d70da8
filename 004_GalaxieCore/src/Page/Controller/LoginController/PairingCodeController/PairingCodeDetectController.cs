/*
 * Page for entering a pairing or authentication code, either typed into a field or scanned from a
 * QR code. The controller is its own QR scanner delegate: scan attempts are logged through the
 * model, and scan results are handed to the model for analysis as a PairingQrCode deep-link
 * action. The keyboard and scanner behaviours are injected, configured in OnCreateBehaviour and
 * registered with the controller, and the scanner draws on the layer named "toast_layer". Mode and
 * SelectedProvider read and write through to the model, and Mode also picks the page title.
 */
using System;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model.LoginModels.PairingCodeModels;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Cyrodor.QRScanner.Core;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController.PairingCodeController
{
    public class PairingCodeDetectController : GalaxieController<PairingCodeDetectModel, IPairingCodeDetectView>, IQRScannerDelegate
    {
        readonly KeyboardBaseBehavior     keyboardBehavior;
        readonly IQRCodeScannerBehavior   qrCodeScannerBehavior;
        readonly ILayerService            layerService;

        public PairingCodeDetectController(PairingCodeDetectModel model, IPairingCodeDetectView viewHolder, ControllerConstructorParams constructorParams, KeyboardBaseBehavior keyboardBehavior, IQRCodeScannerBehavior qrCodeScannerBehavior, ILayerService layerService) : base(model, viewHolder, constructorParams)
        {
            this.keyboardBehavior = InstanceHolder.Hold<KeyboardBaseBehavior>(keyboardBehavior);
            this.qrCodeScannerBehavior = InstanceHolder.Hold<IQRCodeScannerBehavior>(qrCodeScannerBehavior);
            this.layerService = InstanceHolder.Hold<ILayerService>(layerService);
        }

        /// <summary>
        /// PairingCode mode shows the pair-devices title, and every other mode shows the
        /// authentication title.
        /// </summary>
        public override string Title => Mode == AuthorizationMode.PairingCode ? Strings.PairDevices : Strings.AuthenticationPageTitle;

        public AuthorizationMode Mode
        {
            get => Model.Mode;
            set => Model.Mode = value;
        }

        public Data.Model.Provider SelectedProvider
        {
            get => Model.SelectedProvider;
            set => Model.SelectedProvider = value;
        }

        /// <summary>
        /// Scanner callback; only logs the attempt through the model.
        /// </summary>
        public void OnScanAttempt()
        {
            Model.LogScanAttempt();
        }

        public void OnScanResult(string result)
        {
            // Passes the raw scanned text on unchanged and tags it as a pairing QR code action.
            Model.CommandAnalyzeScanResult(result, DeepLinkActionType.PairingQrCode);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();

            // Initialized before AddBehaviour so the behaviour already knows the root view and the
            // single input it manages, the pairing code field.
            keyboardBehavior.Initialize(View, new IUIElement[] { ViewHolder.PairingCodeEditText });
            keyboardBehavior.AdjustMode = KeyboardAdjustMode.FITSYSTEMWINDOW;
            keyboardBehavior.Controller = this;

            AddBehaviour(keyboardBehavior);

            // The layer is looked up by name. Setting Delegate to this routes OnScanAttempt and
            // OnScanResult back to this controller.
            qrCodeScannerBehavior.Layer    = layerService.GetLayer("toast_layer");
            qrCodeScannerBehavior.Delegate = this;
            AddBehaviour(qrCodeScannerBehavior);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, so the header is shown again even if an earlier page hid it.
            NavigationController.Header.Visibility = Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();
            ViewHolder.ContinueButton.SetClickAction(EnterCode);
        }

        void EnterCode()
        {
            // The field is read when Continue is tapped, so the model gets whatever text is
            // present at that moment, with no checks here.
            Model.CommandEnterCode(ViewHolder.PairingCodeEditText.Text);
        }
    }
}
