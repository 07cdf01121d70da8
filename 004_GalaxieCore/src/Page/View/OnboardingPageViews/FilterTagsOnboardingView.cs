/*
 * Fills the filter area with rows of tag buttons taken from
 * FilterTagsOnboardingPage.TopFilterTags: each inner collection becomes one horizontal row, and
 * the rows are stacked vertically and centered. The last row also ends with a view-all button that
 * calls the page's OnNavigateToFilters. Clicking a tag button passes its tag to that entry's
 * OnClickAction. Sizes and spacing pick tablet or phone values once, when the class is
 * initialized.
 */
using System;
using System.Collections.Immutable;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Model.Onboarding;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.OnboardingPageViews
{
    public class FilterTagsOnboardingView : BaseFilterOnboardingView
    {
        /// <summary>
        /// Tablet value first, phone value second; PADDING is both the gap between buttons in a row
        /// and the gap between rows.
        /// </summary>
        private static readonly int BUTTON_HEIGHT = DeviceUtils.IsTablet ? 70 : 50;
        private static readonly int BUTTON_SIDE_PADDING = DeviceUtils.IsTablet ? 30 : 10;
        private static readonly int PADDING = DeviceUtils.IsTablet ? 24 : 12;
        private static readonly int SIDE_PADDING = DeviceUtils.IsTablet ? 20 : 16;
        private static readonly int TAGS_FONT_SIZE = DeviceUtils.IsTablet ? 30 : 20;

        protected override void AddPageContent()
        {
            // Other page types add nothing, and an empty TopFilterTags yields no rows and no
            // view-all button.
            if (OnboardingPage is FilterTagsOnboardingPage filterTagsOnboardingPage)
            {
                // Right padding is reduced by PADDING because every button carries that much right
                // margin. The last button's margin plus this padding then equals SIDE_PADDING: 12
                // + 4 = 16 on phones and 24 + (-4) = 20 on tablets.
                var filterTagContainer = new UIElementStackContainer
                {
                    WidthMode = SizeMode.WRAP_CONTENT,
                    HeightMode = SizeMode.WRAP_CONTENT,
                    PaddingLeft = SIDE_PADDING,
                    PaddingRight = SIDE_PADDING - PADDING,
                    Orientation = Orientation.VERTICAL,
                    HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
                };
                
                filterContentContainer.AddChild(filterTagContainer);
            
                for (int i = 0; i < filterTagsOnboardingPage.TopFilterTags.Count; i++)
                {
                    var tags = filterTagsOnboardingPage.TopFilterTags[i];
                    
                    var tagsLineContainer = new UIElementStackContainer
                    {
                        WidthMode = SizeMode.WRAP_CONTENT,
                        HeightMode = SizeMode.WRAP_CONTENT,
                        Orientation = Orientation.HORIZONTAL,
                        MarginBottom = PADDING
                    };
                
                    filterTagContainer.AddChild(tagsLineContainer);
                    
                    foreach (var tag in tags)
                    {
                        // tag is new on each iteration, so each lambda keeps its own entry and
                        // passes that entry's Tag to OnClickAction.
                        AddFilterButton(tag.Tag.Name, () => tag.OnClickAction(tag.Tag), tagsLineContainer);
                    }

                    // Only the final row gets the view-all button, placed after its tags.
                    if (i == filterTagsOnboardingPage.TopFilterTags.Count - 1)
                    {
                        AddGotoAllFilterButton(tagsLineContainer);
                    }
                }
            }
        }

        /// <summary>
        /// The as cast makes this null for other page types; it is read only in
        /// AddGotoAllFilterButton, which runs only after the type check has succeeded.
        /// </summary>
        private FilterTagsOnboardingPage FilterTagsOnboardingPage => OnboardingPage as FilterTagsOnboardingPage;

        /// <summary>
        /// The width follows the text plus BUTTON_SIDE_PADDING on each side. The Important style is
        /// overridden with a transparent background and a white outline, and disabled text dims to
        /// half-alpha white.
        /// </summary>
        private void AddFilterButton(string text, Action buttonAction, UIElementStackContainer tagsLineContainer)
        {
            var button = new ButtonElement(ButtonStyle.Important)
            {
                Height = BUTTON_HEIGHT,
                WidthMode = SizeMode.WRAP_CONTENT,
                Text = text,
                TextColor = Colors.White,
                Font = Fonts.SEMIBOLD.WithSize(TAGS_FONT_SIZE),
                BackgroundColor = Color.TRANSPARENT,
                PaddingLeft = BUTTON_SIDE_PADDING,
                PaddingRight = BUTTON_SIDE_PADDING,
                MarginRight = PADDING,
                CornerRadius = 8,
                BorderWidth = 2,
                BorderColor = Colors.White
            };
            
            button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.ENABLED);
            button.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.DISABLED);
            button.SetTextColorForState(Colors.White, ControlElementState.ENABLED);
            button.SetTextColorForState(Colors.WhiteAlpha50, ControlElementState.DISABLED);
            button.SetClickAction(buttonAction);
            
            tagsLineContainer.AddChild(button);
        }

        /// <summary>
        /// Unlike the tag buttons, this one has a solid blue background and no border, with the
        /// image and text 10 apart.
        /// </summary>
        private void AddGotoAllFilterButton(UIElementStackContainer tagsLineContainer)
        {
            var button = new ImageTextButtonElement
            {
                WidthMode = SizeMode.WRAP_CONTENT,
                Height = BUTTON_HEIGHT,
                Text = Strings.OnboardingFilterTagsViewAll,
                Font = Fonts.SEMIBOLD.WithSize(TAGS_FONT_SIZE),
                TextColor = Colors.White,
                Image = Images.FilterWhiteSmall,
                TextPosition = TextPosition.IMAGE_LEFT,
                PaddingImageText = 10,
                PaddingLeft = BUTTON_SIDE_PADDING,
                PaddingRight = BUTTON_SIDE_PADDING,
                MarginRight = PADDING,
                BackgroundColor = Colors.StingrayBlue,
                BorderWidth = 0,
                CornerRadius = 8
            };
            
            // The handler is taken from the page held at this moment, so a later page change does
            // not retarget this button.
            button.SetClickAction(FilterTagsOnboardingPage.OnNavigateToFilters);
            
            tagsLineContainer.AddChild(button);
        }
    }
}
