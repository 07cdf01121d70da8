/*
 * A log-on view with email and password fields. Its buttons report clicks through one event keyed
 * by LoginViewButton.
 */
using System;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    /// <summary>
    /// Names each button, both for click events and for SetButtonEnabled.
    /// </summary>
    public enum LoginViewButton
    {
        LogOn,
        ForgotPassword,
        Facebook,
        Apple
    }

    public interface ILogOnView : IViewHolder
    {
        IEditTextElement EmailEditText { get; }
        IEditTextElement PasswordEditText { get; }
        bool CanSignInWithApple { get; set; }

        event Action<LoginViewButton> OnButtonClicked;

        void SetButtonEnabled(LoginViewButton button, bool enable);
    }
}
