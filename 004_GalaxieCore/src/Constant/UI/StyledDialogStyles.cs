/*
 * Works out dialog sizes from the screen's shorter side and caches a variant dialog style. The
 * width properties are computed again on each read, so they follow the current ScreenShorterSide.
 */
using System;
using Stingray.UI.Dialog;

namespace Galaxie.Core.Constant.UI;

public static class StyledDialogStyles
{
	private static StyledDialogStyle _limitedFeatureDialogStyle;
	public static   int              DefaultDialogMaxWidth     { get; } = 400;
	public static   int              DefaultDialogSideMargin   { get; } = 22;
	public static   float            DefaultImageWidthPercent  { get; } = 0.5f;

	public static int DefaultDialogWidth
	{
		// Shorter side 375: min(375 − 44, 400) = 331. Shorter side 800: 756 is capped to 400.
		get => ComputeDialogWidth(DefaultDialogSideMargin, DefaultDialogMaxWidth);
	}

	public static int DefaultImageSide
	{
		// With width 331: 331 × 0.5 = 165.5, and the int cast truncates it to 165.
		get => (int)(DefaultDialogWidth * DefaultImageWidthPercent);
	}

	public static StyledDialogStyle LimitedFeatureDialogStyle
	{
		get => _limitedFeatureDialogStyle ??= CreateLimitedFeatureDialogStyle();
	}

	public static int ComputeDialogWidth(int dialogSideMargin, int dialogMaxWidth)
	{
		// Margin is removed on both sides. With ScreenShorterSide still 0, the default margin
		// gives −44.
		return Math.Min(DefaultStyles.ScreenShorterSide - dialogSideMargin * 2, dialogMaxWidth);
	}

	private static StyledDialogStyle CreateLimitedFeatureDialogStyle()
	{
		// Takes each part from a DialogStyles Create call instead of the Default properties used
		// by DefaultStyles.ApplyDefaultStyledDialogStyle. DismissImage is the only shared
		// reference.
		var style = new StyledDialogStyle();

		style.DialogStyle             = DialogStyles.CreateDefaultDialogStyle();
		style.ImageStyle              = DialogStyles.CreateDefaultImageStyle();
		style.DismissImage            = DialogStyles.DefaultDismissImage;
		style.DismissImageStyle       = DialogStyles.CreateDefaultDismissImageStyle();
		style.MessageStyle            = DialogStyles.CreateDefaultMessageStyle();
		style.TitleStyle              = DialogStyles.CreateDefaultTitleStyle();
		style.TextInputStyle          = DialogStyles.CreateDefaultTextInputStyle();
		style.NormalButtonStyle       = DialogStyles.CreateDefaultNormalButtonStyle();
		style.ImportantButtonStyle    = DialogStyles.CreateDefaultImportantButtonStyle();
		style.DestructiveButtonStyle = DialogStyles.CreateDefaultDestructiveButtonStyle();

		// Removes the dialog border, and the important button uses black bold text.
		style.DialogStyle.BorderWidth = 0;

		style.ImportantButtonStyle.TextColor = Colors.Black;
		style.ImportantButtonStyle.Font = Fonts.BOLD.WithSize(FontDimensions.FONTSIZE_IMPORTANT_ROUND_BUTTON);

		return style;
	}
}
