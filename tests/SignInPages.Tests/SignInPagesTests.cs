// The sign-in pages through the app on the device stand-in (RunningApp): start-up, landing page, TV provider and
// pairing code, log in and forgotten password, agreements, suggestions, permanent profile, account creation.
// The tests that change the logged-in user come last.
using System.Linq;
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

		private Server.Account Current
		{
			get
			{
				lock (app.Store.Sync)
					return app.Store.Sessions.Values.Where(s => !s.Ended).OrderBy(s => s.Started).Last().Account;
			}
		}

		private void Tap(string text)
		{
			app.Settle();
			Assert.True(app.Shows("[" + text + "]"), text + " not on: " + app.ScreenText);
			Assert.True(app.Device.Tap(text), "tap " + text + " on: " + app.ScreenText);
		}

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
			Tap("Settings");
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
			Tap("Select provider");
			Assert.True(app.Shows("Select your TV provider"), app.ScreenText);
			Tap("See all providers");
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
			Tap("Yes, I agree");
			Assert.True(app.Until(() => Current.MarketingAnswered), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
		}

		[Fact]
		public void EulaContinueApprovesTheAgreements()
		{
			Assert.False(Current.AgreementsApproved);
			app.Navigate(c => c.NavigateToEulaAgreement());
			Tap("Continue");
			Assert.True(app.Until(() => Current.AgreementsApproved), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
		}

		[Fact]
		public void CreateAccountSuggestionLeadsToSignUp()
		{
			app.Navigate(c => c.NavigateToCreateAccountSuggestion());
			Tap("Create an account");
			Assert.True(app.Shows("Sign up"), app.ScreenText);
			Home();
		}

		[Fact]
		public void UpgradeSuggestionLeadsToTheSubscriptionPage()
		{
			app.Navigate(c => c.NavigateToSubscriptionSuggestion());
			Tap("Upgrade now");
			Assert.True(app.Shows("[Subscribe now]"), app.ScreenText);
			Home();
		}

		[Fact]
		public void WrongPasswordShowsTheLoginError()
		{
			app.Navigate(c => c.NavigateToLogOn());
			Type("Email demo@example.com");
			Type("Password wrong-password");
			Tap("Continue");
			Assert.True(app.Shows("Unable to log in. Please try again."), app.ScreenText);
			Tap("OK");
			Home();
		}

		[Fact]
		public void ForgotPasswordAsksTheServerForTheResetMail()
		{
			app.Navigate(c => c.NavigateToLogOn());
			Type("Email demo@example.com");
			Tap("Forgot your password?");
			Assert.True(app.Shows("Check your inbox for an email to reset your password."), app.ScreenText);
			lock (app.Store.Sync)
				Assert.Contains("password reset mail for demo@example.com", app.Store.EventLogs);
			Tap("OK");
			Home();
		}

		[Fact]
		public void PairingCodeLinksTheChosenProvider()
		{
			app.Navigate(c => c.NavigateToLandingPage(true));
			Tap("Select provider");
			Tap("See all providers");
			Assert.True(app.Shows("North Cable"), app.ScreenText);
			Assert.True(app.Device.Tap("North Cable"));
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			Provider north = null;
			app.Navigate(c => ServiceLocator.GetService<IAccountManager>().RequestProviderListCollection().OnThen += list => north = list.AllProviders.First(p => p.Name == "North Cable"));
			Assert.True(app.Until(() => north != null));
			app.Navigate(c => c.NavigateToPairingCodeIntroOne(north, AuthorizationMode.PairingCode));
			Tap("Continue");
			Tap("Continue");
			Tap("Continue");
			Type("Enter the code 111111");
			Tap("Continue");
			Assert.True(app.Shows("Your access is provided by North Cable."), app.ScreenText);
			Assert.Equal("op-north", Current.OperatorId);
			Tap("Continue");
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void AnUnknownPairingCodeIsRefused()
		{
			app.Navigate(c => c.NavigateToPairingCodeDetect(ServiceLocator.GetService<IAccount>().Provider, AuthorizationMode.PairingCode));
			Type("Enter the code 999999");
			Tap("Continue");
			Assert.True(app.Shows("Sorry"), app.ScreenText);
			Assert.Equal("op-north", Current.OperatorId);
			Tap("OK");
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
			Tap("Continue");
			Assert.True(app.Shows("Your access is provided by Summit Fiber."), app.ScreenText);
			Assert.Equal("op-summit", Current.OperatorId);
			Tap("Continue");
			// The provider's splash page with the server's button; it leaves to home and is not shown again at once.
			Tap("Start listening with Summit Fiber");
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
			Tap("Create an account");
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
			Tap("Continue");
			Assert.True(app.Until(() => Current.Email == "demo@example.com"), app.ScreenText);
			Assert.True(app.Shows("[Settings]"), app.ScreenText);
			app.Settle();
		}
	}
}
