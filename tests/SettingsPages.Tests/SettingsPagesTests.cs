// The settings pages of the app on the device stand-in (RunningApp), reached by taps from home where the app offers
// them: the settings hub, sleep timer, audio quality, about and legal texts, contact us, profiles, automatic shutdown,
// onboarding, subscription and account management. Each test starts and ends on the home page.
using System;
using System.Linq;
using Communication.Galaxie;
using Communication.Segment.SegmentLogs;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Widget;
using Xunit;

namespace Device.Tests
{
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "SettingsPages.Tests")]
	[Collection(RunningApp.Collection)]
	public class SettingsPagesTests
	{
		private readonly RunningApp app;

		public SettingsPagesTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + app.ScreenText);
		}

		private global::Server.Profile CurrentProfile => app.LiveSession.Profile;

		private global::Server.Account Guest => app.Store.Accounts.Last();

		[Fact]
		public void SettingsAutoPlaySwitchStoresStartUpOnTheProfile()
		{
			OpenSettingsRow(null);
			Assert.True(Tap("switch [off]"));
			Assert.True(app.Until(() => CurrentProfile.Settings.TryGetValue("startUp", out var v) && v == "playLast"), app.ScreenText);
			Assert.True(Tap("switch [on]"));
			Assert.True(app.Until(() => CurrentProfile.Settings.TryGetValue("startUp", out var v) && v == ""), app.ScreenText);
			Home();
		}

		[Fact]
		public void SleepTimerTakesThePickedTime()
		{
			OpenSettingsRow("Sleep timer");
			Assert.True(app.Shows("Set a timer"), app.ScreenText);
			Assert.True(Tap("Set a timer"));
			Assert.True(app.Until(() => app.Device.PickTime("0:30")), "no time picker");
			// The page shows the picked time and its Start button; started, the timer counts down and offers Pause and Cancel.
			var timer = ServiceLocator.GetService<Galaxie.Core.Service.ISleepTimerManager>();
			Assert.True(app.Shows("30:00") && app.Shows("[Start]"), app.ScreenText);
			Assert.Equal(TimeSpan.FromMinutes(30), timer.TimerDuration);
			Assert.True(Tap("Start"));
			Assert.True(app.Shows("[Pause]") && app.Until(() => timer.TimeRemaining < TimeSpan.FromMinutes(30) && app.Device.Screen().Any(l => l.StartsWith("29:5"))), app.ScreenText);
			Assert.True(Tap("Cancel"));
			Assert.True(app.Shows("Set a timer") && !app.Device.Screen().Contains("[Pause]"), app.ScreenText);
			Home();
		}

		[Fact]
		public void AudioQualityIsLimitedForTheGuestAndTheSubscriptionOffersTheServersProductUnpaid()
		{
			// The Play store stand-in sells the product the server lists (its own data); the user does not pay.
			OpenSettingsRow("Audio quality");
			Assert.True(app.Shows("[High]"), app.ScreenText);
			Assert.True(Tap("High"));
			Assert.True(app.Shows("[Upgrade]"), app.ScreenText);
			Assert.True(Tap("Upgrade"));
			Assert.True(app.Until(() => app.Device.Screen().Any(l => l.Contains("$9.99"))), app.ScreenText);
			// Left without buying and opened again: only the open page answers the purchase.
			app.Device.Back();
			Assert.True(Tap("Upgrade"));
			Assert.True(app.Until(() => app.Device.Screen().Any(l => l.Contains("$9.99"))), app.ScreenText);
			Assert.True(Tap("Subscribe now"));
			app.Settle();
			Assert.True(app.Shows("[Subscribe now]"), app.ScreenText);
			Assert.True(ServiceLocator.GetService<Galaxie.Core.Features.IFeatureService>().GetFeature<Galaxie.Core.Features.LimitedAudioQualityFeature>().FeatureEnabled);
			Home();
		}

		[Fact]
		public void AudioQualityWifiOnlySwitchIsKept()
		{
			OpenSettingsRow("Audio quality");
			Assert.True(app.Shows("[switch [off]]"), app.ScreenText);
			Assert.True(Tap("switch [off]"));
			Assert.True(app.Shows("[switch [on]]"), app.ScreenText);
			Assert.True(ServiceLocator.GetService<Galaxie.Core.Service.IPlayOverWiFi>().UseWifiOnly);
			// Turning it off again warns that cellular data will be used.
			Assert.True(Tap("switch [on]"));
			Assert.True(Tap("OK"), app.ScreenText);
			Assert.False(ServiceLocator.GetService<Galaxie.Core.Service.IPlayOverWiFi>().UseWifiOnly);
			Home();
		}

		[Fact]
		public void AboutShowsThePrivacyPolicyAndTheTermsFromTheServer()
		{
			OpenSettingsRow("About");
			Assert.True(app.Shows("[Privacy policy]"), app.ScreenText);
			Assert.True(Tap("Privacy policy"));
			Assert.True(app.Until(() => WebPage()?.Contains(app.Store.Catalog.Legal.Privacy) == true), WebPage() ?? app.ScreenText);
			app.Device.Back();
			Assert.True(app.Shows("[Terms of use]"), app.ScreenText);
			Assert.True(Tap("Terms of use"));
			Assert.True(app.Until(() => WebPage()?.Contains(app.Store.Catalog.Legal.Terms) == true), WebPage() ?? app.ScreenText);
			Home();
		}

		[Fact]
		public void ContactUsOpensTheSupportSiteAndTheFormSendsTheMessage()
		{
			OpenSettingsRow("About");
			Assert.True(app.Shows("[Contact us]"), app.ScreenText);
			Assert.True(Tap("Contact us"));
			Assert.True(app.Shows("[support.example.com]"), app.ScreenText);
			int started = app.Device.Host.StartedActivities.Count;
			Assert.True(Tap("support.example.com"));
			Assert.True(app.Until(() => app.Device.Host.StartedActivities.Skip(started).Any(i => i.Data?.ToString().StartsWith("http") == true)));
			Home();

			app.Navigate(c => c.NavigateToContactUs(ContactUsGoBackPage.AppRatingFeedback));
			Assert.True(app.Shows("[Select a subject]"), app.ScreenText);
			Assert.True(Tap("Select a subject"));
			Assert.True(app.Shows("[Playback problem]"), app.ScreenText);
			Assert.True(Tap("Playback problem"));
			Assert.True(app.Device.Type("Name Ada"));
			Assert.True(app.Device.Type("Email ada@example.com"));
			Assert.True(app.Device.Type("Message The music stops"));
			app.Settle();
			Assert.True(Tap("Send"), app.ScreenText);
			Assert.True(app.Until(() => Guest.ContactMessages.Any(m => m.Contains("PLAYBACK") && m.Contains("The music stops"))), app.ScreenText);
			Assert.True(Tap("OK"));
			Home();
		}

		[Fact]
		public void ProfilesAreCreatedRenamedSwitchedResetAndDeleted()
		{
			OpenSettingsRow("Current profile");
			Assert.True(app.Shows("[Create a profile]"), app.ScreenText);
			int count = Guest.Profiles.Count;
			Assert.True(Tap("Create a profile"));
			Assert.True(app.Until(() => Guest.Profiles.Count == count + 1), app.ScreenText);
			var created = Guest.Profiles.Last();
			Assert.True(app.Shows(created.Name), app.ScreenText);

			Assert.True(TapMenuOf(created.Name), app.ScreenText);
			Assert.True(Tap("Rename profile"), app.ScreenText);
			Assert.True(app.Device.Type(created.Name + " Kitchen"), app.ScreenText);
			Assert.True(Tap("OK"));
			Assert.True(app.Until(() => created.Name == "Kitchen"), app.ScreenText);

			Assert.True(Tap("Kitchen"));
			Assert.True(app.Until(() => CurrentProfile.Id == created.Id), app.ScreenText);

			created.Settings["marker"] = "x";
			Assert.True(TapMenuOf("Kitchen"), app.ScreenText);
			Assert.True(Tap("Reset profile"));
			Assert.True(Tap("Reset profile"), app.ScreenText);
			Assert.True(app.Until(() => !created.Settings.ContainsKey("marker")), app.ScreenText);

			Assert.True(Tap(Guest.Profiles[0].Name));
			Assert.True(app.Until(() => CurrentProfile.Id == Guest.Profiles[0].Id), app.ScreenText);
			Assert.True(TapMenuOf("Kitchen"), app.ScreenText);
			Assert.True(Tap("Delete profile"));
			Assert.True(Tap("Delete profile"), app.ScreenText);
			Assert.True(app.Until(() => Guest.Profiles.Count == count), app.ScreenText);

			// Another device of the account fills it up to the server's limit: this one's create is refused and said.
			lock (app.Store.Sync)
				while (Guest.Profiles.Count < global::Server.Store.MaxProfiles)
					app.Store.NewProfile(Guest, "Elsewhere");
			Assert.True(Tap("Create a profile"));
			Assert.True(app.Shows("You have reached the maximum number of profiles."), app.ScreenText);
			Assert.True(Tap("OK"));
			lock (app.Store.Sync)
				Guest.Profiles.RemoveAll(p => p.Name == "Elsewhere");
			Home();
		}

		// Job 34: a saved timer is stored on the profile and switches automatic shutdown on (the page's switch, and
		// through it the shutdown manager).
		[Fact]
		public void AutomaticShutdownTimerIsStoredOnTheProfileAndSwitchesShutdownOn()
		{
			app.Navigate(c => c.NavigateToAutomaticShutdown());
			Assert.True(app.Shows("[Add a shutdown timer]"), app.ScreenText);
			Assert.True(Tap("Add a shutdown timer"));
			Assert.True(app.Shows("[Mon]"), app.ScreenText);
			Assert.True(Tap("Mon"));
			Assert.True(Tap("OK"));
			Assert.True(app.Until(() => CurrentProfile.Settings.TryGetValue("shutdownTimer", out var v) && v.Length > 2), app.ScreenText);
			Assert.True(app.Shows("[switch [on]]"), app.ScreenText);
			Assert.True(ServiceLocator.GetService<Galaxie.Core.Service.IShutdownManager>().Enabled);
			Home();
		}

		[Fact]
		public void OnboardingPagesContinueToTheHomePage()
		{
			// The guest's plan has onboarding type "control": the three slides and no filter page.
			app.Navigate(c => c.NavigateToOnboarding());
			Assert.True(app.Shows("[CONTINUE]"), app.ScreenText);
			for (int page = 0; page < 3; page++)
				Assert.True(Tap("CONTINUE"), app.ScreenText);
			Assert.True(app.Until(() => app.Device.Screen().Contains("[Settings]") && !app.Device.Screen().Contains("[CONTINUE]")), app.ScreenText);
			Home();
		}

		[Fact]
		public void AGuestsAccountOffersLogOutWhichEndsTheSessionAndLogsTheDeviceInAgain()
		{
			// A guest's provider is the service's own, so it listens in free mode (FREE_MODE): the page offers to subscribe,
			// to create an account and to log out.
			OpenSettingsRow("Account management");
			Assert.True(app.Shows("[Subscribe]") && app.Shows("[Create an account]"), app.ScreenText);
			// Job 14: linked to Summit Fiber by pairing code, the guest logs out to a new guest with no provider.
			app.Navigate(c => ServiceLocator.GetService<Galaxie.Core.Account.IAccountManager>().LinkWithPairingCode("333333"));
			Assert.True(app.Until(() => app.LiveSession.Account.OperatorId == "op-summit"), app.ScreenText);
			OpenSettingsRow("Account management");
			Assert.True(app.Shows("[Log out]"), app.ScreenText);
			var session = app.LiveSession;
			Assert.True(Tap("Log out"));
			Assert.True(app.Until(() => session.Ended), app.ScreenText);
			// The app goes back to its splash page, which logs the device in again as at start and continues home.
			Assert.True(app.Until(() => app.Store.Sessions.Values.Any(s => !s.Ended && s.Started > session.Started)), app.ScreenText);
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Log out]") && app.Device.Screen().Contains("[Settings]")), app.ScreenText);
			Assert.True(app.LiveSession.Account != session.Account && app.LiveSession.Account.OperatorId == null);
			Home();
		}

		// Jobs 3 and 14: a guest in free mode chooses a provider from Settings' Provider access and postpones its
		// authorization (Later): the grace period starts with that provider (a premium plan, whose onboarding runs
		// once), and the account page offers to pair with it.
		[Fact]
		public void ProviderAccessThenLaterStartsAGracePeriodWithTheChosenProvider()
		{
			OpenSettingsRow("Provider access");
			Assert.True(app.Shows("[See all providers]") && Tap("See all providers"), app.ScreenText);
			Assert.True(app.Shows("River TV") && Tap("River TV"), app.ScreenText);
			Assert.True(app.Shows("[Later]") && Tap("Later"), app.ScreenText);
			Assert.True(app.Until(() => app.LiveSession.Account.GracePeriodOperatorId == "op-river"), app.ScreenText);
			for (int page = 0; page < 4; page++)
				Assert.True(app.Shows("[CONTINUE]") && Tap("CONTINUE"), app.ScreenText);
			OpenSettingsRow("Account management");
			Assert.True(app.Shows("[Pair devices]"), app.ScreenText);
			Assert.Equal("River TV", ServiceLocator.GetService<Galaxie.Core.Data.Model.IAccount>().Provider?.Name);
			Home();
		}

		private bool Tap(string text)
		{
			app.Settle();
			return app.Device.Tap(text);
		}

		/// <summary>Opens settings from home, then taps the row (none: stays on settings).</summary>
		private void OpenSettingsRow(string row)
		{
			Home();
			Assert.True(Tap("Settings"));
			Assert.True(app.Shows("[Account management]"), app.ScreenText);
			if (row == null)
				return;
			Assert.True(Tap(row), app.ScreenText);
			app.Settle();
		}

		/// <summary>Back until the home page shows (its Settings button and no Back button).</summary>
		private void Home()
		{
			for (int i = 0; i < 8 && !(app.Device.Screen().Contains("[Settings]") && !app.Device.Screen().Contains("[Back]")); i++)
			{
				app.Device.Back();
				app.Settle();
			}
			Assert.True(app.Device.Screen().Contains("[Settings]"), app.ScreenText);
		}

		/// <summary>The text of the visible web page (tags left in).</summary>
		private string WebPage()
		{
			string data = null;
			Device.DeviceHost.OnUiThread(() => data = ScreenReader.VisibleLayers(app.Device.Layers)
				.SelectMany(UIElementTree.Visible).OfType<WebViewElement>().LastOrDefault()?.Data);
			return data;
		}

		/// <summary>Taps the menu icon (an image with no label) of the list row showing the text.</summary>
		private bool TapMenuOf(string rowText)
		{
			app.Settle();
			bool done = false;
			Device.DeviceHost.OnUiThread(() =>
			{
				IUIElement cell = ScreenReader.Find(app.Device.Layers, rowText);
				while (cell != null && cell is not CellNativeView)
					cell = cell.Parent;
				var icon = cell == null ? null : UIElementTree.Walk(cell).OfType<IImageElement>().FirstOrDefault(e => e.IsClickable);
				done = icon != null && icon.Click();
			});
			return done;
		}
	}
}
