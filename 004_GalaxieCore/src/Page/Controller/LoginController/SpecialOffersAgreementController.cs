/*
 * Shows the communication preferences page, where the user answers whether to receive special
 * offers. The Yes and No buttons both call CommandSelectSpecialOffer with true or false, and the
 * contact button calls GoToContactUsInfo. The header keeps the base components except the left
 * navigation item.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Controller;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class SpecialOffersAgreementController : GalaxieController<SpecialOffersAgreementModel, ISpecialOffersAgreementView>
    {
        public SpecialOffersAgreementController(SpecialOffersAgreementModel model, ISpecialOffersAgreementView viewHolder,
            ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title => Strings.CommunicationPreferencesHeader;

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();
            // This runs after the base builds the header, so it overrides whatever left item the
            // base placed.
            HeaderComponents.LeftNavigationItem = null;
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();

            // Lambdas are needed here because the model method takes the choice as a bool
            // argument.
            ViewHolder.SpecialOffersYesButton.SetClickAction(() => { Model.CommandSelectSpecialOffer(true); });
            ViewHolder.SpecialOffersNoButton.SetClickAction(() => { Model.CommandSelectSpecialOffer(false); });
            ViewHolder.ContactUsButton.SetClickAction(Model.GoToContactUsInfo);
        }
    }
}
