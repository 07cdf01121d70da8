/*
 * Drives the page where the user picks an authorization method. It has a fixed title, and on
 * resume it shows the header and plays the background video. In SetupView it connects four buttons
 * to model actions and hides any whose model flag is false. It then fills in the provider logo and
 * name and finally calls AdjustUI.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class AuthorizationSelectionController : GalaxieController<AuthorizationSelectionModel, IAuthorizationSelectionView>
    {
        public AuthorizationSelectionController(AuthorizationSelectionModel model, IAuthorizationSelectionView viewHolder,
            ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title
        {
            get { return Strings.AuthorizationMethodTitle; }
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Visibility.Visible;
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();
            
            // Each button runs its model method directly on click, with no posting to the UI
            // thread queue.
            ViewHolder.LaterButton.SetClickAction(Model.StartFreeTrial, true);
            ViewHolder.PairingCodeButton.SetClickAction(Model.NavigateToPairingCode, true);
            ViewHolder.SsoButton.SetClickAction(Model.NavigateToProviderLogOn, true);
            ViewHolder.WatermarkButton.SetClickAction(Model.NavigateToWatermark, true);

            // The flags are read only once during setup, with no binding, so later changes to the
            // model flags do not change button visibility.
            ViewHolder.WatermarkButton.Visibility = Model.ShowWatermarkMethod ? Visibility.Visible : Visibility.Gone;
            ViewHolder.PairingCodeButton.Visibility = Model.ShowPairingCodeMethod ? Visibility.Visible : Visibility.Gone;
            ViewHolder.SsoButton.Visibility = Model.ShowSsoMethod ? Visibility.Visible : Visibility.Gone;
            ViewHolder.LaterButton.Visibility = Model.ShowLaterMethod ? Visibility.Visible : Visibility.Gone;

            ViewHolder.ProviderImage.Image = Model.ProviderLogo;
            ViewHolder.ProviderText.Text = Model.ProviderName;

            // Runs last, after visibility, logo and name have been set.
            ViewHolder.AdjustUI();
        }
    }
}
