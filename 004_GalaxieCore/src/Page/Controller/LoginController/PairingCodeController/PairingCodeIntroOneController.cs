/*
 * First intro page of the pairing or authentication flow. Mode and SelectedProvider are plain
 * controller properties that the creator must set before the view is built. The pairing message
 * appears only in pairing-code mode, and Continue passes both values to the model's
 * ContinueNavigation. The header stays visible, the background video plays, and the operator id is
 * attached to the navigation log info.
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
    public class PairingCodeIntroOneController : GalaxieController<PairingCodeIntroOneModel, IPairingCodeIntroOneView>
    {
        public PairingCodeIntroOneController(PairingCodeIntroOneModel model, IPairingCodeIntroOneView viewHolder, ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override string Title => Mode == AuthorizationMode.PairingCode ? Strings.PairDevices : Strings.AuthenticationPageTitle;
        public AuthorizationMode Mode { get; set; }
        public Provider SelectedProvider { get; set; }

        protected override void OnCreateView()
        {
            // Evaluated once, at view creation, so Mode must be set before this runs; a later
            // change of Mode does not update the message.
            ViewHolder.ShowPairingMessage = (Mode == Constant.AuthorizationMode.PairingCode);
            base.OnCreateView();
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

            ViewHolder
                .ContinueButton
                .SetClickAction(() =>
                {
                    // The lambda reads SelectedProvider and Mode when the button is tapped, not
                    // when setup runs.
                    Model.ContinueNavigation(SelectedProvider, Mode);
                });
            
            // With no provider, operatorId is logged as an empty string.
            var operatorInfo = new LogEventStringItem("operatorId", SelectedProvider != null ? SelectedProvider.Id : "");
            NavigationInfo = new List<ILogEventItem>
                             {
                                 operatorInfo
                             };
        }

    }
}
