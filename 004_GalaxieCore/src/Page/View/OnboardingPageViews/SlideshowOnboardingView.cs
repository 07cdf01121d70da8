/*
 * Runs the image slideshow. Two full-size images registered as ViewA and ViewB lie under a
 * gradient, with a header logo pinned top-left and one set of line texts starting at a 55%
 * guideline above both. SlideIndex is a cursor into the page's ImageList, and GetNextImage
 * advances it with wrap-around. NextSlide puts the next image into whichever image has an opacity
 * of zero or less after the base step, and OnPause steps the cursor back by one. Resource names
 * gain ".jpg" on iOS only.
 */
using Galaxie.Core.Page.Model.Onboarding;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.OnboardingPageViews
{
    public class SlideshowOnboardingView : BaseSlideshowOnboardingView
    {
        private GuidelineElement guidelineText;
        private IImageElement imageA;
        private IImageElement imageB;
        private UIElementStackContainer lineTextContainer;
        private ImageElement stingrayLogo;

        private SlideshowOnboardingPage SlideshowOnboardingPage => OnboardingPage as SlideshowOnboardingPage;

        public override void CreateView()
        {
            imageA = new ImageElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                ContentMode = ContentMode.AspectFill
            };
            AddChild(imageA);
            ViewA = imageA;

            imageB = new ImageElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent,
                ContentMode = ContentMode.AspectFill
            };
            AddChild(imageB);
            ViewB = imageB;

            AddChild(CreateGradientView());

            // The logo height follows the line text font size plus 20, and AspectFit keeps the
            // whole logo visible within that height.
            stingrayLogo = new ImageElement
            {
                Height = LINE_TEXT_FONT_SIZE + 20,
                Image = Image.FromResource(Images.HeaderLogo),
                ContentMode = ContentMode.AspectFit
            };
            AddChild(stingrayLogo);

            lineTextContainer = new UIElementStackContainer();
            AddChild(lineTextContainer);

            guidelineText = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                PercentMargin = 0.55f
            };
            AddChild((IGuidelineElement) guidelineText);

            var constraintSet = new SCConstraintSet();
            constraintSet.Clone(this);
            constraintSet.CenterHorizontally(imageA, null);
            constraintSet.CenterVertically(imageA, null);
            constraintSet.CenterHorizontally(imageB, null);
            constraintSet.CenterVertically(imageB, null);
            // The logo sits 25 from the top, and 40 from the left on tablets or 16 elsewhere. The
            // line text container reuses the logo's left edge, so both move together.
            constraintSet.Connect(stingrayLogo, ConstraintSide.Top, (INativeProperty) null, ConstraintSide.Top, 25);
            constraintSet.Connect(stingrayLogo, ConstraintSide.Left, (INativeProperty) null, ConstraintSide.Left, DeviceUtils.IsTablet ? 40 : 16);
            constraintSet.Connect(lineTextContainer, ConstraintSide.Left, stingrayLogo, ConstraintSide.Left, 0);
            // Unlike the programmer slide, the text container's top meets the guideline's top,
            // which places the container at the 55% mark.
            constraintSet.Connect(lineTextContainer, ConstraintSide.Top, guidelineText, ConstraintSide.Top, 0);
            constraintSet.ApplyTo(this);

            // The base CreateView runs after ViewA, ViewB and all children are in place.
            base.CreateView();
        }

        protected override void NextSlide()
        {
            base.NextSlide();
            var hiddenImage = imageA.Opacity <= 0f ? imageA : imageB;
            SetImage(hiddenImage, GetNextImage());
        }

        protected override void OnDataLoaded()
        {
            // Only one text container exists here, because the texts sit over both images rather
            // than inside each slide. Clearing it first prevents duplicates on a repeated call.
            lineTextContainer.RemoveAllChild();
            foreach (var lineText in SlideshowOnboardingPage.LineTextList)
            {
                lineTextContainer.AddChild(CreateLineText(lineText));
            }

            SetImage(imageA, GetNextImage());
        }

        protected override void OnPause()
        {
            SlideIndex--;
            if (SlideIndex < 0)
            {
                // Undoes one GetNextImage step: with four images, index 0 becomes 3.
                SlideIndex = SlideshowOnboardingPage.ImageList.Count - 1;
            }
        }

        private string GetNextImage()
        {
            SlideIndex++;
            if (SlideIndex >= SlideshowOnboardingPage.ImageList.Count)
            {
                SlideIndex = 0;
            }

            return SlideshowOnboardingPage.ImageList[SlideIndex];
        }

        private void SetImage(IImageElement element, string image)
        {
            // A name such as "foo" loads "foo.jpg" on iOS and "foo" on other platforms.
            element.Image = Image.FromResource(image + (DeviceUtils.Platform == Platform.iOS ? ".jpg" : ""));
        }
    }
}
