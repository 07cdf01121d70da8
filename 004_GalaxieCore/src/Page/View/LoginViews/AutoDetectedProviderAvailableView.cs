/*
 * Builds the login screen offered when a provider was detected automatically. It shows two
 * full-width buttons stacked at the bottom centre: a prominent one to link with that provider and
 * a lighter one to decline. The buttons get no text here. The public properties expose them so
 * their text and actions can be set from outside.
 */
using Galaxie.Core.Constant.UI;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
	public class AutoDetectedProviderAvailableView : LoadView, Controller.LoginController.IAutoDetectedProviderAvailableView
	{
		public Stingray.UI.Widget.IButtonElement? DeclineButton                     { get; private set; }
		public Stingray.UI.Widget.IButtonElement? LinkWithAutoDetectedProviderButton { get; private set; }

		protected override void CreateViewContent()
		{
			// An absolute container with 10 units of padding on each side, filling the view as the
			// screen's root.
			var container = new UIElementAbsoluteContainer(ContainerStyle.LoginMainContainer)
							{
								PaddingLeft = 10, 
								PaddingRight = 10
							};
			View.AddChild(container);

			// Gravity End on the vertical axis keeps the button stack at the bottom of the screen.
			// WidthPercent gives it the same share of width as the other login screens.
			var mainContainer = new UIElementStackContainer()
								{
									Orientation = Orientation.Vertical,
									HorizontalLayoutGravity = LayoutGravity.Center,
									VerticalLayoutGravity = LayoutGravity.End,
									WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE
								};

			container.AddChild(mainContainer);

			LinkWithAutoDetectedProviderButton = new Stingray.UI.Widget.ButtonElement()
												 {
													 WidthMode = SizeMode.Exact,
													 Height = Dimensions.BUTTON_STANDARD_HEIGHT,
													 HorizontalLayoutGravity = LayoutGravity.Center,
													 BorderWidth = 0,
													 Font = Fonts.NORMAL.WithSize(FontDimensions.FONTSIZE_IMPORTANT_ROUND_BUTTON),
													 CornerRadius = 8f
												 };
			// Each state gets its own colour pair, so pressing the button dims both its text and
			// its black fill.
			LinkWithAutoDetectedProviderButton.SetTextColorForState(Colors.White, ControlElementState.Normal);
			LinkWithAutoDetectedProviderButton.SetTextColorForState(Colors.WhitePressed, ControlElementState.Pressed);
			LinkWithAutoDetectedProviderButton.SetBackgroundColorForState(Colors.Black, ControlElementState.Normal);
			LinkWithAutoDetectedProviderButton.SetBackgroundColorForState(Colors.BlackPressed, ControlElementState.Pressed);
			mainContainer.AddChild(LinkWithAutoDetectedProviderButton);

			// A borderless button with a transparent background and a lighter font. MarginTop
			// separates it from the link button above it.
			DeclineButton = new Stingray.UI.Widget.ButtonElement()
							{
								Height = Dimensions.BUTTON_STANDARD_HEIGHT,
								HorizontalLayoutGravity = LayoutGravity.Center,
								WidthMode = SizeMode.Exact,
								MarginTop = MarginDimensions.XSMALL_MARGIN,
								BorderWidth = 0,
								Font = Fonts.LIGHT.WithSize(FontDimensions.FONTSIZE_NORMAL_ROUND_BUTTON),
								CornerRadius = 8f
							};
			DeclineButton.SetTextColorForState(Colors.Black, ControlElementState.Normal);
			DeclineButton.SetTextColorForState(Colors.BlackPressed, ControlElementState.Pressed);
			DeclineButton.SetBackgroundColorForState(Stingray.UI.Graphic.Color.TRANSPARENT, ControlElementState.Normal);
			// When pressed, the transparent background becomes a translucent white so the press
			// can be seen.
			DeclineButton.SetBackgroundColorForState(Colors.WhiteAlpha30, ControlElementState.Pressed);
			mainContainer.AddChild(DeclineButton);
		}

		protected override Stingray.UI.Behavior.Style.ILoadingBehaviourStyle? LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;
	}
}
