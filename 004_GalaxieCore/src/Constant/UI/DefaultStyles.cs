/*
 * Holds the screen dimensions and writes app-wide defaults into the shared static Style objects of
 * library widgets. Apply runs five private setters, and each one changes a different widget's
 * static style in place. ApplyDefaultStyledDialogStyle is separate and not part of Apply; it swaps
 * in a new default style on StyledDialogBuilder. ContainerStyle and StyledDialogStyles read
 * ScreenShorterSide, so it needs a real value before they use it.
 */
using Stingray.UI.Dialog;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Constant.UI;

public static class DefaultStyles
{
	/// <summary>
	/// Holds 0 until a caller assigns it. Nothing here reads it.
	/// </summary>
	public static int ScreenLongerSide { get; set; }

	/// <summary>
	/// Holds 0 until assigned. It is read for the login container width and the dialog width; with
	/// 0, the login container falls back to a plain style.
	/// </summary>
	public static int ScreenShorterSide { get; set; }

	public static void ApplyDefaultStyledDialogStyle()
	{
		// Replaces the builder's default with a new object. That object points at DialogStyles'
		// shared Default instances rather than copies of them.
		StyledDialogBuilder.DefaultStyle = new StyledDialogStyle
		{
			DialogStyle = DialogStyles.DefaultDialogStyle,
			ImageStyle = DialogStyles.DefaultImageStyle,
			DismissImage = DialogStyles.DefaultDismissImage,
			DismissImageStyle = DialogStyles.DefaultDismissImageStyle,
			MessageStyle = DialogStyles.DefaultMessageStyle,
			TitleStyle = DialogStyles.DefaultTitleStyle,
			TextInputStyle = DialogStyles.DefaultTextInputStyle,
			NormalButtonStyle = DialogStyles.DefaultNormalButtonStyle,
			ImportantButtonStyle = DialogStyles.DefaultImportantButtonStyle,
			DestructiveButtonStyle = DialogStyles.DefaultDestructiveButtonStyle
		};

		// Runs after the assignment above, so the background image goes onto the new default and
		// not the one it replaced.
		StyledDialogBuilder.DefaultStyle.DefaultBackground.Image = DialogStyles.DefaultBackgroundImage;
	}

	/// <summary>
	/// Changes ButtonElement.Style in place. It uses the standard corner radius, where ButtonStyle
	/// uses the small one, and pressed text turns GrayLight7D.
	/// </summary>
	private static void ApplyDefaultButtonStyle()
	{
		ButtonElement.Style.Height                = Dimensions.BUTTON_STANDARD_HEIGHT;
		ButtonElement.Style.HorizontalLayoutGravity = LayoutGravity.CENTER_HORIZONTAL;
		ButtonElement.Style.BorderWidth           = 1;

		ButtonElement.Style.Lines     = 1;
		ButtonElement.Style.LineBreak = LineBreak.TRUNCATE_TAIL;

		ButtonElement.Style.Font = Fonts.LIGHT.WithSize(FontDimensions.FONTSIZE_NORMAL_ROUND_BUTTON);

		ButtonElement.Style.CornerRadius = Dimensions.BUTTON_STANDARD_CORNER_RADIUS;

		ButtonElement.Style.SetTextColorForState(Colors.GrayDark4D,      ControlElementState.NORMAL);
		ButtonElement.Style.SetTextColorForState(Colors.GrayLight7D,     ControlElementState.PRESSED);
		ButtonElement.Style.SetBackgroundColorForState(Color.TRANSPARENT, ControlElementState.NORMAL);
		ButtonElement.Style.SetBackgroundColorForState(Colors.WhitePressed, ControlElementState.PRESSED);

		ButtonElement.Style.PaddingLeft = PaddingDimensions.BUTTON_PADDING;
		ButtonElement.Style.PaddingRight = PaddingDimensions.BUTTON_PADDING;

		ButtonElement.Style.AdjustFontSizeToWidth = true;
		ButtonElement.Style.MinimumScalingFactor = 0.75f;
	}

	/// <summary>
	/// Input fields: compact height, white background with black text, hint colour RGB(210, 210,
	/// 210), at most 120 characters, and left-centred text with side, top and bottom padding.
	/// </summary>
	private static void ApplyDefaultEditTextStyle()
	{
		EditTextElement.Style.HeightMode = SizeMode.COMPACT;

		EditTextElement.Style.KeyboardType = KeyboardType.DEFAULT;
		EditTextElement.Style.KeyboardAppearance = KeyboardAppearance.EMBEDDED;

		EditTextElement.Style.BackgroundColor                                     = Color.WHITE;
		EditTextElement.Style.TextColor                                           = Color.BLACK;
		EditTextElement.Style.HintColor                                           = Color.FromRGB(210, 210, 210);
		EditTextElement.Style.Font                                                = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE);
		EditTextElement.Style.MaxCharacter                                        = 120;
		EditTextElement.Style.TextAlignment                                       = TextAlignment.ALIGN_LEFT_CENTER;
		EditTextElement.Style.PaddingLeft                                         = PaddingDimensions.SIDE_PADDING;
		EditTextElement.Style.PaddingRight                                        = PaddingDimensions.SIDE_PADDING;
		EditTextElement.Style.PaddingTop                                          = PaddingDimensions.TOP_PADDING;
		EditTextElement.Style.PaddingBottom                                       = PaddingDimensions.BOTTOM_PADDING;
	}

	/// <summary>
	/// Scroll views fill their parent in both directions and hide the scroll bar.
	/// </summary>
	private static void ApplyDefaultScrollElementStyle()
	{
		ScrollElement.Style.HeightMode = SizeMode.MAXIMISE;
		ScrollElement.Style.WidthMode  = SizeMode.MAXIMISE;
		ScrollElement.Style.HideScrollBar = true;
	}

	/// <summary>
	/// Sets body text to GrayDark4D in a large light font with natural alignment.
	/// </summary>
	private static void ApplyDefaultTextStyle()
	{
		TextElement.Style.TextColor                 = Colors.GrayDark4D;
		TextElement.Style.Font                      = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE);
		TextElement.Style.TextAlignment             = TextAlignment.ALIGN_NATURAL;

	}

	/// <summary>
	/// Sets the toggle description to a thin medium font and its title to a normal large font. It
	/// also makes absolute containers fill the parent's width.
	/// </summary>
	private static void ApplyDefaultToggleStyle()
	{
		ToggleDescriptionComponent.DescriptionStyle.Font         = Fonts.THIN.WithSize(FontDimensions.MEDIUM_FONT_SIZE);
		ToggleDescriptionComponent.TitleStyle.Font               = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE);

		UIElementAbsoluteContainer.Style.WidthMode = SizeMode.MAXIMISE;
	}

	/// <summary>
	/// Each step writes a different static style object, so their order does not matter. The dialog
	/// default is not set here.
	/// </summary>
	public static void Apply()
	{
		ApplyDefaultButtonStyle();
		ApplyDefaultEditTextStyle();
		ApplyDefaultScrollElementStyle();
		ApplyDefaultTextStyle();
		ApplyDefaultToggleStyle();
	}
}
