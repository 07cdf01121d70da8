/*
 * Checks three UI pieces on their own, without the running app. The onboarding view is built with
 * CreateView, then driven by a button click or a pager move, and each test listens on the view's
 * event for what it raises. The local network check is fed a connectivity service of a given link
 * type and connection state. The dialog builder is given one icon type under its other name and
 * under its own, and both dialogs must use the same image resource.
 */
using System.Linq;
using System.Threading.Tasks;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Page.Model.Onboarding;
using Galaxie.Core.Page.View;
using Galaxie.Core.Resources;
using Stingray.UI.Dialog;
using Stingray.UI.Network;
using Stingray.UI.Widget;
using Xunit;

namespace PageViews.Tests
{
	public class OnboardingViewTests
	{
		public OnboardingViewTests()
		{
			// The host (the Android app) says which device it runs on before any page is built.
			DimensionsPatches.InitIsNexus9(false);
		}

		[Fact]
		public void TheContinueButtonAsksForTheNextPage()
		{
			var view = new OnboardingView();
			var root = view.CreateView();
			OnboardingCommand? command = null;
			// The handler is attached before the click; if OnCommand is never raised, command
			// stays null and the Equal below fails.
			view.OnCommand += c => command = c;

			// Single fails if no visible button, or more than one, carries the uppercased Continue
			// text, so the label must stay unique on the page.
			var continueButton = UIElementTree.Visible(root).OfType<IButtonElement>()
				.Single(b => b.Text == Strings.Continue.ToUpper());
			Assert.True(continueButton.Click());

			Assert.Equal(OnboardingCommand.Next, command);
		}

		[Fact]
		public void MovingThePagerReportsThePageItLandsOn()
		{
			var view = new OnboardingView();
			view.CreateView();
			int? shown = null;
			view.OnPageChanged += index => shown = index;

			// The view must be built and the handler attached first; the test expects
			// OnPageChanged to report index 2 even when the move is animated.
			view.SetPageIndex(2, animated: true);

			Assert.Equal(2, shown);
		}
	}

	public class LocalNetworkAvailabilityTests
	{
		[Theory]
		[InlineData(NetworkConnectionType.WiFi, true, true)]
		[InlineData(NetworkConnectionType.Ethernet, true, true)]
		[InlineData(NetworkConnectionType.Cellular, true, false)]
		[InlineData(NetworkConnectionType.WiFi, false, false)]
		public async Task OnlyAConnectedWifiOrEthernetLinkHasALocalNetwork(NetworkConnectionType type, bool connected, bool expected)
		{
			// Only the connected WiFi and connected Ethernet rows expect true; a connected
			// cellular link and a disconnected WiFi link both expect false.
			var availability = new LocalNetworkAvailability(new ConnectivityService(type, connected));

			Assert.Equal(expected, await availability.Check());
		}
	}

	public class DialogIconTests
	{
		[Theory]
		[InlineData(DialogIconType.WarningAndroid, DialogIconType.WarningGooglePlay)]
		[InlineData(DialogIconType.MicrophonePermission, DialogIconType.WarningMicrophone)]
		[InlineData(DialogIconType.DotsAndArrowHorizontal, DialogIconType.WarningWatermark)]
		public void AnOtherNameOfAnIconShowsThatIcon(DialogIconType otherName, DialogIconType icon)
		{
			var shown = (Dialog)new StyledDialogBuilder().AddDialogIcon(otherName).Build();
			var expected = (Dialog)new StyledDialogBuilder().AddDialogIcon(icon).Build();

			Assert.NotNull(shown.Image);
			// The other name and the real icon must resolve to the same image resource, for
			// example MicrophonePermission to WarningMicrophone's image.
			Assert.Equal(expected.Image.Resource, shown.Image.Resource);
		}
	}
}
