/*
 * Builds button styles once and caches them for reuse. Each public property fills its backing
 * field on first read by calling the matching Create method, then returns that same instance on
 * every later read. Because the instance is shared, changing a property on it changes every button
 * that uses it. CreateDarkBackground, CreateImportant and CreateDestructive are public and return
 * a new object on each call, so a caller can adjust such a copy without touching the cached style.
 */
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Constant.UI;

public static class ButtonStyle
{
	/// <summary>
	/// Each field stays null until its property is first read.
	/// </summary>
	private static ButtonElementStyle _darkBackground;
	private static ButtonElementStyle _destructive;
	private static ButtonElementStyle _header;
	private static ButtonElementStyle _important;
	private static ButtonElementStyle _whiteBackground;

	public static ButtonElementStyle DarkBackground
	{
		// `??=` calls the Create method only while the field is null, so later reads skip
		// construction and get the same object.
		get => _darkBackground ??= CreateDarkBackground();
	}

	public static ButtonElementStyle Header
	{
		get => _header ??= CreateHeader();
	}

	public static ButtonElementStyle Important
	{
		get => _important ??= CreateImportant();
	}

	public static ButtonElementStyle Destructive
	{
		get => _destructive ??= CreateDestructive();
	}

	public static ButtonElementStyle WhiteBackground
	{
		get => _whiteBackground ??= CreateWhiteBackground();
	}

	/// <summary>
	/// Each call builds a new, separate object, so editing the result leaves the cached
	/// DarkBackground unchanged.
	/// </summary>
	public static ButtonElementStyle CreateDarkBackground()
	{
		// Width fills the parent and the border is 1 wide in WhiteAlpha50. With
		// AdjustFontSizeToWidth and MinimumScalingFactor 0.75, the text may shrink to fit the
		// width, but no smaller than three quarters of the set size (a 16 pt font stops at 12).
		// One line with tail truncation is also set.
		var style = new ButtonElementStyle
		{
			Height = Dimensions.BUTTON_STANDARD_HEIGHT,
			WidthMode = SizeMode.MAXIMISE,
			HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
			BorderWidth = 1,
			Font = Fonts.NORMAL.WithSize(FontDimensions.FONTSIZE_NORMAL_ROUND_BUTTON),
			CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
			BorderColor = Colors.WhiteAlpha50,
			Lines = 1,
			LineBreak = LineBreak.TRUNCATE_TAIL,
			PaddingLeft = PaddingDimensions.BUTTON_PADDING,
			PaddingRight = PaddingDimensions.BUTTON_PADDING,
			AdjustFontSizeToWidth = true,
			MinimumScalingFactor = 0.75f
		};

		// Text stays white in both states, so only the background shows the press: TRANSPARENT
		// normally, WhiteAlpha30 while pressed.
		style.SetTextColorForState(Colors.White, ControlElementState.NORMAL);
		style.SetTextColorForState(Colors.White, ControlElementState.PRESSED);
		style.SetBackgroundColorForState(Color.TRANSPARENT,   ControlElementState.NORMAL);
		style.SetBackgroundColorForState(Colors.WhiteAlpha30, ControlElementState.PRESSED);

		return style;
	}

	/// <summary>
	/// Borderless, with a filled StingrayBlue background that switches to StingrayBluePressed while
	/// pressed. It uses the important-button font size instead of the normal one.
	/// </summary>
	public static ButtonElementStyle CreateImportant()
	{
		var style = new ButtonElementStyle
		{
			Height = Dimensions.BUTTON_STANDARD_HEIGHT,
			HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
			BorderWidth = 0,
			Font = Fonts.NORMAL.WithSize(FontDimensions.FONTSIZE_IMPORTANT_ROUND_BUTTON),
			CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
			PaddingLeft = PaddingDimensions.BUTTON_PADDING,
			PaddingRight = PaddingDimensions.BUTTON_PADDING,
			AdjustFontSizeToWidth = true,
			MinimumScalingFactor = 0.75f,
			Lines = 1,
			LineBreak = LineBreak.TRUNCATE_TAIL
		};

		style.SetTextColorForState(Colors.White,         ControlElementState.NORMAL);
		style.SetTextColorForState(Colors.White,         ControlElementState.PRESSED);
		style.SetBackgroundColorForState(Colors.StingrayBlue,        ControlElementState.NORMAL);
		style.SetBackgroundColorForState(Colors.StingrayBluePressed, ControlElementState.PRESSED);

		return style;
	}

	/// <summary>
	/// Signals danger through a 2-wide RedWarning border and semibold red text on a transparent
	/// background. Only the background changes when pressed.
	/// </summary>
	public static ButtonElementStyle CreateDestructive()
	{
		var style = new ButtonElementStyle
		{
			Height = Dimensions.BUTTON_STANDARD_HEIGHT,
			HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
			BorderWidth = 2,
			BorderColor = Colors.RedWarning,
			Font = Fonts.SEMIBOLD.WithSize(FontDimensions.FONTSIZE_IMPORTANT_ROUND_BUTTON),
			CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
			PaddingLeft = PaddingDimensions.BUTTON_PADDING,
			PaddingRight = PaddingDimensions.BUTTON_PADDING,
			AdjustFontSizeToWidth = true,
			MinimumScalingFactor = 0.75f,
			Lines = 1,
			LineBreak = LineBreak.TRUNCATE_TAIL
		};

		style.SetTextColorForState(Colors.RedWarning, ControlElementState.NORMAL);
		style.SetTextColorForState(Colors.RedWarning, ControlElementState.PRESSED);
		style.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.NORMAL);
		style.SetBackgroundColorForState(Colors.WhitePressed, ControlElementState.PRESSED);

		return style;
	}

	/// <summary>
	/// Sets only the font, the right padding and the text colours. Height, border and layout stay
	/// at the defaults of a new ButtonElementStyle.
	/// </summary>
	private static ButtonElementStyle CreateHeader()
	{
		var style = new ButtonElementStyle
		{
			Font = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE),
			PaddingRight = DeviceUtils.OnPlatform(() => 5,
												  () => 0)
		};

		style.SetTextColorForState(Colors.StingrayBlue, ControlElementState.NORMAL);
		style.SetTextColorForState(Colors.StingrayBluePressed, ControlElementState.PRESSED);

		return style;
	}

	/// <summary>
	/// Same layout as DarkBackground but with a light font and GrayDark4D border and text. The text
	/// colour does not change when pressed; only the background turns WhitePressed.
	/// </summary>
	private static ButtonElementStyle CreateWhiteBackground()
	{
		var style = new ButtonElementStyle
		{
			Height = Dimensions.BUTTON_STANDARD_HEIGHT,
			HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL,
			WidthMode = SizeMode.MAXIMISE,
			BorderWidth = 1,
			Font = Fonts.LIGHT.WithSize(FontDimensions.FONTSIZE_NORMAL_ROUND_BUTTON),
			CornerRadius = Dimensions.BUTTON_SMALL_CORNER_RADIUS,
			BorderColor = Colors.GrayDark4D,
			PaddingLeft = PaddingDimensions.BUTTON_PADDING,
			PaddingRight = PaddingDimensions.BUTTON_PADDING,
			AdjustFontSizeToWidth = true,
			MinimumScalingFactor = 0.75f,
			Lines = 1,
			LineBreak = LineBreak.TRUNCATE_TAIL
		};

		style.SetTextColorForState(Colors.GrayDark4D, ControlElementState.NORMAL);
		style.SetTextColorForState(Colors.GrayDark4D, ControlElementState.PRESSED);
		style.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.NORMAL);
		style.SetBackgroundColorForState(Colors.WhitePressed, ControlElementState.PRESSED);

		return style;
	}
}
