/*
 * A splash view exposing a logo plus reconnect and contact-us buttons.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public interface ISplashView : IViewHolder
    {
        IButtonElement ContactUsButton { get; }
        IImageElement Logo { get; }
        IButtonElement ReconnectButton { get; }
    }
}
