/*
 * A view with yes and no buttons for special offers plus a contact-us button.
 */
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface ISpecialOffersAgreementView : IViewHolder
    {
        IButtonElement ContactUsButton { get; }
        IButtonElement SpecialOffersNoButton { get; }
        IButtonElement SpecialOffersYesButton { get; }
    }
}
