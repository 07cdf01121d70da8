/*
 * The first pairing intro view, with a container, a continue button and a settable pairing message
 * flag.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController.PairingCodeController
{
    public interface IPairingCodeIntroOneView : IViewHolder
    {
        IUIElementContainer Container { get; }
        IButtonElement ContinueButton { get; }
        bool ShowPairingMessage { get; set; }
    }
}
