/*
 * Builds a login screen with three stacked lines of large blue text, an illustration and two
 * full-width buttons. The texts and buttons are exposed as properties so their content and
 * handling can be set from outside; this view sets no text on either button or on the first and
 * second lines. The upper part sits in a vertical scroll area inside a constraint container, while
 * the button stack is a direct child of that container. A constraint set then places the scroll
 * area above the buttons.
 */
using Galaxie.Core.Constant.UI;
using Stingray.UI.Behavior.Style;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class PostponeAuthenticationView : LoadView, IPostponeAuthenticationView
    {
        public IButtonElement FirstButton { get; private set; }

        public ITextElement FirstText { get; private set; }

        public IButtonElement SecondButton { get; private set; }

        public ITextElement SecondText { get; private set; }

        public ITextElement SeparatorText { get; private set; }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        protected override void CreateViewContent()
        {
            // Width is set to DefaultStyles.ScreenShorterSide rather than following the parent,
            // and the style's top padding is overridden with default.
            ConstraintContainer mainContainer = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                Width = DefaultStyles.ScreenShorterSide,
                PaddingTop = default
            };
            
            VerticalScrollElement scrollElement = new VerticalScrollElement
            {
                HeightMode = SizeMode.WrapContent,
                WidthMode = SizeMode.MatchConstraint,
            };

            UIElementStackContainer container = new UIElementStackContainer
            {
                PaddingTop = 15,
                Orientation = Orientation.Vertical,
                Distribution = Distribution.Center,
                WidthMode = SizeMode.MatchConstraint,
            };

            // OnPlatform runs one of the two setters, so the content stack wraps its content on
            // one platform and matches its constraints on the other.
            DeviceUtils.OnPlatform(() => container.HeightMode = SizeMode.WrapContent,
                () => container.HeightMode = SizeMode.MatchConstraint);

            View.AddChild(mainContainer);

            mainContainer.AddChild(scrollElement);

            scrollElement.AddChild(container);

            // A default-height element opens the centred stack, and a matching one follows the
            // image.
            container.AddChild(new UIElement { Height = default });

            var topElementStackContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                WidthMode = SizeMode.MatchConstraint,
                HorizontalLayoutGravity = LayoutGravity.Center
            };

            container.AddChild(topElementStackContainer);

            // No text is set here, so this line is empty until it is assigned through FirstText.
            // Tablets get XXLARGE instead of XLARGE, and SeparatorText and SecondText follow the
            // same rule so all three lines match.
            FirstText = new TextElement()
            {
                WidthMode = SizeMode.MatchConstraint,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet
                    ? FontDimensions.XXLARGE_FONT_SIZE
                    : FontDimensions.XLARGE_FONT_SIZE)
            };

            topElementStackContainer.AddChild(FirstText);

            // Unlike the two lines around it, the separator gets a fixed string and small margins
            // above and below.
            SeparatorText = new TextElement()
            {
                Text = Strings.SeparatorText,
                WidthMode = SizeMode.MatchConstraint,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet
                    ? FontDimensions.XXLARGE_FONT_SIZE
                    : FontDimensions.XLARGE_FONT_SIZE),
                MarginTop = MarginDimensions.XSMALL_MARGIN,
                MarginBottom = MarginDimensions.XSMALL_MARGIN
            };

            topElementStackContainer.AddChild(SeparatorText);

            SecondText = new TextElement()
            {
                WidthMode = SizeMode.MatchConstraint,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet
                    ? FontDimensions.XXLARGE_FONT_SIZE
                    : FontDimensions.XLARGE_FONT_SIZE)
            };

            topElementStackContainer.AddChild(SecondText);

            container.AddChild(new ImageElement()
            {
                Image = Image.FromResource(Images.LoginTvAndMobile),
                HorizontalLayoutGravity = LayoutGravity.Center,
                WidthPercent = Dimensions.LOGIN_ELEMENT_SMALL_WIDTH_PERCENTAGE,
                MarginTop = MarginDimensions.SMALL_MARGIN,
                MarginBottom = MarginDimensions.SMALL_MARGIN
            });

            container.AddChild(new UIElement { Height = default });

            // This stack is added to mainContainer, not to the scrolling stack, so the buttons
            // stay outside the scroll area and can be connected as a sibling of scrollElement
            // below.
            UIElementStackContainer bottomElementStackContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                HorizontalLayoutGravity = LayoutGravity.Center,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                MarginTop = MarginDimensions.SMALL_MARGIN
            };

            mainContainer.AddChild(bottomElementStackContainer);

            // Both buttons are created without text. FirstButton uses the Important style and
            // SecondButton the DarkBackground style.
            FirstButton = new ButtonElement(ButtonStyle.Important)
            {
                WidthMode = SizeMode.MatchConstraint
            };

            bottomElementStackContainer.AddChild(FirstButton);

            SecondButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                WidthMode = SizeMode.MatchConstraint
            };

            bottomElementStackContainer.AddChild(SecondButton);

            // Clone starts the set from mainContainer's current constraints, the three Connect
            // calls edit that set, and ApplyTo writes the result back to mainContainer.
            var constraintSet = new SCConstraintSet();

            constraintSet.Clone(mainContainer);

            constraintSet.Connect(scrollElement, ConstraintSide.Top, default, ConstraintSide.Top, default);

            constraintSet.Connect(bottomElementStackContainer, ConstraintSide.Bottom, default, ConstraintSide.Bottom,
                default);

            // The scroll area's bottom is tied to the button stack's top, so the scrolling content
            // ends where the buttons begin instead of running under them.
            constraintSet.Connect(scrollElement, ConstraintSide.Bottom, bottomElementStackContainer, ConstraintSide.Top,
                default);

            constraintSet.ApplyTo(mainContainer);
        }
    }
}
