/*
 * Shows the EULA agreement page, linking its EULA, privacy policy and continue buttons to model
 * commands while the background video plays. The header stays visible, but its left navigation
 * item is always removed, so the page shows no back arrow.
 */
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;

using Stingray.UI.Controller;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class EulaAgreementController : GalaxieController<EulaAgreementModel, IEulaAgreementView>
    {
        public EulaAgreementController(EulaAgreementModel model, IEulaAgreementView viewHolder, ControllerConstructorParams constructorParams)
            : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title => Strings.AgreementTitle;

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();
            // Cleared unconditionally, unlike the landing pages, which clear it only when they are
            // the stack's root.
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
            // Each button maps directly to one model command and involves no view state.
            ViewHolder.EulaButton.SetClickAction(Model.GoToEULA);
            ViewHolder.PrivacyPolicyButton.SetClickAction(Model.GoToPrivacyPolicy);
            ViewHolder.ContinueButton.SetClickAction(Model.SubmitAgreementAndContinue);
        }
    }
}
