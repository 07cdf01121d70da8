/*
 * Builds a scrollable, vertically stacked page: an instruction text with bold spans, an
 * illustration, a tappable scan image and a bold label under it. The scan image is kept in
 * ScanButton so other code can reach it after the layout is built, and LoaderStyle sets how the
 * loading indicator looks for this view.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;
using System.Globalization;
using LoadingStyle = Galaxie.Core.Constant.UI.LoadingStyle;

namespace Galaxie.Core.Page.View
{
	public class WebplayerQRCodeScannerView : LoadView, IWebPlayerQRCodeScannerView
	{
		/// <summary>
		/// Stays null until CreateViewContent has assigned it.
		/// </summary>
		public IImageElement ScanButton { get; private set; }

		protected override void CreateViewContent()
		{
			VerticalScrollElement verticalScrollElement = new VerticalScrollElement();
			UIElementStackContainer container = new UIElementStackContainer()
			{
				Orientation = Orientation.Vertical,
				Distribution = Distribution.Center,
				WidthMode = SizeMode.Match,
				PaddingTop = PaddingDimensions.TOP_PADDING,
				PaddingBottom = PaddingDimensions.BOTTOM_PADDING,
				PaddingLeft = PaddingDimensions.LOGIN_SIDE_PADDING,
				PaddingRight = PaddingDimensions.LOGIN_SIDE_PADDING,
			};

			// Picks the container's height per platform: the first action sizes it to its content,
			// the second makes it fill its parent.
			DeviceUtils.OnPlatform(() => container.HeightMode = SizeMode.Wrap, () => container.HeightMode = SizeMode.Match);

			View.AddChild(verticalScrollElement);
			verticalScrollElement.AddChild(container);
			// A zero-height element at the start, matched by another at the end of the stack.
			container.AddChild(new UIElement() { Height = 0 });

			TextElement textElement = new TextElement()
			{
				HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
				WidthMode = SizeMode.Match,
			};

			// The same three strings fill the template's placeholders and are then passed as the
			// spans to make bold, so the bold styling is found by matching those strings in the
			// formatted text. InvariantCulture keeps the formatting the same on every device
			// locale.
			textElement.AttributedText = textElement.MakeAttributedText
			(
				String.Format(CultureInfo.InvariantCulture, Resources.Strings.WebPlayerScannerText, Resources.Strings.WebPlayerScannerBoldText1, Resources.Strings.WebPlayerScannerBoldText2, Resources.Strings.WebPlayerScannerBoldURL),
				new[]
				{
					Resources.Strings.WebPlayerScannerBoldText1,
					Resources.Strings.WebPlayerScannerBoldText2,
					Resources.Strings.WebPlayerScannerBoldURL,
				},
				TextStyle.BoldAttributedText
			);

			container.AddChild(textElement);

			// WidthPercent 0.9f makes the illustration 90% of the available width.
			ImageElement image = new ImageElement()
			{
				Image = Image.FromResource(Images.WebplayerAccess),
				WidthPercent = 0.9f,
				HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
				MarginTop = MarginDimensions.MEDIUM_MARGIN,
				MarginBottom = MarginDimensions.MEDIUM_MARGIN,
			};
			container.AddChild(image);

			// Stacks the scan button above its label; its orientation is Vertical.
			UIElementStackContainer horizontalContainer = new UIElementStackContainer()
			{
				Orientation = Orientation.Vertical,
				WidthMode = SizeMode.Match,
			};

			container.AddChild(horizontalContainer);

			ScanButton = new ImageElement()
			{
				Image = Image.FromResource(Images.ButtonWebplayerAccessScan),
				HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
			};

			horizontalContainer.AddChild(ScanButton);

			TextElement textElement1 = new TextElement(TextStyle.BoldText)
			{
				Text = Resources.Strings.WebPlayerScannerBoldText1,
				HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
			};

			horizontalContainer.AddChild(textElement1);

			container.AddChild(new UIElement() { Height = 0 });
		}

		/// <summary>
		/// This view shows a white loader on a black background.
		/// </summary>
		protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;
	}
}
