/*
 * A view exposing a continue button, a provider container and subscription info text.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IAuthenticationSuccessView : IViewHolder
    {
        IButtonElement ContinueButton { get; }

        IUIElementContainer ProviderContainer { get; }

        ITextElement SubscriptionInfoText { get; }
    }
}
