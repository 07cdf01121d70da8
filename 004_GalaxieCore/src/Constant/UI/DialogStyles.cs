/*
 * Holds the shared look of dialogs. Two images are loaded when the class is first used. Nine
 * styles are built lazily on first property read and then cached. Each cached style comes from a
 * public Create method that returns a fresh instance. The three button styles start from a
 * ButtonStyle preset and then pass through ApplyDialogButtonStyle for the common margins, corner
 * radius and width.
 */
using System;

using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Galaxie.Core.Page;

namespace Galaxie.Core.Constant.UI
{
	/// <summary>
	/// Represents predefined styles for dialogs.
	/// </summary>
	public static class DialogStyles
	{
		/// <summary>
		/// On iOS the ".jpg" extension is appended to the resource name; on other platforms the
		/// name is used unchanged. These are plain public fields, so assigning a new image changes
		/// what every later reader gets.
		/// </summary>
		public static Image DefaultBackgroundImage = Image.FromResource(String.Concat(Images.BackgroundPopupDefault, DeviceUtils.Platform == Platform.iOS ? ".jpg" : ""));
		public static Image DefaultDismissImage = Image.FromResource(Images.ClosePopup);

		/// <summary>
		/// Each property builds its style on first read through the ?? check and returns that same
		/// instance afterwards. Any change a caller makes to a returned style is therefore seen by
		/// all later callers. Call the matching Create method to get a copy that can be changed on
		/// its own.
		/// </summary>
		public static ButtonElementStyle DefaultDestructiveButtonStyle { get { return _defaultDestructiveButtonStyle ?? (_defaultDestructiveButtonStyle = CreateDefaultDestructiveButtonStyle()); } }
		public static UIElementStyle DefaultDialogStyle { get { return _defaultDialogStyle ?? (_defaultDialogStyle = CreateDefaultDialogStyle()); } }
		public static UIElementStyle DefaultDismissImageStyle { get { return _defaultDismissImageStyle ?? (_defaultDismissImageStyle = CreateDefaultDismissImageStyle()); } }
		public static UIElementStyle DefaultImageStyle { get { return _defaultImageStyle ?? (_defaultImageStyle = CreateDefaultImageStyle()); } }
		public static ButtonElementStyle DefaultImportantButtonStyle { get { return _defaultImportantButtonStyle ?? (_defaultImportantButtonStyle = CreateDefaultImportantButtonStyle()); } }
		public static TextElementStyle DefaultMessageStyle { get { return _defaultMessageStyle ?? (_defaultMessageStyle = CreateDefaultMessageStyle()); } }
		public static ButtonElementStyle DefaultNormalButtonStyle { get { return _defaultNormalButtonStyle ?? (_defaultNormalButtonStyle = CreateDefaultNormalButtonStyle()); } }
		public static EditTextElementStyle DefaultTextInputStyle { get { return _defaultTextInputStyle ?? (_defaultTextInputStyle = CreateDefaultTextInputStyle()); } }
		public static TextElementStyle DefaultTitleStyle { get { return _defaultTitleStyle ?? (_defaultTitleStyle = CreateDefaultTitleStyle()); } }

		/// <summary>
		/// These stay null until the matching property is first read.
		/// </summary>
		private static ButtonElementStyle _defaultDestructiveButtonStyle;
		private static UIElementStyle _defaultDialogStyle;
		private static UIElementStyle _defaultDismissImageStyle;
		private static UIElementStyle _defaultImageStyle;
		private static ButtonElementStyle _defaultImportantButtonStyle;
		private static TextElementStyle _defaultMessageStyle;
		private static ButtonElementStyle _defaultNormalButtonStyle;
		private static EditTextElementStyle _defaultTextInputStyle;
		private static TextElementStyle _defaultTitleStyle;


		/// <summary>
		/// Starts from the important preset and sets the red background for both Normal and
		/// Pressed. Because of this, pressing changes only the text colour, from White to
		/// WhitePressed.
		/// </summary>
		public static ButtonElementStyle CreateDefaultDestructiveButtonStyle()
		{
			var buttonElementStyle = ButtonStyle.CreateImportant();
			buttonElementStyle.SetBackgroundColorForState(Colors.RedWarning, ControlElementState.Normal);
			buttonElementStyle.SetBackgroundColorForState(Colors.RedWarning, ControlElementState.Pressed);
			buttonElementStyle.SetTextColorForState(Colors.White, ControlElementState.Normal);
			buttonElementStyle.SetTextColorForState(Colors.WhitePressed, ControlElementState.Pressed);
			ApplyDialogButtonStyle(buttonElementStyle);
			return buttonElementStyle;
		}


		/// <summary>
		/// Width comes from StyledDialogStyles and height follows the content. The dialog is
		/// centred on both axes and has a 1-unit grey border and rounded corners.
		/// </summary>
		public static UIElementStyle CreateDefaultDialogStyle()
		{
			return new UIElementStyle
			{
				HeightMode = SizeMode.WrapContent,
				Width = StyledDialogStyles.DefaultDialogWidth,
				BorderWidth = 1,
				BorderColor = Color.FromHex("7A7A7A"),
				CornerRadius = 16,
				PaddingBottom = 30,
				VerticalLayoutGravity = LayoutGravity.CenterVertical,
				HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
			};
		}


		/// <summary>
		/// Gives the dismiss image a fixed 20 by 20 size.
		/// </summary>
		public static UIElementStyle CreateDefaultDismissImageStyle()
		{
			return new UIElementStyle {Width = 20, Height = 20};
		}



		/// <summary>
		/// Builds a square whose width and height both equal DefaultImageSide.
		/// </summary>
		public static UIElementStyle CreateDefaultImageStyle()
		{
			var imageSide = StyledDialogStyles.DefaultImageSide;
			return new UIElementStyle
			{
				Width = imageSide,
				Height = imageSide
			};
		}


		public static ButtonElementStyle CreateDefaultImportantButtonStyle()
		{
			var buttonElementStyle = ButtonStyle.CreateImportant();
			ApplyDialogButtonStyle(buttonElementStyle);
			return buttonElementStyle;
		}


		/// <summary>
		/// AdjustFontSizeToWidth lets the text shrink to fit. MinimumScalingFactor 0.75 limits the
		/// shrinking to three quarters of the LARGE font size; for example, a 20-point base font
		/// would go no smaller than 15. There are 30 units of padding on each side and 10 below.
		/// </summary>
		public static TextElementStyle CreateDefaultMessageStyle()
		{
			return new TextElementStyle
			{
				HeightMode = SizeMode.WrapContent,
				WidthMode = SizeMode.WrapParent,
				TextColor = Colors.White,
				AdjustFontSizeToWidth = true,
				MinimumScalingFactor = 0.75f,
				LineBreak = Stingray.UI.Widget.Style.Interface.LineBreak.Wrap,
				Font = Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
				TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Center,
				PaddingBottom = 10,
				PaddingRight = 30,
				PaddingLeft = 30
			};
		}


		/// <summary>
		/// Same as the important button style except that it starts from the dark-background
		/// preset.
		/// </summary>
		public static ButtonElementStyle CreateDefaultNormalButtonStyle()
		{
			var buttonElementStyle = ButtonStyle.CreateDarkBackground();
			ApplyDialogButtonStyle(buttonElementStyle);
			return buttonElementStyle;
		}


		/// <summary>
		/// Most values are copied from EditTextElement.Style at the moment this runs. A cached
		/// instance therefore does not follow later changes to that style. The black 1-unit border
		/// and the 35-unit side margins are set here instead.
		/// </summary>
		public static EditTextElementStyle CreateDefaultTextInputStyle()
		{
			return new EditTextElementStyle
			{
				HeightMode = EditTextElement.Style.HeightMode,
				WidthMode = SizeMode.WrapParent,
				TextColor = EditTextElement.Style.TextColor,
				HintColor = EditTextElement.Style.HintColor,
				Font = EditTextElement.Style.Font,
				BorderColor = Color.BLACK,
				BorderWidth = 1,
				BackgroundColor = EditTextElement.Style.BackgroundColor,
				MaxCharacter = EditTextElement.Style.MaxCharacter,
				KeyboardType = EditTextElement.Style.KeyboardType,
				KeyboardAppearance = EditTextElement.Style.KeyboardAppearance,
				TextAlignment = EditTextElement.Style.TextAlignment,
				MarginRight = 35,
				MarginLeft = 35,
				PaddingLeft = EditTextElement.Style.PaddingLeft,
				PaddingRight = EditTextElement.Style.PaddingRight,
				PaddingTop = EditTextElement.Style.PaddingTop,
				PaddingBottom = EditTextElement.Style.PaddingBottom
			};
		}


		/// <summary>
		/// Matches the message style but uses the black font at XLARGE size and has no bottom
		/// padding.
		/// </summary>
		public static TextElementStyle CreateDefaultTitleStyle()
		{
			return new TextElementStyle
			{
				HeightMode = SizeMode.WrapContent,
				WidthMode = SizeMode.WrapParent,
				TextColor = Colors.White,
				PaddingRight = 30,
				PaddingLeft = 30,
				AdjustFontSizeToWidth = true,
				MinimumScalingFactor = 0.75f,
				LineBreak = Stingray.UI.Widget.Style.Interface.LineBreak.Wrap,
				TextAlignment = Stingray.UI.Widget.Style.Interface.TextAlignment.Center,
				Font = Fonts.BLACK.WithSize(FontDimensions.XLARGE_FONT_SIZE)
			};
		}


		/// <summary>
		/// Changes the given style in place. It touches only the margins, corner radius and width
		/// mode, so the colour overrides set earlier by the callers are kept.
		/// </summary>
		private static void ApplyDialogButtonStyle(ButtonElementStyle buttonStyle)
		{
			buttonStyle.MarginLeft = 25;
			buttonStyle.MarginRight = 25;
			buttonStyle.CornerRadius = 5;
			buttonStyle.WidthMode = SizeMode.WrapParent;
		}
	}
}
