/*
 * A view with two buttons: link with the auto-detected provider, or decline.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IAutoDetectedProviderAvailableView : IViewHolder
    {
        IButtonElement DeclineButton { get; }

        IButtonElement LinkWithAutoDetectedProviderButton { get; }
    }
}
