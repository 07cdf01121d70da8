/*
 * Runs the landing page shown when free mode is unavailable. It fills a carousel from the model,
 * forwards pause and resume to the view, and maps the view's commands to model navigation for dev
 * settings, sign-in and provider sign-up. Whether it is the only controller on the navigation
 * stack decides three things: if back presses are handled, if the header's left navigation item is
 * removed, and if the header is transparent or deep black.
 */
using System;

using Galaxie.Core.Page.Model.LoginModels;

using Stingray.UI.Controller;
using Stingray.UI.Utils;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class NoFreeModeLandingPageController : GalaxieController<NoFreeModeLandingPageModel, INoFreeModeLandingPageView>
    {
        public NoFreeModeLandingPageController(NoFreeModeLandingPageModel model, INoFreeModeLandingPageView viewHolder,
            ControllerConstructorParams constructorParams) : base(model, viewHolder, constructorParams)
        {
        }

        public override bool OnBackPressed()
        {
            // As root it returns false without calling the base, so the back press is reported as
            // not handled here.
            if (NavigationController.Controllers.Count == 1)
            {
                return false;
            }

            return base.OnBackPressed();
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            // Together with the call in SetupView, this fills the carousel at setup and refills it
            // whenever CarouselImageList changes.
            bindingView.Bind(nameof(Model.CarouselImageList), () => ViewHolder.SetupCarouselItems(Model.CarouselImageList));
        }

        protected override void OnCreateHeaderComponents()
        {
            base.OnCreateHeaderComponents();
            if (NavigationController.Controllers.Count == 1)
            {
                HeaderComponents.LeftNavigationItem = null;
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            // The view receives its own pause and resume calls, unlike on the business landing
            // page.
            ViewHolder.OnPause();
            // Deep black on pause keeps the next page from inheriting the transparent header set
            // in OnResume.
            NavigationController.Header.BackgroundColor = Constant.UI.Colors.DeepBlack;
        }

        protected override void OnResume()
        {
            base.OnResume();
            ViewHolder.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;

            if (NavigationController.Controllers.Count == 1)
            {
                // Transparent only while this page is the stack's root.
                NavigationController.Header.BackgroundColor = Stingray.UI.Graphic.Color.TRANSPARENT;
            }
            else
            {
                NavigationController.Header.BackgroundColor = Constant.UI.Colors.DeepBlack;
            }
        }

        protected override void OnResumeBackgroundSet()
        {
            BackgroundManager.PlayBackgroundVideo();
        }

        protected override void SetupView()
        {
            base.SetupView();
            ViewHolder.SetupCarouselItems(Model.CarouselImageList);
            // Every view command goes through LandingPageOnCommand, which picks the matching model
            // navigation.
            ViewHolder.OnCommand += LandingPageOnCommand;
        }

        private void LandingPageOnCommand(NoFreeModeLandingPageCommand command)
        {
            switch (command)
            {
                case NoFreeModeLandingPageCommand.DevSettings:
                    Model.NavigateToDevSettings();
                    break;
                case NoFreeModeLandingPageCommand.Login:
                    Model.CommandSignIn();
                    break;
                case NoFreeModeLandingPageCommand.SelectProvider:
                    Model.CommandSignUpOperator();
                    break;
                default:
                    // Any command value outside the three handled ones throws.
                    throw new ArgumentOutOfRangeException(nameof(command), command, null);
            }
        }
    }
}
