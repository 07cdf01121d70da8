/*
 * A view for entering a pairing code, with camera and continue buttons.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController.PairingCodeController
{
    public interface IPairingCodeDetectView : IViewHolder
    {
        IImageButtonElement CameraButton { get; }
        IButtonElement ContinueButton { get; }
        IEditTextElement PairingCodeEditText { get; }
    }
}
