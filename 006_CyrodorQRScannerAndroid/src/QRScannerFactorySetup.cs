/*
 * Registers QRCodeScannerBehaviorAndroid as the singleton IQRCodeScannerBehavior in the given
 * container.
 */
using Stingray.UI.Core.API.Service;
using Cyrodor.QRScanner.Core;

namespace Cyrodor.QRScanner.Android
{
	public static class QRScannerFactorySetup
	{
		private static bool _initialized;
		public static void Setup(IContainer container)
		{
			// Only the first call registers; later ones do nothing, even with another container.
			if (!_initialized)
			{
				_initialized = true;
				container.Register<IQRCodeScannerBehavior, QRCodeScannerBehaviorAndroid>(Scope.Singleton);
			}
		}
	}
}
