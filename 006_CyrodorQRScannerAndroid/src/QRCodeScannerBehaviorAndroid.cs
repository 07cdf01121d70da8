/*
 * Android variant of the QR scanner behavior: hands the UI thread queue and permission requester
 * to the base, and supplies an Android scanner on request.
 */
namespace Cyrodor.QRScanner.Android
{
    using Core;
    using Stingray.UI.Threading;
    using Stingray.UI.Permission;


    public class QRCodeScannerBehaviorAndroid : QRCodeScannerBaseBehavior
    {
        public QRCodeScannerBehaviorAndroid(IUIThreadQueue uiThread, IRequestPermission permission) : base(uiThread, permission)
        {
        }

        protected override IMobileScanner OnCreateScanner()
        {
            // Each call builds a fresh scanner; nothing is cached here.
            return new MobileScannerAndroid();
        }
    }
}
