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
		public void LandingPageSelectProviderListsTheServersProviders()
		{
			app.Navigate(c => c.NavigateToLandingPage(true));
			app.Tap("Select provider");
			Assert.True(app.Shows("Select your TV provider"), app.ScreenText);
			app.Tap("See all providers");
			Assert.True(app.Shows("North Cable") && app.Shows("River TV") && app.Shows("Summit Fiber"), app.ScreenText);
			// A guest's session needs no authorization, so choosing a provider ends the flow at home.
			Assert.True(app.Device.Tap("North Cable"));
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void SpecialOffersYesSendsTheMarketingChoice()
		{
			app.Navigate(c => c.NavigateToSpecialOffersAgreement());
			app.Tap("Yes, I agree");
			Assert.True(app.Until(() => Current.MarketingAnswered), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
		}

		[Fact]
		public void EulaContinueApprovesTheAgreements()
		{
			Assert.False(Current.AgreementsApproved);
			app.Navigate(c => c.NavigateToEulaAgreement());
			app.Tap("Continue");
			Assert.True(app.Until(() => Current.AgreementsApproved), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
		}

		[Fact]
		public void CreateAccountSuggestionLeadsToSignUp()
		{
			app.Navigate(c => c.NavigateToCreateAccountSuggestion());
			app.Tap("Create an account");
			Assert.True(app.Shows("Sign up"), app.ScreenText);
			Home();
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
			app.Navigate(c => c.NavigateToLogOn());
			Type("Email demo@example.com");
			Type("Password wrong-password");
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
		public void PairingCodeLinksTheChosenProvider()
		{
			app.Navigate(c => c.NavigateToLandingPage(true));
			app.Tap("Select provider");
			app.Tap("See all providers");
			Assert.True(app.Shows("North Cable"), app.ScreenText);
			Assert.True(app.Device.Tap("North Cable"));
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			Provider north = null;
			app.Navigate(c => ServiceLocator.GetService<IAccountManager>().RequestProviderListCollection().OnThen += list => north = list.AllProviders.First(p => p.Name == "North Cable"));
			Assert.True(app.Until(() => north != null));
			app.Navigate(c => c.NavigateToPairingCodeIntroOne(north, AuthorizationMode.PairingCode));
			app.Tap("Continue");
			app.Tap("Continue");
			app.Tap("Continue");
			Type("Enter the code 111111");
			app.Tap("Continue");
			Assert.True(app.Shows("Your access is provided by North Cable."), app.ScreenText);
			Assert.Equal("op-north", Current.OperatorId);
			app.Tap("Continue");
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void AnUnknownPairingCodeIsRefused()
		{
			app.Navigate(c => c.NavigateToPairingCodeDetect(ServiceLocator.GetService<IAccount>().Provider, AuthorizationMode.PairingCode));
			Type("Enter the code 999999");
			app.Tap("Continue");
			Assert.True(app.Shows("Sorry"), app.ScreenText);
			Assert.Equal("op-north", Current.OperatorId);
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
		}

		[Fact]
		public void PermanentProfileSelectionSelectsTheProfile()
		{
			app.Navigate(c => c.NavigateToPermanentProfileSelection());
			Assert.True(app.Shows("Profile 1"), app.ScreenText);
			var before = Current.PermanentProfileId;
			Assert.True(app.Device.Tap("Profile 1"));
			Assert.True(app.Until(() => Current.PermanentProfileId == Current.Profiles.Single(p => p.Name == "Profile 1").Id), app.ScreenText);
			Assert.Null(before);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void CreateAccountUpgradesTheGuest()
		{
			var guest = Current;
			app.Navigate(c => c.NavigateToCreateAccount(false));
			Type("Email new.listener@example.com");
			Type("Password secret123");
			app.Tap("Create an account");
			Assert.True(app.Until(() => guest.Email == "new.listener@example.com"), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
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
			// The device's SIM (the start command's --carrier): a network the server knows for North Cable. The log-out's
			// splash page opens a new guest session, which asks the server for the network's provider.
			System.Environment.SetEnvironmentVariable(Stingray.UI.Device.SimInfo.CarrierVariable, "NorthMobile");
			var session = app.LiveSession;
			app.Navigate(c => ServiceLocator.GetService<IAccountManager>().LogOff().OnAlways += c.GoBackToSplashPage);
			Assert.True(app.Until(() => session.Ended && app.LiveSession != session), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			// The device's guest account (upgraded earlier) leaves its provider, so that choosing one is asked again.
			app.LinkToProvider(null);
			Assert.True(app.Until(() => ServiceLocator.GetService<IAccount>().Provider == null), app.ScreenText);
			app.Settle();
			// Choosing a provider now offers the detected one; Yes links the account by auto detection.
			app.Navigate(c => c.NavigateToLandingPage(true));
			app.Tap("Select provider");
			Assert.True(app.Shows("Provider detected"), app.ScreenText);
			app.Tap("Continue");
			Assert.True(app.Until(() => Current.OperatorId == "op-north"), app.ScreenText);
			Assert.True(app.Shows("Your access is provided by North Cable."), app.ScreenText);
			app.Tap("Continue");
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
		}
	}
}
