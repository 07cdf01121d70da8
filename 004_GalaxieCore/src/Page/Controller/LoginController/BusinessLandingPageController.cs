/*
 * Drives the business landing page by binding the model's carousel images and loading status to
 * the view and wiring a keyboard behaviour to the username and password fields. It also styles the
 * shared navigation header according to whether this page is the only controller on the navigation
 * stack. When it is the root, the back arrow is removed, back presses are not handled here, and
 * the header is transparent over the background video. Otherwise the header is painted deep black.
 */
using System;

using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.LoginModels;
using Galaxie.Core.Resources;

using Stingray.UI.Behavior;
using Stingray.UI.Controller;
using Stingray.UI.Graphic;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public class BusinessLandingPageController : GalaxieController<BusinessLandingPageModel, IBusinessLandingPageView>
    {
        private readonly KeyboardBaseBehavior keyboardBehavior;

        public BusinessLandingPageController(
            BusinessLandingPageModel model,
            IBusinessLandingPageView viewHolder,
            ControllerConstructorParams constructorParams,
            KeyboardBaseBehavior keyboardBehavior) : base(model, viewHolder, constructorParams)
        {
            // Fails at construction rather than later in OnCreateBehaviour, where the behaviour is
            // first dereferenced.
            this.keyboardBehavior = keyboardBehavior ?? throw new ArgumentNullException(nameof(keyboardBehavior));
        }

        public override bool OnBackPressed()
        {
            // With a single controller this page is the root, so it returns false without calling
            // the base and reports the back press as not handled here.
            if (NavigationController.Controllers.Count == 1)
            {
                return false;
            }

            return base.OnBackPressed();
        }

        protected override void DoBinding(Binding bindingView)
        {
            base.DoBinding(bindingView);
            // Rebuilds the carousel each time the model reports a change to CarouselImageList.
            bindingView.Bind(nameof(Model.CarouselImageList), () => ViewHolder.SetupCarouselItems(Model.CarouselImageList));
            // Through OnVisibilityChanged, the buttons are hidden while Status is Loading and
            // shown for every other status.
            bindingView.Bind<BusinessLandingPageModel>(m => m.Status, OnVisibilityChanged);
        }

        protected override void OnCreateBehaviour()
        {
            base.OnCreateBehaviour();
            // Initialize runs before the property assignments and AddBehaviour below, handing the
            // behaviour the view and the two text fields it manages.
            keyboardBehavior.Initialize(View, ViewHolder.UserNameEditText, ViewHolder.PasswordEditText);
            keyboardBehavior.Controller = this;
            keyboardBehavior.AdjustMode = KeyboardAdjustMode.ADJUST;
            keyboardBehavior.HeightAjustingElement = ViewHolder.AdjustElement;
            // Plain assignment replaces any handler already set, so
            // ViewHolder.OnLayoutSpaceRestricted becomes the only callback for keyboard visibility
            // changes.
            keyboardBehavior.OnKeyboardVisibilityChanged = ViewHolder.OnLayoutSpaceRestricted;
            AddBehaviour(keyboardBehavior);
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
            // Resets the header to deep black on leaving, so a following page does not inherit the
            // transparent header that OnResume sets in the root case.
            NavigationController.Header.BackgroundColor = Constant.UI.Colors.DeepBlack;
        }

        protected override void OnResume()
        {
            base.OnResume();
            NavigationController.Header.Visibility = Stingray.UI.Property.Interface.Visibility.Visible;

            if (NavigationController.Controllers.Count == 1)
            {
                // Transparent only when this page is the stack's root; any deeper position gets
                // deep black.
                NavigationController.Header.BackgroundColor = Color.TRANSPARENT;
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

        private void OnVisibilityChanged()
        {
            ViewHolder.SetButtonsVisibility(Model.Status != LoadingStatus.Loading);
        }

        private void SubmitLoginClick()
        {
            keyboardBehavior.DismissKeyboard();
            Model.SubmitLogin(ViewHolder.UserNameEditText.Text, ViewHolder.PasswordEditText.Text);
        }
    }
}
