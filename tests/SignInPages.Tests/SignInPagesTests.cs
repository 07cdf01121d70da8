// The sign-in pages through the app on the device stand-in (RunningApp): start-up, landing page, TV provider and
// pairing code, log in and forgotten password, agreements, suggestions, permanent profile, account creation.
// The tests that change the logged-in user come last.
using System.Linq;
using Device;
using Device.Tests;
using Galaxie.Core.Account;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Setup;
using Communication.Galaxie;
using Stingray.UI.Core.API.Service;
using Xunit;

namespace SignInPages.Tests
{
	[Collection(RunningApp.Collection)]
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "SignInPages.Tests")]
	public class SignInPagesTests
	{
		private readonly RunningApp app;

		public SignInPagesTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + app.ScreenText);
		}

		private Server.Account Current => app.LiveSession.Account;

		private void Type(string fieldAndText) => Assert.True(app.Device.Type(fieldAndText), fieldAndText + " on: " + app.ScreenText);

		private void Home()
		{
			app.Navigate(c => c.NavigateToHome());
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void StartUpLogsInAsDeviceGuestAndTheSplashPageConnectsAgain()
		{
			Assert.True(app.Until(() => Current.GuestId != null && Current.Email == null), "the device guest's session");
			app.Tap("Settings");
			Assert.True(app.Shows("[Account management]"), app.ScreenText);
			// The splash page replaces the pages, connects and continues the log-on to a new home page.
			app.Navigate(c => c.NavigateToSplashPage());
			Assert.True(app.Until(() => app.Device.Screen().Contains("[Settings]") && !app.Device.Screen().Contains("[Account management]")), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void ARestartWhoseStoredSessionTheServerRefusesLogsOnAgain()
		{
			// The server no longer knows the stored session (as after its restart); the splash's new start refreshes it,
			// is refused and logs the device's guest on again.
			var session = app.LiveSession;
			lock (app.Store.Sync)
				app.Store.Sessions.Remove(session.Token);
			DeviceHost.OnUiThread(() => ServiceLocator.GetService<IGalaxieSessionInitializer>().Reset());
			app.Navigate(c => c.NavigateToSplashPage());
			Assert.True(app.Until(() => app.Store.Sessions.Values.Any(s => s.Started > session.Started && s.Account == session.Account)), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			Assert.DoesNotContain("[Reconnect]", app.Device.Screen());
			app.Settle();
		}

		[Fact]
		public void WithoutFreeModeTheLandingPageOffersTheServersProviders()
		{
			// The server's free-mode setting off: the device's guest has no subscription, so the log-on opens the landing page.
			app.Store.FreeModeAvailable = false;
			app.LinkToProvider(null);
			Assert.True(app.Until(() => ServiceLocator.GetService<IAccount>().SubscriptionType == SubscriptionType.Unassigned));
			app.Navigate(c => c.NavigateToSplashPage());
			Assert.True(app.Shows("An authorization is needed to listen."), app.ScreenText);
			app.Tap("Select provider");
			Assert.True(app.Shows("Select your TV provider"), app.ScreenText);
			app.Tap("See all providers");
			Assert.True(app.Shows("North Cable") && app.Shows("River TV") && app.Shows("Summit Fiber"), app.ScreenText);
			// The search field narrows the list; emptied, it lists every provider again.
			Type("Search for your provider riv");
			Assert.True(app.Until(() => !app.Device.Screen().Contains("North Cable") && !app.Device.Screen().Contains("Summit Fiber")), app.ScreenText);
			Assert.True(app.Shows("River TV"), app.ScreenText);
			Type("Search for your provider");
			Assert.True(app.Shows("North Cable") && app.Shows("Summit Fiber"), app.ScreenText);
		}

		[Fact]
		public void AGuestsProviderIsAuthorizedByPairingCodeThenAPermanentProfileIsChosen()
		{
			Assert.True(app.Device.Tap("North Cable"));
			app.Tap("Pairing code");
			app.Tap("Continue");
			app.Tap("Continue");
			app.Tap("Continue");
			Type("Enter the code 999999");
			app.Tap("Continue");
			Assert.True(app.Shows("This code is not valid."), app.ScreenText);
			app.Tap("OK");
			Type("Enter the code 111111");
			app.Tap("Continue");
			Assert.True(app.Shows("Your access is provided by North Cable."), app.ScreenText);
			Assert.Equal("op-north", Current.OperatorId);
			app.Tap("Continue");
			// The provider's account is on a temporary profile until the user chooses one.
			Assert.True(app.Shows("Choose the profile to use on this device."), app.ScreenText);
			Assert.True(app.Shows("Profile 1"), app.ScreenText);
			// Create a profile keeps the session's temporary profile as the account's permanent one.
			app.Tap("Create a profile");
			Assert.True(app.Until(() => Current.PermanentProfileId == app.LiveSession.ProfileId), app.ScreenText);
		}

		[Fact]
		public void TheSuggestionAfterAuthorizationCreatesAnAccountThatAgreesThenOnboards()
		{
			Assert.True(app.Shows("Save your music"), app.ScreenText);
			app.Tap("Create an account");
			var guest = Current;
			Type("Email new.listener@example.com");
			Type("Password secret123");
			app.Tap("Create an account");
			Assert.True(app.Until(() => guest.Email == "new.listener@example.com"), app.ScreenText);
			// The new account owes the agreements and the mailing-list choice, then its plan's onboarding runs.
			Assert.True(app.Shows("Please read and accept the terms of use and the privacy policy."), app.ScreenText);
			app.Tap("Continue");
			Assert.True(app.Until(() => guest.AgreementsApproved), app.ScreenText);
			app.Tap("Yes, I agree");
			Assert.True(app.Until(() => guest.MarketingAnswered), app.ScreenText);
			Assert.True(guest.MailingLists["GALAXIE_SPECIAL_OFFERS"] && !guest.MailingLists["SD_3RD_PARTY_NEW_AND_OFFERS"]);
			app.Store.FreeModeAvailable = true;
			// The slides, then the filter page with the server's categories, lead home.
			Assert.True(app.Shows("WELCOME"), app.ScreenText);
			Assert.True(app.Shows("[Genres]"), app.ScreenText);
			for (int page = 0; page < 4; page++)
				app.Tap("CONTINUE");
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			// A log-out makes the app a guest again (a new guest account), whose account page shows no email; then the
			// account logs in again with its password.
			app.Navigate(c => ServiceLocator.GetService<IAccountManager>().LogOff().OnAlways += c.GoBackToSplashPage);
			Assert.True(app.Until(() => app.Store.Sessions.Values.Any(s => !s.Ended && s.Account != guest)), app.ScreenText);
			app.Tap("Settings");
			app.Tap("Account management");
			Assert.True(app.Shows("[Create an account]"), app.ScreenText);
			Assert.DoesNotContain("new.listener@example.com", app.Device.Screen());
			app.Navigate(c => c.NavigateToLogOn());
			Type("Email new.listener@example.com");
			Type("Password secret123");
			app.Tap("Continue");
			Assert.True(app.Until(() => Current == guest), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void UpgradeSuggestionLeadsToTheSubscriptionPage()
		{
			app.Navigate(c => c.NavigateToSubscriptionSuggestion());
			app.Tap("Upgrade now");
			Assert.True(app.Shows("[Subscribe now]"), app.ScreenText);
			Home();
		}

		[Fact]
		public void WrongPasswordShowsTheLoginError()
		{
			// A malformed email is refused by the app itself, before any request.
			app.Navigate(c => c.NavigateToLogOn());
			Type("Email demo");
			Type("Password wrong-password");
			app.Tap("Continue");
			Assert.True(app.Shows("The email address is not valid."), app.ScreenText);
			app.Tap("OK");
			Type("Email demo@example.com");
			app.Tap("Continue");
			Assert.True(app.Shows("Unable to log in. Please try again."), app.ScreenText);
			app.Tap("OK");
			Home();
		}

		[Fact]
		public void ForgotPasswordAsksTheServerForTheResetMail()
		{
			app.Navigate(c => c.NavigateToLogOn());
			Type("Email demo@example.com");
			app.Tap("Forgot your password?");
			Assert.True(app.Shows("Check your inbox for an email to reset your password."), app.ScreenText);
			lock (app.Store.Sync)
				Assert.Contains("password reset mail for demo@example.com", app.Store.EventLogs);
			app.Tap("OK");
			Home();
		}

		[Fact]
		public void PairingWithAProviderThatHasASplashScreenShowsItOnce()
		{
			Provider summit = null;
			app.Navigate(c => ServiceLocator.GetService<IAccountManager>().RequestProviderListCollection().OnThen += list => summit = list.AllProviders.First(p => p.Name == "Summit Fiber"));
			Assert.True(app.Until(() => summit != null));
			app.Navigate(c => c.NavigateToPairingCodeDetect(summit, AuthorizationMode.PairingCode));
			Type("Enter the code 333333");
			app.Tap("Continue");
			Assert.True(app.Shows("Your access is provided by Summit Fiber."), app.ScreenText);
			Assert.Equal("op-summit", Current.OperatorId);
			app.Tap("Continue");
			// The provider's splash page with the server's button; it leaves to home and is not shown again at once.
			app.Tap("Start listening with Summit Fiber");
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
			Assert.DoesNotContain("[Start listening with Summit Fiber]", app.Device.Screen());
			// Summit Fiber lets its customers choose another provider: its account's page offers to log in.
			app.Tap("Settings");
			app.Tap("Account management");
			Assert.True(app.Shows("[Log in]"), app.ScreenText);
			Home();
		}

		[Fact]
		public void LogInWithEmailAndPasswordOpensTheSeedAccount()
		{
			app.Navigate(c => c.NavigateToLogOn());
			Type("Email demo@example.com");
			Type("Password demo1234");
			app.Tap("Continue");
			Assert.True(app.Until(() => Current.Email == "demo@example.com"), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void ANetworkTheServerDetectsOffersItsProviderWhoseYesLinksTheAccount()
		{
			// The device's SIM (the start command's --carrier): a network the server knows for North Cable. The device's
			// guest account (the new one since the upgraded account's log-out) has the service's own provider, so it
			// listens in free mode: the log-out's splash page logs the device in again, asks the server for the network's
			// provider and offers it.
			System.Environment.SetEnvironmentVariable(Stingray.UI.Device.SimInfo.CarrierVariable, "NorthMobile");
			var session = app.LiveSession;
			app.Navigate(c => ServiceLocator.GetService<IAccountManager>().LogOff().OnAlways += c.GoBackToSplashPage);
			Assert.True(app.Until(() => session.Ended && app.LiveSession != session), app.ScreenText);
			Assert.True(app.Shows("Provider detected"), app.ScreenText);
			app.Tap("Continue");
			Assert.True(app.Until(() => Current.OperatorId == "op-north"), app.ScreenText);
			Assert.True(app.Shows("Your access is provided by North Cable."), app.ScreenText);
			app.Tap("Continue");
			app.Tap("Create a profile");
			app.Tap("No thanks");
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			// The account leaves its provider again and the server's free mode is off, so that the landing page asks for
			// one.
			app.Store.FreeModeAvailable = false;
			app.LinkToProvider(null);
			Assert.True(app.Until(() => ServiceLocator.GetService<IAccount>().SubscriptionType == SubscriptionType.Unassigned), app.ScreenText);
			app.Navigate(c => c.GoBackToSplashPage());
			// Choosing a provider now offers the detected one; Yes links the account by auto detection.
			app.Tap("Select provider");
			Assert.True(app.Shows("Provider detected"), app.ScreenText);
			app.Tap("Continue");
			Assert.True(app.Until(() => Current.OperatorId == "op-north"), app.ScreenText);
			Assert.True(app.Shows("Your access is provided by North Cable."), app.ScreenText);
			app.Store.FreeModeAvailable = true;
			app.Tap("Continue");
			app.Tap("No thanks");
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			// North Cable does not let its customers choose another provider: its account's page offers no log-in.
			app.Tap("Settings");
			app.Tap("Account management");
			Assert.True(app.Shows("[Pair devices]"), app.ScreenText);
			Assert.DoesNotContain("[Log in]", app.Device.Screen());
		}
	}
}
