/*
 * Drives the page that offers to link with an auto-detected provider. SetupView hides the decline
 * and link buttons and colours them from the model's ButtonNo and ButtonYes hex values. One of two
 * binding handlers shows them again. LoadBackground shows them when the provider background URI
 * changes and sets Background to None. OnStatusChanged shows them when loading is Done while
 * Background is not None. On resume, that shared Background value decides whether the provider
 * image is applied again. Back presses are refused when the splash controller is already on the
 * stack, because the left navigation item is then removed.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Utils;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class AutoDetectedProviderAvailableController : GalaxieController<AutoDetectedProviderAvailableModel, IAutoDetectedProviderAvailableView>
    {
        public AutoDetectedProviderAvailableController(AutoDetectedProviderAvailableModel model, IAutoDetectedProviderAvailableView viewHolder,
            ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title
        {
            get { return Strings.PreauthorizationTitle; }
        }

        public override bool OnBackPressed()
        {
            // The left item is null when OnCreateHeaderComponents removed it because the splash
            // controller is already on the stack. Returning false here skips the base back
            // handling.
            if (HeaderComponents.LeftNavigationItem == null)
            {
                return false;
            }
            return base.OnBackPressed();
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            bindingView.Bind<AutoDetectedProviderAvailableModel>(model => model.AutoDetectedProvider, UpdateData);
            bindingView.Bind<AutoDetectedProviderAvailableModel>(model => model.ProviderBackgroundImageUri, LoadBackground);
            bindingView.Bind<AutoDetectedProviderAvailableModel>(model => model.Status, OnStatusChanged);
        }

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();

            if (NavigationController.IsAlreadyInStack(typeof(SplashController)))
            {
                HeaderComponents.LeftNavigationItem = null;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            // None means LoadBackground has already switched to the provider image. Resuming then
            // applies that URL again, with false in place of the fetched callback.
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

            // Both buttons start Gone. Only LoadBackground or OnStatusChanged show them again.
            var button = ViewHolder.DeclineButton;
            button.Visibility = Visibility.Gone;

            button.Text = Strings.PreauthorizationDeclineOffer;
            button.SetClickAction(Model.DeclineAutoDetectedProviderOffer, true);
            // If ButtonNo is null, the decline button keeps its default colours and is never
            // shown, because both reveal paths check ButtonNo. UpdateData then labels the link
            // button with Strings.Continue.
            if (Model.ButtonNo != null)
            {
                var backgroundColor = Color.FromHex(Model.ButtonNo.BackgroundColor);
                var textColor = Color.FromHex(Model.ButtonNo.TextColor);

                button.SetBackgroundColorForState(backgroundColor, ControlElementState.NORMAL);
                // The decline button's pressed state uses a lighter background, and the link
                // button's uses a darker one.
                button.SetBackgroundColorForState(backgroundColor.LightenColorForPressed(), ControlElementState.PRESSED);
                button.SetTextColorForState(textColor, ControlElementState.NORMAL);
                button.SetTextColorForState(textColor, ControlElementState.PRESSED);
            }

            button = ViewHolder.LinkWithAutoDetectedProviderButton;
            button.Visibility = Visibility.Gone;

            // No text is set here; UpdateData fills the link button's label from the model's
            // provider binding.
            button.SetClickAction(Model.LinkWithAutoDetectedProvider, true);
            if (Model.ButtonYes != null)
            {
                var backgroundColor = Color.FromHex(Model.ButtonYes.BackgroundColor);
                var textColor = Color.FromHex(Model.ButtonYes.TextColor);

                button.SetBackgroundColorForState(backgroundColor, ControlElementState.NORMAL);
                button.SetBackgroundColorForState(backgroundColor.DarkenColorForPressed(), ControlElementState.PRESSED);
                button.SetTextColorForState(textColor, ControlElementState.NORMAL);
                button.SetTextColorForState(textColor, ControlElementState.PRESSED);
            }
        }

        #region Binding Methods

        private void LoadBackground()
        {
            if (Model.ButtonNo != null)
            {
                ViewHolder.DeclineButton.Visibility = Visibility.Visible;
            }
            ViewHolder.LinkWithAutoDetectedProviderButton.Visibility = Visibility.Visible;
            // Setting None marks the page as using the provider image. After that, OnStatusChanged
            // no longer reveals buttons, and OnResumeBackgroundSet applies this URL again.
            Background = Background.None;
            BackgroundManager.SetBackgroundUrl(Model.ProviderBackgroundImageUri, Model.OnBackgroundFetched);
        }

        private void OnStatusChanged()
        {
            // Reveals the buttons only while the page still has its own background. For example,
            // with Status Done, Background not None and ButtonNo null, only the link button
            // appears.
            if (Model.Status == LoadingStatus.Done && Background != Background.None)
            {
                if (Model.ButtonNo != null)
                {
                    ViewHolder.DeclineButton.Visibility = Visibility.Visible;
                }
                ViewHolder.LinkWithAutoDetectedProviderButton.Visibility = Visibility.Visible;
            }
        }

        private void UpdateData()
        {
            // With a decline option, the model's link text is used. Without one, the label is
            // plain Continue.
            ViewHolder.LinkWithAutoDetectedProviderButton.Text = Model.ButtonNo != null ? Model.LinkWithAutoDetectedProviderButtonText : Strings.Continue;
        }
        #endregion
    }
}
