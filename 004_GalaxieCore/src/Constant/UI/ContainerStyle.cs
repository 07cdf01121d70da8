/*
 * Builds and caches the login screen's main container style, sized from
 * DefaultStyles.ScreenShorterSide, so that value must be set before LoginMainContainer is first
 * read.
 */
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Constant.UI;

public static class ContainerStyle
{
	private static UIElementStyle _loginMainContainer;

	public static UIElementStyle LoginMainContainer
	{
		get => _loginMainContainer ??= CreateLoginMainContainer();
	}

	private static UIElementStyle CreateLoginMainContainer()
	{
		// Before the screen size is set (0 or less), this returns a plain default style. The
		// property caches that default, so it is kept even after the size arrives.
		if (DefaultStyles.ScreenShorterSide <= 0) return new UIElementStyle();

		return new UIElementStyle
		{
			Width = DefaultStyles.ScreenShorterSide,
			HeightMode = SizeMode.MAXIMISE,
			HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
			PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING,
			PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING,
			PaddingBottom = PaddingDimensions.LOGIN_BOTTOM_PADDING
		};
	}
}
