// Page jobs 38-41 on the running app (RunningApp): web-player pairing by QR code, the hidden developer pages, the
// chatter survey page, deep links arriving as intents to the activity, and the voice assistant's search (45) through
// the app's media session.
using System.Linq;
using Android.Media;
using Android.Media.Session;
using Device;
using Galaxie.Core.Resources;
using Stingray.UI.Widget;
using Xunit;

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
		public void ScanningAWebPlayerCodePairsItAndClosesThePageAndTheSameCodeAgainIsRefused()
		{
			Assert.True(app.Device.Tap("Settings"));
			Assert.True(app.Device.Tap("Web player"), app.ScreenText);
			Assert.True(app.Shows("[button_webplayer_access_scan]"), app.ScreenText);
			app.Settle();
			Assert.True(app.Device.Tap("button_webplayer_access_scan"));
			// The scanner asks for the camera first: refused, no scanner opens; asked again and allowed, the camera sees the
			// web player's code.
			Assert.True(app.Until(() => app.Device.AnswerPermission(false)), "no camera permission asked");
			Assert.False(DeviceHost.ShowCode("https://webplayer.streaming.example/en/qr?c=WEB-4710"));
			Assert.True(app.Device.Tap("button_webplayer_access_scan"));
			Assert.True(app.Until(() => app.Device.AnswerPermission(true)), "no camera permission asked again");
			Assert.True(app.Until(() => DeviceHost.ShowCode("https://webplayer.streaming.example/en/qr?c=WEB-4711")), "no scanner");
			Assert.True(app.Until(() => app.Store.UsedQrCodes.Contains("WEB-4711")), app.ScreenText);
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[button_webplayer_access_scan]")), app.ScreenText);
			// The same code again: the server refuses it as used, the app says so and the page stays.
			ScanIsRefused("https://webplayer.streaming.example/en/qr?c=WEB-4711", "This code has already been used.");
			BackHome();
		}

		[Fact]
		public void ScanningAnotherLinkSaysTheCodeIsNotValidAndSendsNothing()
		{
			Assert.True(app.Device.Tap("Settings"));
			// A pairing-code link of a TV provider is a QR link too, but not one of the web player.
			ScanIsRefused("https://music.streaming.example/en/qrcode?c=WEB-4712", "This code is not valid.");
			Assert.DoesNotContain("WEB-4712", app.Store.UsedQrCodes);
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

		[Fact]
		public void AChatterLinkOpensTheSurveyOfTheSignedInAccount()
		{
			OpenLink("https://music.streaming.example/app/chatter/42");
			string account = app.Store.Sessions.Values.Last().Account.Id;
			IWebViewElement survey = null;
			Assert.True(app.Until(() => (survey = ScreenReader.VisibleLayers(app.Device.Layers).SelectMany(UIElementTree.Visible).OfType<IWebViewElement>().FirstOrDefault()) != null), app.ScreenText);
			Assert.StartsWith("https://chatter.one/42?suid=" + account + "&env=", survey.Url);
			BackHome();
		}

		[Fact]
		public void AChannelLinkTunesTheChannel()
		{
			OpenLink("https://music.streaming.example/app/channel/chill-electronic/302");
			Assert.True(app.Until(() => app.Store.TuneSessions.Values.Any(t => t.ChannelId == "302")), app.ScreenText);
			Assert.True(app.Shows("Chill Electronic 302"), app.ScreenText);
			// A channel the server does not have: its ERROR_INVALID_CHANNEL_ID is said.
			OpenLink("https://music.streaming.example/app/channel/gone/999");
			Assert.True(app.Shows("This channel is not available."), app.ScreenText);
			app.Tap("OK");
		}

		[Theory]
		[InlineData("https://music.streaming.example/app/recommendations/personalized", "Because you listen to Electronic")]
		[InlineData("https://music.streaming.example/app/recommendations/most-popular", "Most popular")]
		[InlineData("https://music.streaming.example/app/tv-lineup", "[Jazz Lounge.Quiet keys for a long evening.]")]
		[InlineData("https://music.streaming.example/app/channel-featuring?id=a1&artist=Someone", "[Indie Rock.Small stages, big sound.]")]
		[InlineData("https://music.streaming.example/app/channel-info?channel-id=201", "[Miles Arden Trio]")]
		[InlineData("https://music.streaming.example/app/browse/1", "[Classic Rock.Guitar anthems from the long roads.]")]
		[InlineData("https://music.streaming.example/app/my-music/my-channels", "Like a channel to find it here.")]
		[InlineData("https://music.streaming.example/app/search", "{Search channels, artists or tracks: }")]
		[InlineData("https://music.streaming.example/app/account-settings", "Account")]
		[InlineData("https://music.streaming.example/app/vibes/results", "Vibe mixer")]
		[InlineData("https://music.streaming.example/app/channel-filter/music/results", "Vibe mixer")]
		[InlineData("https://music.streaming.example/app/search?al_applink_data=%7B%7D", "{Search channels, artists or tracks: }")]
		public void ALinkOpensItsPage(string link, string shown)
		{
			OpenLink(link);
			Assert.True(app.Shows(shown), app.ScreenText);
			BackHome();
		}

		// Job 45: the voice assistant's search goes to the app's media session (play from search), which searches the
		// channels by name and tunes the first one found; a search that finds none shows "No results found." on the
		// session and tunes nothing. Last, as the channels it tunes change the recommendations a link opens above.
		[Fact]
		public void AVoiceSearchTunesTheChannelItNamesThroughTheMediaSession()
		{
			int synthwave = TuneCount("301"), jazz = TuneCount("201");
			Assert.True(app.Device.VoiceSearch("synthwave"));
			Assert.True(app.Until(() => TuneCount("301") == synthwave + 1), "no tune session for 301: " + app.ScreenText);
			Assert.True(app.Shows("Synthwave 301"), app.ScreenText);
			Assert.True(app.Device.VoiceSearch("smooth jazz"));
			Assert.True(app.Until(() => TuneCount("201") == jazz + 1), "no tune session for 201: " + app.ScreenText);
			Assert.True(app.Shows("Smooth Jazz 201"), app.ScreenText);
			int tunes = TuneCount(null);
			var session = MediaSession.Sessions.Last(s => s.Active);
			Assert.True(app.Device.VoiceSearch("zzqx"));
			Assert.True(app.Until(() => session.Metadata?.GetString(MediaMetadata.MetadataKeyTitle) == Strings.SearchNoResultsFound), session.Metadata?.ToString());
			app.Settle();
			Assert.Equal(tunes, TuneCount(null));
			BackHome();
		}

		/// <summary>From Settings, the web player page's scanner sees the link: the app says the message, OK closes it and the page stays.</summary>
		private void ScanIsRefused(string link, string message)
		{
			Assert.True(app.Device.Tap("Web player"), app.ScreenText);
			Assert.True(app.Shows("[button_webplayer_access_scan]"), app.ScreenText);
			app.Settle();
			Assert.True(app.Device.Tap("button_webplayer_access_scan"));
			Assert.True(app.Until(() => DeviceHost.ShowCode(link)), "no scanner");
			Assert.True(app.Shows(message), app.ScreenText);
			Assert.True(app.Device.Tap("OK"));
			Assert.True(app.Until(() => !app.Device.Screen().Contains(message)), app.ScreenText);
			Assert.Contains("[button_webplayer_access_scan]", app.Device.Screen());
		}

		/// <summary>A link the user opens outside the app: the system hands it to the activity as a VIEW intent.</summary>
		private void OpenLink(string link) => Assert.True(app.Device.OpenLink(link), link);

		/// <summary>The tune sessions of the channel on the server (of every channel with null).</summary>
		private int TuneCount(string channelId)
		{
			lock (app.Store.Sync)
				return app.Store.TuneSessions.Values.Count(t => channelId == null || t.ChannelId == channelId);
		}

		/// <summary>Back to home with the back key; where back does nothing (the filters page opened by a link), as a link does.</summary>
		private void BackHome()
		{
			bool Home() => app.Device.Screen().Contains("[Settings]") && !app.Device.Screen().Contains("[Account management]");
			for (int i = 0; i < 4 && !Home(); i++)
			{
				app.Device.Back();
				app.Settle();
			}
			if (!Home())
				app.Navigate(c => c.GoBackToMainPage());
			Assert.True(app.Until(Home), app.ScreenText);
			app.Settle();
		}
	}
}
