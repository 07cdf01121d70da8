/*
 * Hosts the onboarding pager and keeps the model's current page and the view's pager in step in
 * both directions. A page change in the model moves the view, and a page change in the view
 * reports the new index back to the model. View commands and the back key are passed to the model
 * as commands. While shown, it hides the navigation header and clears the main layer's top
 * padding, setting it back to 50 when paused.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Model.Onboarding;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Property;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller
{
    public class OnboardingController : GalaxieController<OnboardingModel, IOnboardingView>
    {
        readonly ILayerService layerService;

        public OnboardingController(OnboardingModel model, IOnboardingView viewHolder, ControllerConstructorParams constructorParams, ILayerService layerService) : base(model, viewHolder, constructorParams)
        {
            this.layerService = InstanceHolder.Hold(layerService);
        }

        public override bool OnBackPressed()
        {
            // Back always asks the model for the previous page and returns true, so the press
            // counts as handled here.
            Model.OnCommand(OnboardingCommand.Previous);
            return true;
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);

            // The view is initialized from Model.OnboardingPages through the binding registered
            // under that property name.
            bindingView.Bind(
                "OnboardingPages",
                () => ViewHolder.InitOnboarding(Model.OnboardingPages));
        }

        protected override void OnPause()
        {
            // Restores the top padding that OnResume cleared.
            layerService.MainLayerLayout.ViewContainer.PaddingTop = 50;
            base.OnPause();
        }

        protected override void OnResume()
        {
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Gone;
            layerService.MainLayerLayout.ViewContainer.PaddingTop = 0;
            base.OnResume();
        }

        protected override void SetupView()
        {
            base.SetupView();
            // Each handler forwards from one side to the other: model to view, view to model, and
            // view commands to the model.
            Model.OnChangePage += OnModelChangePage;
            ViewHolder.OnPageChanged += OnViewPageChanged;
            ViewHolder.OnCommand += OnboardingViewOnCommand;
        }

        void OnboardingViewOnCommand(OnboardingCommand command)
        {
            Model.OnCommand(command);
        }

        void OnModelChangePage(int index)
        {
            // Moves the view to the model's index, passing true to SetPageIndex.
            ViewHolder.SetPageIndex(index, true);
        }

        void OnViewPageChanged(int index)
        {
            Model.ChangePosition(index);
        }
    }
}
