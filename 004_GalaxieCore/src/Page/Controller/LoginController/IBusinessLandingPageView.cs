/*
 * A business login view with user name and password fields, a submit button, an image carousel, a
 * dev settings element and an element to adjust.
 */
using System.Collections.Generic;
using Galaxie.Core.Data.Model;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Controller.LoginController
{
    public interface IBusinessLandingPageView : IViewHolder
    {
        void OnLayoutSpaceRestricted(bool layoutRestricted);
        
        IUIElement AdjustElement { get; }
        IUIElement DevSettings { get; }
        IEditTextElement PasswordEditText { get; }
        IButtonElement SubmitLoginButton { get; }
        IEditTextElement UserNameEditText { get; }
        /// <summary>
        /// Takes one flag for the buttons rather than one per button.
        /// </summary>
        void SetButtonsVisibility(bool visible);
        void SetupCarouselItems(List<CarouselImageItem> carouselImageList);
    }
}
