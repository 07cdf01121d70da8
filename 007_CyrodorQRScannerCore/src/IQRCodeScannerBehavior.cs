using System;
using Stingray.UI.Behavior;
using Stingray.UI.Widget;

namespace Cyrodor.QRScanner.Core
{
	/// <summary>
	/// QR code scanner behavior.
	/// </summary>
	public interface IQRCodeScannerBehavior : IBehavior, IDisposable
	{
		/// <summary>
		/// The scanner used to scan for barcodes.
		/// It is assigned on OnCreate.
		/// </summary>
		/// <value>The scanner.</value>
		IMobileScanner Scanner { get; }

		/// <summary>
		/// Text above the barcode text.
		/// </summary>
		/// <value>The top text.</value>
		string TopText { get; set; }

		/// <summary>
		/// Text on the flash button
		/// </summary>
		string FlashButtonText { get; set; }

		/// <summary>
		/// Text on the cancel button
		/// </summary>
		string CancelButtonText { get; set; }
		
		/// <summary>
		/// Text on button at the bottom of scanner, when no barcode has been detected.
		/// </summary>
		/// <value>The bottom text.</value>
		string BottomText { get; set; }

		/// <summary>
		/// Set when scanner is active on top of app. Must be set before use.
		/// Set to null after use. Can be used with Bindable Host View helper class.
		/// </summary>
		/// <value>The layer.</value>
		/// <example>BindableHostView.SetForegroundWindow(layer);</example>
		IUIForegroundWindow Layer { get; set; }

		/// <summary>
		/// Kick off the barcode scanning.
		///
		/// Scan for QR codes.
		/// </summary>
		void ScanBarcode();
	
		/// <summary>
		/// Defines a scanner delegate.
		/// It is an easier way to handle results and attempts at scanning.
		/// </summary>
		/// <value>The delegate.</value>
		IQRScannerDelegate Delegate { get; set; }
	}
}
