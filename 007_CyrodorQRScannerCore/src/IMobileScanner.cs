using System.Threading.Tasks;

namespace Cyrodor.QRScanner.Core
{
	/// <summary>
	/// Camera scanner the behavior wraps. A null result from Scan gets no OnScanResult call.
	/// AutoFocus is called repeatedly through the UI thread queue while a Scan is pending.
	/// </summary>
	public interface IMobileScanner
	{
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
		/// Scan for a barcode/qr code.
		///
		/// Some implementations could open seperate activity/scanner when called. So ensure that you cleanup in that scenario...
		/// </summary>
		/// <returns>Scanned result.</returns>
		Task<string> Scan();

		/// <summary>
		/// Auto focus, if possible.
		/// </summary>
		void AutoFocus();
	}
}
