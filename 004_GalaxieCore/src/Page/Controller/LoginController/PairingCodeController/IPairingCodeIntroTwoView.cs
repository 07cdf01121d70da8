/*
 * Adds one member to the view holder contract, a continue button.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController.PairingCodeController
{
    public interface IPairingCodeIntroTwoView : IViewHolder
    {
        IButtonElement ContinueButton { get; }
    }
}
