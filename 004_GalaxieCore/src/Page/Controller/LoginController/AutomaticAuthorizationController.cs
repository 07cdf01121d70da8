/*
 * Drives the automatic authorization page for a provider handed to the controller through
 * AutomaticAuthorizationProvider. Assigning that provider stores it in the model and starts the
 * background fetch. As on the auto-detected provider page, both buttons start hidden and are
 * coloured from ButtonNo and ButtonYes. They are revealed when the background URI changes or when
 * loading is Done while Background is not None. Here the decline button is shown even without
 * ButtonNo. The link button's text is formatted with the provider's name during setup.
 */
using System.Globalization;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class AutomaticAuthorizationController : GalaxieController<AutomaticAuthorizationModel, IAutoDetectedProviderAvailableView>
    {
        public AutomaticAuthorizationController(AutomaticAuthorizationModel model, IAutoDetectedProviderAvailableView viewHolder,
            ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title
        {
            get { return Strings.PreauthorizationTitle; }
        }

        /// <summary>
        /// SetupView reads Name from this provider, so it must be assigned before SetupView runs; a
        /// null provider throws NullReferenceException there.
        /// </summary>
        public Provider AutomaticAuthorizationProvider
        {
            get { return Model.SelectedProvider; }
            set
            {
                Model.SelectedProvider = value;
                // The fetch starts on every assignment, including when the same provider is
                // assigned again.
                Model.FetchBackground();
            }
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            bindingView.Bind<AutomaticAuthorizationModel>(model => model.ProviderBackgroundImageUri, LoadBackground);
            bindingView.Bind<AutomaticAuthorizationModel>(model => model.Status, OnStatusChanged);
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            // None is set by LoadBackground, so a resume after the provider background arrived
            // applies that URL again instead of the base background.
            if (Background == Background.None)
            {
                BackgroundManager.SetBackgroundUrl(Model.ProviderBackgroundImageUri, false);
            }
            else
            {
                base.OnResumeBackgroundSet();
            }
        }

        protected override void SetupView()
        {
            base.SetupView();

            var button = ViewHolder.DeclineButton;
            button.Visibility = Visibility.Gone;

            button.Text = Strings.PreauthorizationDeclineOffer;
            // Decline and accept call DeclineAutomaticAuthorization and
            // AcceptAutomaticAuthorizationProvider, not the auto-detected provider actions.
            button.SetClickAction(Model.DeclineAutomaticAuthorization, true);

            if (Model.ButtonNo != null)
            {
                var backgroundColor = Stingray.UI.Graphic.Color.FromHex(Model.ButtonNo.BackgroundColor);
                var textColor = Stingray.UI.Graphic.Color.FromHex(Model.ButtonNo.TextColor);

                button.SetBackgroundColorForState(backgroundColor, ControlElementState.NORMAL);
                button.SetBackgroundColorForState(backgroundColor.LightenColorForPressed(), ControlElementState.PRESSED);
                button.SetTextColorForState(textColor, ControlElementState.NORMAL);
                button.SetTextColorForState(textColor, ControlElementState.PRESSED);
            }

            button = ViewHolder.LinkWithAutoDetectedProviderButton;
            button.Visibility = Visibility.Gone;

            button.SetClickAction(Model.AcceptAutomaticAuthorizationProvider, true);
            if (Model.ButtonYes != null)
            {
                var backgroundColor = Stingray.UI.Graphic.Color.FromHex(Model.ButtonYes.BackgroundColor);
                var textColor = Stingray.UI.Graphic.Color.FromHex(Model.ButtonYes.TextColor);

                button.SetBackgroundColorForState(backgroundColor, ControlElementState.NORMAL);
                button.SetBackgroundColorForState(backgroundColor.DarkenColorForPressed(), ControlElementState.PRESSED);
                button.SetTextColorForState(textColor, ControlElementState.NORMAL);
                button.SetTextColorForState(textColor, ControlElementState.PRESSED);
            }

            // The provider name fills the format placeholder of PreauthorizationLinkWithProvider
            // using the current culture. This overwrites any earlier label, since no binding sets
            // this text.
            ViewHolder.LinkWithAutoDetectedProviderButton.Text = string.Format(CultureInfo.CurrentCulture, Strings.PreauthorizationLinkWithProvider, AutomaticAuthorizationProvider.Name);
        }

        #region Binding Methods

        private void LoadBackground()
        {
            // Unlike the auto-detected provider page, the decline button is shown without checking
            // ButtonNo.
            ViewHolder.DeclineButton.Visibility = Visibility.Visible;
            ViewHolder.LinkWithAutoDetectedProviderButton.Visibility = Visibility.Visible;
            // Marks the page as using the provider image, so OnStatusChanged stops revealing
            // buttons and OnResumeBackgroundSet applies this URL again.
            Background = Background.None;
            BackgroundManager.SetBackgroundUrl(Model.ProviderBackgroundImageUri, Model.OnBackgroundFetched);
        }

        private void OnStatusChanged()
        {
            // Reveals both buttons when loading finishes while the page still has its own
            // background, meaning LoadBackground has not run.
            if (Model.Status == LoadingStatus.Done && Background != Background.None)
            {
                ViewHolder.DeclineButton.Visibility = Visibility.Visible;
                ViewHolder.LinkWithAutoDetectedProviderButton.Visibility = Visibility.Visible;
            }
        }

        #endregion
    }
}
