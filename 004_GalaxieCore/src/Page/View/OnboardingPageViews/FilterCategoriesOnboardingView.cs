/*
 * Fills the filter area of the base onboarding layout with a vertical column of outlined buttons,
 * one per channel filter category. The column takes half of the container's width. A page of any
 * other type adds nothing. Clicking a button runs its category's PrimaryAction with that category.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Model.Onboarding;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.View.OnboardingPageViews
{
    public class FilterCategoriesOnboardingView : BaseFilterOnboardingView
    {
        protected override void AddPageContent()
        {
            if (OnboardingPage is FilterCategoriesOnboardingPage filterCategoriesOnboardingPage)
            {
                // The column is half as wide as filterContentContainer and centered in it; buttons
                // stretch to its full width.
                var filterButtonContainer = new UIElementStackContainer
                {
                    HeightMode = SizeMode.WRAP_CONTENT,
                    WidthPercent = 0.5f,
                    Orientation = Orientation.VERTICAL,
                    HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
                };
            
                filterContentContainer.AddChild(filterButtonContainer);
            
                foreach (var category in filterCategoriesOnboardingPage.ChannelFilterCategoryList)
                {
                    // The foreach variable is new on each iteration, so every lambda calls
                    // PrimaryAction on its own category.
                    AddFilterButton(category.PropertyName, () => category.PrimaryAction(category), filterButtonContainer);
                }
            }
        }
        
        /// <summary>
        /// Builds a transparent, white-outlined button of standard height, 12 above the next one.
        /// When disabled, its text dims to half-alpha white while the background stays transparent.
        /// </summary>
        private void AddFilterButton(string text, Action buttonAction, UIElementStackContainer filterButtonContainer)
        {
            var button = new ButtonElement
            {
                Height = Dimensions.BUTTON_STANDARD_HEIGHT,
                WidthMode = SizeMode.MATCH_PARENT,
                Text = text,
                TextColor = Colors.White,
                Font = Fonts.SEMIBOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                BackgroundColor = Color.TRANSPARENT,
                MarginBottom = 12,
                CornerRadius = 8,
                BorderWidth = 2,
                BorderColor = Colors.White
            };
            
            button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.ENABLED);
            button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.DISABLED);
            button.SetTextColorForState(Colors.White, ControlElementState.ENABLED);
            button.SetTextColorForState(Colors.WhiteAlpha50, ControlElementState.DISABLED);
            button.SetClickAction(buttonAction);
            
            filterButtonContainer.AddChild(button);
        }
    }
}
