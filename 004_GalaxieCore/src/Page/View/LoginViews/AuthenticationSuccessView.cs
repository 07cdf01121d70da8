/*
 * Builds the screen shown after a successful sign-in. A full-height vertical stack spreads a
 * zero-height spacer, a two-line header, a white rounded provider box, a subscription line and a
 * continue button with equal gaps between them. The provider box, subscription text and button are
 * exposed through public properties on IAuthenticationSuccessView, and this code gives them no
 * content. Whoever drives the view must fill the box, set the text and label the button after
 * CreateViewContent has run.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class AuthenticationSuccessView : LoadView, IAuthenticationSuccessView
    {
        /// <summary>
        /// Evaluated once, when the class is first used: 15 on tablets and 10 elsewhere. It serves
        /// both as the provider box padding and as half of the extra size added to that box.
        /// </summary>
        private static readonly int PADDING = DeviceUtils.IsTablet ? 15 : 10;

        public IButtonElement ContinueButton { get; private set; }

        public IUIElementContainer ProviderContainer { get; private set; }

        public ITextElement SubscriptionInfoText { get; private set; }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        protected override void CreateViewContent()
        {
            var mainContainer = new UIElementStackContainer(ContainerStyle.LoginMainContainer)
            {
                Orientation = Orientation.Vertical,
                Distribution = Distribution.SpaceBetween
            };
            View.AddChild(mainContainer);

            // Under SpaceBetween the first child sits on the top edge, so this empty child takes
            // that place and the header gets a share of the spare space above it instead of
            // touching the top.
            mainContainer.AddChild(new UIElement { Height = 0 });

            var headerContainer = new UIElementStackContainer
            {
                Orientation = Orientation.Vertical,
                WidthMode = SizeMode.MatchParent,
                HorizontalLayoutGravity = LayoutGravity.Center
            };
            mainContainer.AddChild(headerContainer);

            headerContainer.AddChild(new TextElement
            {
                Text = Strings.AuthnSuccessCongratulations,
                WidthMode = SizeMode.MatchParent,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXLARGE_FONT_SIZE)
            });

            headerContainer.AddChild(new TextElement
            {
                Text = Strings.AuthnSuccessSuccessMsg,
                WidthMode = SizeMode.MatchParent,
                TextColor = Colors.White,
                Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet ? FontDimensions.XXXLARGE_FONT_SIZE : FontDimensions.XLARGE_FONT_SIZE),
                MarginTop = MarginDimensions.MEDIUM_MARGIN,
                MarginBottom = MarginDimensions.MEDIUM_MARGIN
            });

            // Width and height add the padding on both sides. On a phone PADDING is 10, so the box
            // is PROVIDER_CONTAINER_WIDTH + 20 wide, and its padded interior keeps exactly the
            // provider dimensions.
            ProviderContainer = new UIElementAbsoluteContainer
            {
                HorizontalLayoutGravity = LayoutGravity.Center,
                VerticalLayoutGravity = LayoutGravity.Center,
                Padding = PADDING,
                BackgroundColor = Colors.White,
                CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
                Width = ProviderDimensions.PROVIDER_CONTAINER_WIDTH + 2 * PADDING,
                Height = ProviderDimensions.PROVIDER_CONTAINER_HEIGHT + 2 * PADDING
            };
            mainContainer.AddChild(ProviderContainer);

            // No text is set here, so the element stays empty until another caller writes it.
            SubscriptionInfoText = new TextElement
            {
                HorizontalLayoutGravity = LayoutGravity.Center,
                Font = Fonts.LIGHT.WithSize(DeviceUtils.IsTablet ? FontDimensions.XLARGE_FONT_SIZE : FontDimensions.LARGE_FONT_SIZE),
                TextColor = Colors.White,
                WidthMode = SizeMode.MatchParent,
                MarginTop = MarginDimensions.SMALL_MARGIN
            };
            mainContainer.AddChild(SubscriptionInfoText);

            ContinueButton = new ButtonElement(ButtonStyle.Important)
            {
                WidthMode = SizeMode.MatchParent,
                MarginTop = MarginDimensions.BUTTON_MARGIN
            };
            mainContainer.AddChild(ContinueButton);
        }
    }
}
