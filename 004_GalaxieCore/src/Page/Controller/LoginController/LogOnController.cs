/*
 * Handles the email log-on page by prefilling the last used email and wiring a keyboard behaviour
 * to the email and password fields. The view's button events are funnelled through one switch into
 * model commands for log-on, password reset, Facebook and Apple sign-in. While the model's Status
 * is Loading, the log-on and forgot-password buttons are disabled; any other status re-enables
 * them.
 */
using System.ComponentModel;

using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;

using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class LogOnController : GalaxieController<LogOnModel, ILogOnView>
    {
        private readonly KeyboardBaseBehavior keyboardBehavior;

        public LogOnController(LogOnModel model, ILogOnView viewHolder, ControllerConstructorParams constructorParams,
            KeyboardBaseBehavior keyboardBehavior)
            : base(model, viewHolder, constructorParams)
        {
            this.keyboardBehavior = InstanceHolder.Hold(keyboardBehavior);
            // Passed to the view before SetupView so the view can decide whether to offer Apple
            // sign-in.
            viewHolder.CanSignInWithApple = model.CanSignInWithApple;
        }

        public override string Title => Strings.AccountLogin;

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            bindingView.Bind<LogOnModel>(m => m.Status, OnStatusChanged);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();
            keyboardBehavior.Initialize(View, ViewHolder.EmailEditText, ViewHolder.PasswordEditText);
            keyboardBehavior.Controller = this;
            // No AdjustMode or height-adjusting element is set here, unlike the other login pages,
            // so the behaviour's own defaults apply.
            AddBehaviour(keyboardBehavior);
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

            // Prefills the email field from the model; the password field is left as the view
            // provides it.
            ViewHolder.EmailEditText.Text = Model.LastUsedEmailAddress;
            // Pressing return in the password field submits just as the log-on button does.
            ViewHolder.PasswordEditText.OnReturnAction = LoginButtonClick;

            ViewHolder.OnButtonClicked += OnButtonClicked;
        }

        private void EnableButtons(bool enable)
        {
            ViewHolder.SetButtonEnabled(LoginViewButton.LogOn, enable);
            ViewHolder.SetButtonEnabled(LoginViewButton.ForgotPassword, enable);
        }

        private void ForgotPasswordButtonClick()
        {
            // The keyboard is dismissed before the command is sent, matching LoginButtonClick.
            keyboardBehavior.DismissKeyboard();
            Model.SendForgotPasswordCommand(ViewHolder.EmailEditText.Text);
        }

        private void LoginButtonClick()
        {
            keyboardBehavior.DismissKeyboard();
            Model.SendLogOnCommand(ViewHolder.EmailEditText.Text, ViewHolder.PasswordEditText.Text);
        }

        /// <summary>
        /// Facebook and Apple go straight to the model without dismissing the keyboard. Any
        /// LoginViewButton value not listed throws InvalidEnumArgumentException.
        /// </summary>
        private void OnButtonClicked(LoginViewButton button)
        {
            switch (button)
            {
                case LoginViewButton.LogOn:
                    LoginButtonClick();

                    return;
                case LoginViewButton.ForgotPassword:
                    ForgotPasswordButtonClick();

                    return;
                case LoginViewButton.Facebook:
                    Model.LogInWithFacebook();

                    return;
                case LoginViewButton.Apple:
                    Model.SignInWithApple();

                    return;

                default:
                    throw new InvalidEnumArgumentException($"Missing button type in a switch in {nameof(LogOnController)}");
            }
        }

        private void OnStatusChanged()
        {
            // Only the LogOn and ForgotPassword buttons are changed by EnableButtons; the Facebook
            // and Apple buttons are not touched here.
            EnableButtons(Model.Status != LoadingStatus.Loading);
        }
    }
}
