namespace Cyrodor.QRScanner.Android
{
    using Core;
    using UI.Core.API.Threading;
    using UI.Core.API.Permission;


    public class QRCodeScannerBehaviorAndroid : QRCodeScannerBaseBehavior
    {
        public QRCodeScannerBehaviorAndroid(IUIThreadQueue uiThread, IRequestPermission permission) : base(uiThread, permission)
        {
        }

        /// <summary>
        /// Returns a new Android scanner on every call; this class caches none.
        /// </summary>
        protected override IMobileScanner OnCreateScanner()
        {
            return new MobileScannerAndroid();
        }
    }
}
