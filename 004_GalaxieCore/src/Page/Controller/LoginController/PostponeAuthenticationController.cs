/*
 * Drives an authentication page that offers up to two actions: postponing authentication during a
 * grace period, and the SSO action. SetupView attaches each button to a fixed model action and
 * records the selected provider id as navigation info. DoBinding re-runs UpdateButtonState
 * whenever the model's CanGotoSSO changes. UpdateButtonState hides every button and text, then
 * shows only those that fit the current combination of GracePeriodAvailable and CanGotoSSO.
 */
using System.Linq.Expressions;
using Communication.Galaxie;
using Galaxie.Core.Command;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Controller;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class PostponeAuthenticationController : GalaxieController<PostponeAuthenticationModel, IPostponeAuthenticationView>
    {
        public PostponeAuthenticationController(PostponeAuthenticationModel model, IPostponeAuthenticationView viewHolder, ControllerConstructorParams constructorParams) 
            : base(model, viewHolder, constructorParams)
        {        
        }

        public override string Title => Strings.AuthenticationPageTitle;

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            // Only CanGotoSSO is bound here. GracePeriodAvailable is read whenever
            // UpdateButtonState runs, but a change to it alone does not trigger a refresh.
            bindingView.Bind<PostponeAuthenticationModel>(d => d.CanGotoSSO, UpdateButtonState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }
        
        protected override void SetupView()
        {
            base.SetupView();
            // Click actions are set once, while the labels change in UpdateButtonState. So the
            // first button runs FirstButtonAction whether it shows the postpone, SSO or Authorize
            // text.
            ViewHolder.FirstButton.SetClickAction(Model.FirstButtonAction);
            ViewHolder.SecondButton.SetClickAction(Model.SecondButtonAction);
            // With no selected provider, an empty operatorId is logged rather than the item being
            // left out.
            var providerId = new LogEventStringItem("operatorId", Model.SelectedProvider != null ? Model.SelectedProvider.Id : "");
            NavigationInfo = new System.Collections.Generic.List<ILogEventItem> { providerId  };
        }

        private void UpdateButtonState()
        {
            var firstButton = ViewHolder.FirstButton;
            var firstText = ViewHolder.FirstText;
            var secondButton = ViewHolder.SecondButton;
            var secondText = ViewHolder.SecondText;
            
            // The view elements are read before this check, so ViewHolder must be non-null even
            // when Model is null.
            if (Model is null){return;}


            // Everything starts hidden so each call renders from a clean state. The second button
            // also has its height and top margin zeroed, and these are restored only in the
            // two-button case.
            firstButton.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
            firstText.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
            
            secondButton.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
            secondButton.Height = 0;
            secondButton.MarginTop = 0;
            secondText.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;

            // Grace and SSO both true: separator, postpone on the first button, SSO on the second.
            // Only SSO: SSO on the first button. Only grace: postpone alone. Neither: Authorize
            // with the WatermarkOnly text.
            var bothButton = Model.GracePeriodAvailable && Model.CanGotoSSO;
            
            ViewHolder.SeparatorText.Visibility = bothButton ? Stingray.UI.Property.Interface.Visibility.Visible : Stingray.UI.Property.Interface.Visibility.Gone;

            if (Model.GracePeriodAvailable)
            {
                firstText.Text = Strings.PostponeText;
                firstButton.Text = Strings.PostponeButtonText;
                
                firstButton.Visibility =  Stingray.UI.Property.Interface.Visibility.Visible;
                firstText.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
            }

            // SSO moves to the second button only when the first is already taken by postpone.
            if (bothButton) // switch to second mode
            {
                secondText.Text = Model.SSOText;
                secondButton.Text = Model.SSOButtonText;
                secondButton.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
                secondButton.Height = Constant.UI.Dimensions.BUTTON_STANDARD_HEIGHT;
                secondButton.MarginTop = Constant.UI.MarginDimensions.BUTTON_MARGIN;
                secondText.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
            }
            else if(Model.CanGotoSSO)
            {
                firstText.Text = Model.SSOText;
                firstButton.Text = Model.SSOButtonText;
                firstButton.Visibility =  Stingray.UI.Property.Interface.Visibility.Visible;
                firstText.Visibility =  Stingray.UI.Property.Interface.Visibility.Visible;
            }
            
            // This fallback means that in every combination the first button ends up visible.
            if (!Model.CanGotoSSO && !Model.GracePeriodAvailable)
            {
                firstText.Text = Strings.WatermarkOnly;
                firstButton.Text = Strings.Authorize;
                firstButton.Visibility =  Stingray.UI.Property.Interface.Visibility.Visible;
                firstText.Visibility =  Stingray.UI.Property.Interface.Visibility.Visible;
            }
        }
    }
}
