namespace Cyrodor.QRScanner.Core
{
	/// <summary>
	/// A QR code scanner delegate.
	/// </summary>
	public interface IQRScannerDelegate
	{
		/// <summary>
		/// Notifies when a scan attempt is made by the user.
		/// </summary>
		void OnScanAttempt();

		/// <summary>
		/// Notifies of a result made by a scan attempt.
		/// </summary>
		void OnScanResult(string result);
	}
}
