// Page jobs 38-41 on the running app (RunningApp): web-player pairing by QR code, the hidden developer pages, the
// chatter survey page and deep links arriving as intents to the activity.
using System.Linq;
using Android.App;
using Device;
using Xunit;
using ZXing;
using ZXing.Mobile;

namespace Device.Tests
{
	[Collection(RunningApp.Collection)]
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "LinkPages.Tests")]
	public class LinkPageTests
	{
		private readonly RunningApp app;

		public LinkPageTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + app.ScreenText);
		}

		[Fact]
		public void ScanningAWebPlayerCodePairsItAndClosesThePage()
		{
			Assert.True(app.Device.Tap("Settings"));
			Assert.True(app.Device.Tap("Web player"), app.ScreenText);
			Assert.True(app.Shows("[button_webplayer_access_scan]"), app.ScreenText);
			app.Settle();
			Assert.True(app.Device.Tap("button_webplayer_access_scan"));
			// The scanner asks for the camera first; the user allows it, then the camera sees the web player's code.
			Assert.True(app.Until(() => app.Device.Activity.PermissionRequests.Count > 0), "no camera permission asked");
			DeviceHost.OnUiThread(() => Instrumentation.AnswerPermissionRequest(app.Device.Activity, true));
			ShowCode("https://webplayer.streaming.example/en/qr?c=WEB-4711");
			Assert.True(app.Until(() => app.Store.UsedQrCodes.Contains("WEB-4711")), app.ScreenText);
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[button_webplayer_access_scan]")), app.ScreenText);
			BackHome();
		}

		[Fact]
		public void ScanningAnotherLinkSaysTheCodeIsNotValidAndSendsNothing()
		{
			Assert.True(app.Device.Tap("Settings"));
			Assert.True(app.Device.Tap("Web player"), app.ScreenText);
			Assert.True(app.Shows("[button_webplayer_access_scan]"), app.ScreenText);
			app.Settle();
			Assert.True(app.Device.Tap("button_webplayer_access_scan"));
			// A pairing-code link of a TV provider is a QR link too, but not one of the web player.
			ShowCode("https://music.streaming.example/en/qrcode?c=WEB-4712");
			Assert.True(app.Shows("This code is not valid."), app.ScreenText);
			Assert.DoesNotContain("WEB-4712", app.Store.UsedQrCodes);
			Assert.True(app.Device.Tap("OK"));
			Assert.True(app.Until(() => !app.Device.Screen().Contains("This code is not valid.")), app.ScreenText);
			Assert.Contains("[button_webplayer_access_scan]", app.Device.Screen());
			BackHome();
		}

		[Fact]
		public void DevSettingsOpenOnTheFifthCallAndRefreshTheSession()
		{
			// A production build offers no tap that opens them (splash logo, About logo and landing pages check
			// IsProductionBuild); the command manager's hidden counter opens them on the fifth call.
			for (int i = 0; i < 4; i++)
				app.Navigate(c => c.NavigateToDevSettings());
			app.Settle();
			Assert.DoesNotContain("[Refresh Session]", app.Device.Screen());
			app.Navigate(c => c.NavigateToDevSettings());
			Assert.True(app.Shows("[Refresh Session]"), app.ScreenText);
			app.Settle();
			int sessions = app.Store.Sessions.Count;
			Assert.True(app.Device.Tap("Refresh Session"));
			Assert.True(app.Until(() => app.Store.Sessions.Count > sessions), app.ScreenText);
			BackHome();
		}

		[Fact]
		public void LogsAndTestsSettingsChangeTheirSettings()
		{
			app.Navigate(c => c.NavigateToDevSettings());
			Assert.True(app.Shows("[Logs Settings]"), app.ScreenText);
			app.Settle();
			Assert.True(app.Device.Tap("Logs Settings"));
			Assert.True(app.Shows("[Reset All]"), app.ScreenText);
			Assert.True(app.Device.Tap("Reset All"));
			Assert.True(app.Until(() => !app.Device.Screen().Contains("Info")), app.ScreenText);
			Assert.True(app.Device.Tap("Enable All"));
			Assert.True(app.Until(() => app.Device.Screen().Count(l => l == "Info") >= 10), app.ScreenText);
			app.Device.Back();
			app.Settle();
			Assert.True(app.Device.Tap("Tests Settings"), app.ScreenText);
			Assert.True(app.Shows("[Empty vast file]"), app.ScreenText);
			var tests = Stingray.UI.Core.API.Service.ServiceLocator.GetService<Communication.Galaxie.Model.INetworkTestsSettings>();
			Assert.True(app.Device.Tap("Empty vast file"));
			Assert.Equal(Communication.Galaxie.Model.VastFileTypesList.Empty, tests.VastFileType);
			// The normal file is the default: the ad loader then asks the real ad server again.
			Assert.True(app.Device.Tap("Normal Vast file (default)"));
			Assert.Equal(Communication.Galaxie.Model.VastFileTypesList.Unknown, tests.VastFileType);
			BackHome();
		}

		private void BackHome()
		{
			for (int i = 0; i < 5 && !(app.Device.Screen().Contains("[Settings]") && !app.Device.Screen().Contains("[Account management]")); i++)
			{
				app.Device.Back();
				app.Settle();
			}
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
		}

		/// <summary>The camera sees a QR code holding the text (one frame, black modules on white).</summary>
		private static void ShowCode(string text)
		{
			var matrix = new MultiFormatWriter().encode(text, BarcodeFormat.QR_CODE, 300, 300);
			var pixels = new byte[matrix.Width * matrix.Height];
			for (int y = 0; y < matrix.Height; y++)
				for (int x = 0; x < matrix.Width; x++)
					pixels[y * matrix.Width + x] = matrix[x, y] ? (byte)0 : (byte)255;
			ScannerCamera.ShowFrame(pixels, matrix.Width, matrix.Height);
		}
	}
}
