/*
 * An agreement view with EULA, privacy policy and continue buttons.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IEulaAgreementView : IViewHolder
    {
        IButtonElement ContinueButton { get; }
        IButtonElement EulaButton { get; }
        IButtonElement PrivacyPolicyButton { get; }
    }
}
