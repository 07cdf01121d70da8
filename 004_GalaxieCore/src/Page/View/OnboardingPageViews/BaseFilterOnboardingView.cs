/*
 * Lays out a full-screen onboarding page with a background image behind a centered column. The
 * column holds an animation, a stack of caption lines and an empty container that subclasses fill.
 * CreateView builds the element tree and its constraints. Assigning a different OnboardingPage
 * afterwards rebuilds the caption lines and then calls AddPageContent. CreateView must run before
 * the page is set, because OnDataLoaded and CreateLineText read lineTextContainer and the page's
 * ThemeColor.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Model.Onboarding;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.OnboardingPageViews
{
    public abstract class BaseFilterOnboardingView : ConstraintContainer, IOnboardingPageView
    {
        #region Fields

        /// <summary>
        /// Caption font size is 40 on tablets and 24 otherwise; both plain and highlighted runs use
        /// it, so a highlight changes only the color.
        /// </summary>
        private static readonly int LINE_TEXT_FONT_SIZE = DeviceUtils.IsTablet ? 40 : 24;
        
        /// <summary>
        /// Subclasses fill this in AddPageContent; it sits at the top of the content column, above
        /// the caption lines.
        /// </summary>
        protected UIElementAbsoluteContainer filterContentContainer;
        private ConstraintContainer contentContainer;
        private IImageElement image;
        private OnboardingPage onboardingPage;
        private UIElementStackContainer lineTextContainer;

        #endregion

        #region Properties

        /// <summary>
        /// Setting the same instance again does nothing; any different value triggers OnDataLoaded
        /// at once.
        /// </summary>
        public OnboardingPage OnboardingPage
        {
            get => onboardingPage;
            set
            {
                if (onboardingPage != value)
                {
                    onboardingPage = value;
                    OnDataLoaded();
                }
            }
        }
        
        #endregion

        #region Methods

        public void CreateView()
        {
            // On Android the resource name gets a ".jpg" extension, while other platforms load the
            // bare name; aspect-fill lets the image cover the whole view, cropping it if the
            // ratios differ.
            image = new ImageElement
            {
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.MATCH_PARENT,
                Image = Image.FromResource(Images.BackgroundOnboardingColored + (DeviceUtils.Platform == Platform.ANDROID ? ".jpg" : "")),
                ContentMode = ContentMode.ASPECT_FILL
            };

            AddChild(image);

            // The width is a fixed share of the screen's shorter side, so it is the same in
            // portrait and landscape; the height follows the children.
            contentContainer = new ConstraintContainer
            {
                Width = (int)(DefaultStyles.ScreenShorterSide * Dimensions.LOGIN_WIDTH_PERCENTAGE),
                HeightMode = SizeMode.WRAP_CONTENT,
                VerticalLayoutGravity = LayoutGravity.CENTER_VERTICAL,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
            };
            AddChild(contentContainer);

            // Filter

            var guidelineFilter42 = new GuidelineElement
            {
                Orientation = Orientation.HORIZONTAL,
                PercentMargin = 0.42f,
            };
            
            // Horizontal guideline at 42% of this view's height; together with the 1-pixel-high
            // marker below it, it gives the content column a vertical anchor other than the
            // center.
            AddChild(guidelineFilter42);

            var viewFilter42 = new UIElement
            {
                WidthMode = SizeMode.MATCH_PARENT,
                Height = 1
            };
            
            AddChild(viewFilter42);

            // The marker's bottom is tied to the guideline, then the content column is centered
            // vertically on the marker, so the column's middle follows the 42% line. Clone copies
            // this view's current constraints first, so ApplyTo adds to them instead of starting
            // empty.
            SCConstraintSet filterSet = new SCConstraintSet();
            filterSet.Clone(this);
            filterSet.Connect(viewFilter42, ConstraintSide.BOTTOM, guidelineFilter42, ConstraintSide.BOTTOM);
            filterSet.CenterVertically(contentContainer, viewFilter42);
            filterSet.ApplyTo(this);

            // Content

            var lottieAnimation = new LottieAnimationElement
            {
                WidthMode = SizeMode.WRAP_CONTENT,
                Height = DeviceUtils.IsTablet ? 120 : 100,
                BackgroundColor = Color.TRANSPARENT,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
            };

            contentContainer.AddChild(lottieAnimation);
            lottieAnimation.LoadAnimation(Images.FilterAnimation + ".json");
            lottieAnimation.StartAnimation(true);

            lineTextContainer = new UIElementStackContainer
            {
                WidthMode = SizeMode.WRAP_CONTENT,
                HeightMode = SizeMode.WRAP_CONTENT
            };
            
            contentContainer.AddChild(lineTextContainer);

            filterContentContainer = new UIElementAbsoluteContainer
            {
                WidthMode = SizeMode.MATCH_PARENT,
                HeightMode = SizeMode.WRAP_CONTENT
            };
            
            contentContainer.AddChild(filterContentContainer);

            // Filter buttons

            var guidelineFilterButton = new GuidelineElement
            {
                Orientation = Orientation.HORIZONTAL,
                PercentMargin = 0.8f,
            };
            contentContainer.AddChild(guidelineFilterButton);

            // The column is built upward from the animation, whose bottom edge is pinned. The
            // captions end 20 above the animation's top and the filter content ends 30 above the
            // captions. From top to bottom it reads filter content, captions, animation, all
            // centered horizontally.
            SCConstraintSet contentSet = new SCConstraintSet();
            contentSet.Clone(contentContainer);
            contentSet.CenterHorizontally(lottieAnimation);
            contentSet.CenterHorizontally(filterContentContainer);
            contentSet.CenterHorizontally(lineTextContainer);
            contentSet.Connect(lottieAnimation, ConstraintSide.BOTTOM, null, ConstraintSide.BOTTOM);
            contentSet.Connect(lineTextContainer, ConstraintSide.BOTTOM, lottieAnimation, ConstraintSide.TOP, 20);
            contentSet.Connect(filterContentContainer, ConstraintSide.BOTTOM, lineTextContainer, ConstraintSide.TOP, 30);
            contentSet.ApplyTo(contentContainer);
        }

        /// <summary>
        /// This page keeps no timer or other state to stop, so Pause and Resume have nothing to do.
        /// </summary>
        public void Pause()
        {
            // NOP
        }

        public void Resume()
        {
            // NOP
        }
        
        /// <summary>
        /// The caption stack is cleared before one text element per line is added, so repeated page
        /// changes don't pile up captions; AddPageContent runs only after the captions are in
        /// place.
        /// </summary>
        protected virtual void OnDataLoaded()
        {
            lineTextContainer.RemoveAllChild();
            
            foreach (var lineText in OnboardingPage.LineTextList)
            {
                lineTextContainer.AddChild(CreateLineText(lineText));
            }
            
            AddPageContent();
        }
        
        /// <summary>
        /// Subclasses add their page-specific controls here; both subclasses in this folder put
        /// them into filterContentContainer.
        /// </summary>
        protected abstract void AddPageContent();
        
        /// <summary>
        /// Builds a centered white caption. When HighlightedText is non-empty, the text is rebuilt
        /// as attributed text in which that phrase is drawn in the page's ThemeColor at the same
        /// font size.
        /// </summary>
        protected ITextElement CreateLineText(OnboardingLineText lineText)
        {
            var textStyle = new TextElementStyle
            {
                Font = Fonts.BLACK.WithSize(LINE_TEXT_FONT_SIZE),
                TextAlignment = TextAlignment.CENTER,
                TextColor = Colors.White
            };
            
            var lineTextView = new TextElement(textStyle)
            {
                Text = lineText.Text,
                WidthMode = SizeMode.WRAP_CONTENT,
                HeightMode = SizeMode.WRAP_CONTENT,
                HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL
            };

            if (!string.IsNullOrEmpty(lineText.HighlightedText))
            {
                var lineTextHighlightAttributes = new TextAttributes
                {
                    Font = Fonts.BLACK.WithSize(LINE_TEXT_FONT_SIZE),
                    TextColor = OnboardingPage.ThemeColor
                };
                lineTextView.AttributedText = lineTextView.MakeAttributedText(lineText.Text, new[] { lineText.HighlightedText }, lineTextHighlightAttributes);
            }

            return lineTextView;
        }
        #endregion
    }
}
