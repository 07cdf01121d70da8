using Stingray.UI.Behavior;
using Stingray.UI.Permission;
using Stingray.UI.Widget;
using Stingray.UI.Utils;
using Stingray.UI.Threading;
using System;
using System.ComponentModel;

namespace Cyrodor.QRScanner.Core
{
	/// <summary>
	/// Base class that handles the scanning of QR codes.
	///
	/// Included is implementations for *barcode* scanning.
	/// </summary>
	public abstract class QRCodeScannerBaseBehavior : IQRCodeScannerBehavior
	{
		/// <summary>
		/// Gap between refocus calls after the first one, which waits 500 ms instead.
		/// </summary>
		private const int AUTO_FOCUS_REFRESH_MS = 2500;

		private IRequestPermission permission;

		/// <summary>
		/// Text on button at the bottom of scanner, when no barcode has been detected.
		/// </summary>
		public string BottomText
		{
			get
			{
				return Scanner.BottomText;
			}
			set
			{
				Scanner.BottomText = value;
			}
		}

		/// <summary>
		/// Text on the flash button
		/// </summary>
		public string FlashButtonText
		{
			get
			{
				return Scanner.FlashButtonText;
			}
			set
			{
				Scanner.FlashButtonText = value;
			}
		}
		
		/// <summary>
		/// Text on the cancel button
		/// </summary>
		public string CancelButtonText
		{
			get
			{
				return Scanner.CancelButtonText;
			}
			set
			{
				Scanner.CancelButtonText = value;
			}
		}

		/// <summary>
		/// Set when scanner is active on top of app. Must be set before use.
		/// Set to null after use. Can be used with Bindable Host View helper class.
		/// </summary>
		/// <value>The layer.</value>
		/// <example>BindableHostView.SetForegroundWindow(layer);</example>
		public IUIForegroundWindow Layer { get; set; }

		/// <summary>
		/// The scanner used to scan for barcodes.
		/// It is assigned on OnCreate.
		/// </summary>
		/// <value>The scanner.</value>
		public IMobileScanner Scanner { get; private set; }

		/// <summary>
		/// Defines a scanner delegate.
		/// It is an easier way to handle results and attempts at scanning.
		/// </summary>
		/// <value>The delegate.</value>
		public IQRScannerDelegate Delegate { get; set; }
	
		/// <summary>
		/// Text above the barcode text.
		/// </summary>
		public string TopText
		{
			get
			{
				return Scanner.TopText;
			}
			set
			{
				Scanner.TopText = value;
			}
		}

		/// <summary>
		/// Gets the UI thread.
		/// </summary>
		/// <value>The UI thread.</value>
		protected IUIThreadQueue UIThread { get; }

		/// <summary>
		/// Creates a new <see cref="QRCodeScannerBaseBehavior"/>.
		/// </summary>
		/// <param name="uiThread">The UI thread.</param>
		/// <param name="permission">Permission to request.</param>
		protected QRCodeScannerBaseBehavior(IUIThreadQueue uiThread, IRequestPermission permission)
		{
			UIThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
			this.permission = permission ?? throw new ArgumentNullException(nameof(permission));
		}

		/// <summary>
		/// Dispose the specified disposing.
		/// </summary>
		/// <param name="disposing">If set to <c>true</c> disposing.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Cancel before clearing Scanner, so no queued AutoFocus runs against a null
				// Scanner.
				UIThread.Cancel(AutoFocus);

				Scanner = null;
				Delegate = null;

				// This guard makes a second Dispose call skip the permission object.
				if (permission != null)
				{
					permission.Dispose();
					permission = null;
				}

				Layer = null;
			}
		}

		/// <summary>
		/// Called when it is time to create the scanner.
		/// Create your own scanner instance implementing <see cref="IMobileScanner"/>.
		/// </summary>
		/// <returns>Scanner instance.</returns>
		protected abstract IMobileScanner OnCreateScanner();

		/// <summary>
		/// Dispose this instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Do the binding.
		/// </summary>
		/// <param name="bindingView">Binding view.</param>
		public void DoBinding(Binding bindingView)
		{
		}

		/// <summary>
		/// Called when created.
		/// </summary>
		public void OnCreate()
		{
			// Scanner stays null until this runs. The text properties and ScanBarcode dereference
			// it and throw if used earlier.
			Scanner = OnCreateScanner();
		}

		/// <summary>
		/// Called when paused.
		/// </summary>
		public void Pause()
		{
		}

		/// <summary>
		/// Called when pause transition is complete.
		/// </summary>
		public void PauseTransitionComplete()
		{
		}

		/// <summary>
		/// Called when resumed.
		/// </summary>
		public void Resume()
		{
		}

		/// <summary>
		/// Called when resume transition is complete.
		/// </summary>
		public void ResumeTransitionComplete()
		{
		}

		/// <summary>
		/// Kick off the barcode scanning.
		///
		/// Scan for QR codes.
		/// </summary>
		public async void ScanBarcode()
		{
			if (!HasCameraPermission())
			{
				// ScanBarcode is handed over as the callback, so when the permission request calls
				// back the whole method runs again from the permission check.
				RequestCameraPermission();
				return;
			}

			Delegate?.OnScanAttempt();

			// The first refocus comes 500 ms after the scan starts, then every 2500 ms, e.g. at
			// 0.5 s, 3 s and 5.5 s.
			UIThread.PostDelayed(AutoFocus, 500);

			string result = await Scanner.Scan();

			// Stops the self-reposting focus loop. Without this, AutoFocus would keep running
			// after the scan completes.
			UIThread.Cancel(AutoFocus);

			// A null result reports nothing further, so the delegate has only seen OnScanAttempt.
			if (result != null)
				Delegate?.OnScanResult(result);
		}

		/// <summary>
		/// Re-posts itself, so the camera refocuses every AUTO_FOCUS_REFRESH_MS until the callback
		/// is cancelled after Scan finishes or in Dispose.
		/// </summary>
		private void AutoFocus()
		{
			Scanner.AutoFocus();
			UIThread.PostDelayed(AutoFocus, AUTO_FOCUS_REFRESH_MS);
		}

		private bool HasCameraPermission()
		{
			return permission.HasPermission(PermissionType.Camera);
		}

		private void RequestCameraPermission()
		{
			permission.AskForPermission(PermissionType.Camera, ScanBarcode);
		}
	}
}
