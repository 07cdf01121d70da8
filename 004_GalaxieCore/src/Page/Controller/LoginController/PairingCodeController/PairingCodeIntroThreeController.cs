/*
 * Third intro page of the pairing or authentication flow. Mode picks the title, and Mode and
 * SelectedProvider are controller-level properties passed to the model's ContinueNavigation when
 * Continue is tapped. The header stays visible, the background video plays, and the operator id
 * goes into the navigation log info.
 */
using System.Collections.Generic;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.LoginModels.PairingCodeModels;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Controller;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.Controller.LoginController.PairingCodeController
{
    public class PairingCodeIntroThreeController : GalaxieController<PairingCodeIntroThreeModel, IPairingCodeIntroThreeView>
    {
        public PairingCodeIntroThreeController(PairingCodeIntroThreeModel model, IPairingCodeIntroThreeView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title => Mode == AuthorizationMode.PairingCode ? Strings.PairDevices : Strings.AuthenticationPageTitle;
        public AuthorizationMode Mode { get; set; }
        public Provider SelectedProvider { get; set; }

        protected override void OnResume()
        {
            base.OnResume();
            // Repeated on every resume so the header is visible whenever the page returns.
            NavigationController.Header.Visibility = Visibility.Visible;
        }
        
        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }
        
        protected override void SetupView()
        {
            base.SetupView();

            ViewHolder
                .ContinueButton
                .SetClickAction(() =>
                {
                    // The closure captures this controller, so the values current at tap time are
                    // sent.
                    Model.ContinueNavigation(SelectedProvider, Mode);
                });
            
            // The id is an empty string when no provider is selected.
            var operatorInfo = new LogEventStringItem("operatorId", SelectedProvider != null ? SelectedProvider.Id : "");
            NavigationInfo = new List<ILogEventItem>
                             {
                                 operatorInfo
                             };
        }
    }
}
