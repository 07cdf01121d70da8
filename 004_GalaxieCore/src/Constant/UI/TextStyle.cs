/*
 * Caches text styles of two kinds. BlueTitle and BoldText are TextElementStyle objects with
 * colour, font and alignment for whole text elements. The others are TextAttributes carrying
 * colour, font and, for links, underline. Each property builds its value on first read and returns
 * the same shared object afterwards, so changing one changes it everywhere.
 */
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Constant.UI;

public static class TextStyle
{
	private static TextElementStyle _blueTitle;
	private static TextAttributes _boldAttributedText;
	private static TextElementStyle _boldText;
	private static TextAttributes _linkStyleText;
	private static TextAttributes _pairingStepAttributedTextBlue;
	private static TextAttributes _pairingStepAttributedTextWhite;

	public static TextElementStyle BlueTitle
	{
		get => _blueTitle ??= CreateBlueTitle();
	}

	public static TextAttributes BoldAttributedText
	{
		get => _boldAttributedText ??= CreateBoldAttributedText();
	}

	public static TextElementStyle BoldText
	{
		get => _boldText ??= CreateBoldText();
	}

	public static TextAttributes LinkStyleText
	{
		get => _linkStyleText ??= CreateLinkStyleText();
	}

	public static TextAttributes PairingStepAttributedTextBlue
	{
		get => _pairingStepAttributedTextBlue ??= CreatePairingStepAttributedTextBlue();
	}

	public static TextAttributes PairingStepAttributedTextWhite
	{
		get => _pairingStepAttributedTextWhite ??= CreatePairingStepAttributedTextWhite();
	}

	/// <summary>
	/// Bold blue text at the title font size, with natural alignment.
	/// </summary>
	private static TextElementStyle CreateBlueTitle()
	{
		return new TextElementStyle
		{
			TextColor     = Colors.StingrayBlue,
			Font          = Fonts.BOLD.WithSize(FontDimensions.TITLE_FONT_SIZE),
			TextAlignment = TextAlignment.ALIGN_NATURAL
		};
	}

	/// <summary>
	/// Same colour and font as BoldText, but as TextAttributes, which carry no alignment.
	/// </summary>
	private static TextAttributes CreateBoldAttributedText()
	{
		return new TextAttributes
		{
			TextColor = Colors.GrayDark4D,
			Font      = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
		};
	}

	/// <summary>
	/// Bold GrayDark4D at the large font size with natural alignment. This matches DefaultStyles'
	/// text colour and size but uses a bold font instead of a light one.
	/// </summary>
	private static TextElementStyle CreateBoldText()
	{
		return new TextElementStyle
		{
			TextColor                 = Colors.GrayDark4D,
			Font                      = Fonts.BOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
			TextAlignment             = TextAlignment.ALIGN_NATURAL
		};
	}

	/// <summary>
	/// Marks links as underlined StingrayBlue in a thin large font.
	/// </summary>
	private static TextAttributes CreateLinkStyleText()
	{
		return new TextAttributes
		{
			TextColor   = Colors.StingrayBlue,
			Font        = Fonts.THIN.WithSize(FontDimensions.LARGE_FONT_SIZE),
			IsUnderline = true
		};
	}

	/// <summary>
	/// Builds the font with Font.MakeSystemFont at SEMI_BOLD and the extra-extra-large size instead
	/// of taking a face from Fonts.
	/// </summary>
	private static TextAttributes CreatePairingStepAttributedTextBlue()
	{
		return new TextAttributes
		{
			TextColor = Colors.StingrayBlue,
			Font      = Font.MakeSystemFont(FontType.SEMI_BOLD,
											FontDimensions.XXLARGE_FONT_SIZE)
		};
	}

	/// <summary>
	/// Same font as the blue variant, with white text.
	/// </summary>
	private static TextAttributes CreatePairingStepAttributedTextWhite()
	{
		return new TextAttributes
		{
			TextColor = Colors.White,
			Font      = Font.MakeSystemFont(FontType.SEMI_BOLD,
											FontDimensions.XXLARGE_FONT_SIZE)
		};
	}
}
