/*
 * An account creation view with email and password fields, sign-in buttons, text links and a
 * feature list.
 */
using System.Collections.Generic;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface ICreateAccountView : IViewHolder
    {
        IUIElement AdjustElement { get; }
        IAppleSignInElement AppleButton { get; }
        IButtonElement CreateAccountButton { get; }
        IEditTextElement EmailEditText { get; }
        IImageTextButtonElement FacebookButton { get; }
        ITextElement LoginButtonText { get; }
        IEditTextElement PasswordEditText { get; }
        ITextElement PasswordInfoText { get; }
        ITextElement PrivacyPolicyButtonText { get; }
        ITextElement TermsAndConditionsButtonText { get; }
        /// <summary>
        /// Settable, so the owner decides whether the Apple sign-in option applies.
        /// </summary>
        bool CanSignInWithApple { get; set; }

        /// <summary>
        /// Features arrive as plain strings.
        /// </summary>
        void AddFeatures(List<string> features);
        
        /// <summary>
        /// Their visibility is switched separately from adding them.
        /// </summary>
        void SetFeatureVisibility(bool isVisible);
    }
}
