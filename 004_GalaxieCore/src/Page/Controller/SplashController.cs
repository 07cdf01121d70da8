/*
 * Splash page that starts the connection once the resume transition finishes and shows reconnect
 * and contact buttons only when the model's HasReconnectButton is true. Back is always refused,
 * the navigation header is hidden on resume, the background video plays, and tapping the logo
 * opens developer settings.
 */
using Communication.Galaxie;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.Setup;
using Stingray.UI.Controller;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
	public class SplashController : GalaxieController<SplashModel, ISplashView>
	{
		public SplashController(SplashModel model, ISplashView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
		{
		}

		public override bool OnBackPressed()
		{
			// IMPORTANT: Do not allow to go back from here
			return false;
		}

		protected override void DoBinding(Binding bindingView)
		{
			base.DoBinding(bindingView);
			bindingView.Bind<SplashModel, bool?>(d => d.HasReconnectButton, OnShowButtons);
		}

		protected override void OnResume()
		{
			base.OnResume();
			// We cannot show HamburgerIcon initially since we will have no settings to navigate to.
			NavigationController.Header.Visibility = Visibility.Invisible;
		}

		protected override void OnResumeBackgroundSet()
		{
			BackgroundManager.PlayBackgroundVideo();
		}

		protected override void OnResumeTransitionCompleted()
		{
			base.OnResumeTransitionCompleted();
			// Connecting waits for the transition to complete; the reconnect button calls the same
			// command.
			Model.CommandConnect();
		}

		protected override void SetupView()
		{
			base.SetupView();

			IButtonElement reconnectButton = ViewHolder.ReconnectButton;
			reconnectButton.Text = Strings.ReconnectButtonLabel;
			reconnectButton.SetClickAction(Model.CommandConnect, true);

			IButtonElement contactUsButton = ViewHolder.ContactUsButton;
			// The Business brand shows a contact-us label, others the support website name.
			contactUsButton.Text = AppInformation.Brand == AppBrand.Business ? Strings.ContactUs : Strings.SupportWebsiteName;
			contactUsButton.SetClickAction(Model.CommandContactUs, true);

			ViewHolder.Logo.SetClickAction(Model.NavigateToDevSettings, false);
		}

		private void OnShowButtons(bool? old, bool? hasReconnectButton)
		{
			// Null and false both give Invisible, and the two buttons always share one visibility.
			Visibility newVisibility = hasReconnectButton != null && (bool) hasReconnectButton ? Visibility.Visible : Visibility.Invisible;
			ViewHolder.ReconnectButton.Visibility = newVisibility;
			ViewHolder.ContactUsButton.Visibility = newVisibility;
		}
	}
}
