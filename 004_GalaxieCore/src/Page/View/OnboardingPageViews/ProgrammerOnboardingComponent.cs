/*
 * Lays out one programmer slide: an image fills the container, with a left-aligned text column
 * over it. Line texts hang from a 7% guideline with featured channel labels 28 below them, and a
 * curated-by label sits at a 48% guideline with the curator name 8 below it. CreateView must run
 * first, because OnDataLoaded and SetProgrammer use the fields it assigns. OnDataLoaded installs
 * the line texts, while SetProgrammer replaces the name, image and channel labels for each new
 * programmer.
 */
using System.Collections.Generic;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Model.Onboarding;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.OnboardingPageViews
{
    public class ProgrammerOnboardingComponent : ConstraintContainer
    {
        private ITextElement curatorText;
        private UIElementStackContainer featuredChannelContainer;
        private GuidelineElement guidelineTextTop;
        private IImageElement image;
        private UIElementStackContainer lineTextContainer;

        public void CreateView()
        {
            image = new ImageElement
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
                ContentMode = ContentMode.AspectFill
            };
            AddChild(image);

            lineTextContainer = new UIElementStackContainer();
            AddChild(lineTextContainer);

            featuredChannelContainer = new UIElementStackContainer();
            AddChild(featuredChannelContainer);

            var curatedByText = new TextElement
            {
                Text = Strings.OnboardingCuratedBy,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XSMALL_FONT_SIZE),
                TextColor = Colors.White
            };
            AddChild(curatedByText);

            curatorText = new TextElement
            {
                Font = Fonts.BOLD.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                TextColor = Colors.White,
                Lines = 4,
                TextAlignment = TextAlignment.Center
            };
            AddChild(curatorText);

            // This horizontal guideline sits at 0.07 of the container, and lineTextContainer hangs
            // from its bottom, so raising the value moves the upper text block down.
            guidelineTextTop = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                PercentMargin = 0.07f
            };
            AddChild((IGuidelineElement) guidelineTextTop);

            var guidelineCuratedBy = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                PercentMargin = 0.48f
            };
            AddChild((IGuidelineElement) guidelineCuratedBy);

            // The set is copied from this container only after every child has been added. The
            // connections below are then edited on the copy and written back by ApplyTo.
            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(this);
            constraintSet.CenterHorizontally(image, null);
            constraintSet.CenterVertically(image, null);
            // Only the line text column gets a horizontal offset, 40 on tablets and 16 elsewhere.
            // The other three text blocks join its left edge with zero offset, so this one number
            // moves the whole column.
            constraintSet.Connect(lineTextContainer, ConstraintSide.Left, (INativeProperty) null, ConstraintSide.Left, DeviceUtils.IsTablet ? 40 : 16);
            constraintSet.Connect(featuredChannelContainer, ConstraintSide.Left, lineTextContainer, ConstraintSide.Left, 0);
            constraintSet.Connect(curatedByText, ConstraintSide.Left, lineTextContainer, ConstraintSide.Left, 0);
            constraintSet.Connect(curatorText, ConstraintSide.Left, lineTextContainer, ConstraintSide.Left, 0);
            constraintSet.Connect(lineTextContainer, ConstraintSide.Top, guidelineTextTop, ConstraintSide.Bottom, 0);
            constraintSet.Connect(featuredChannelContainer, ConstraintSide.Top, lineTextContainer, ConstraintSide.Bottom, 28);
            // The curated-by label is placed from its own guideline rather than from the channel
            // labels above, so its position does not change with how many channels or line texts
            // are shown.
            constraintSet.Connect(curatedByText, ConstraintSide.Top, guidelineCuratedBy, ConstraintSide.Bottom, 0);
            constraintSet.Connect(curatorText, ConstraintSide.Top, curatedByText, ConstraintSide.Bottom, 8);
            constraintSet.ApplyTo(this);
        }

        public void OnDataLoaded(List<ITextElement> textList)
        {
            // Clearing first makes a repeated call replace the line texts instead of appending a
            // second copy. The given elements become children of this container.
            lineTextContainer.RemoveAllChild();
            foreach (var textElement in textList)
            {
                lineTextContainer.AddChild(textElement);
            }
        }

        public void SetProgrammer(OnboardingProgrammer programmer)
        {
            // Every space becomes a line break, so "First Last" shows on two lines. A name with
            // more than four words needs more than the four lines allowed.
            curatorText.Text = programmer.Name.Replace(" ", "\n");
            // On iOS ".jpg" is appended to the resource name, so "foo" becomes "foo.jpg"; other
            // platforms use the name unchanged.
            image.Image = Image.FromResource(programmer.Image + (DeviceUtils.Platform == Platform.iOS ? ".jpg" : ""));

            // Old labels are removed before one label is added per channel, so an empty channel
            // list leaves this area blank.
            featuredChannelContainer.RemoveAllChild();
            foreach (var channel in programmer.FeaturedChannels)
            {
                featuredChannelContainer.AddChild(CreateFeaturedChannelLabel(channel));
            }
        }

        private ITextElement CreateFeaturedChannelLabel(string text)
        {
            return new TextElement
            {
                Text = text,
                CornerRadius = 5f,
                BorderWidth = 1,
                BorderColor = Colors.White,
                TextColor = Colors.White,
                Font = Fonts.BLACK.WithSize(FontDimensions.MEDIUM_FONT_SIZE),
                Padding = 4,
                TextAlignment = TextAlignment.Center,
                MarginBottom = 4
            };
        }
    }
}
