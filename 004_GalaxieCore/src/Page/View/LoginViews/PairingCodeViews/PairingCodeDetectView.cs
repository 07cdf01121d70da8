/*
 * Builds the final pairing step screen as one scrolling vertical stack: a title, a numeric code
 * entry, a camera alternative and a continue button. CreateViewContent puts this tree into View
 * and assigns the three public elements, so they stay null until it has run. Each subtitle is
 * built by formatting a resource string with a term, then styling that same term inside the
 * formatted text. The loader shown while this view loads is white on black.
 */
using System.Globalization;

using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController.PairingCodeController;
using Galaxie.Core.Resources;

using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.LoginViews.PairingCodeViews
{
    public class PairingCodeDetectView : LoadView, IPairingCodeDetectView
    {
        /// <summary>
        /// Overrides the loader look the base class uses for this page.
        /// </summary>
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        public IImageButtonElement CameraButton { get; private set; }

        public IButtonElement ContinueButton { get; private set; }

        public IEditTextElement PairingCodeEditText { get; private set; }

        protected override void CreateViewContent()
        {
            // Scroll View
            VerticalScrollElement scrollView = new VerticalScrollElement();

            UIElementStackContainer container = new UIElementStackContainer(ContainerStyle.LoginMainContainer)
            {
                Orientation = Orientation.Vertical,
                Distribution = Distribution.Equal
            };

            // UIElement.HeightMode dependent on platform.
            DeviceUtils.OnPlatform(
                iOSBody: () => container.HeightMode = SizeMode.NoSizeConstraint,
                androidBody: () => container.HeightMode = SizeMode.MatchParent
            );

            // The scroll view goes into View and the container into the scroll view, so all
            // sections below scroll together as one block.
            View.AddChild(scrollView);
            scrollView.AddChild(container);

            // This zero-height element is the first child of the stack, which uses Equal
            // distribution. It draws nothing but still counts as one of the stack's children.
            container.AddChild(new UIElement { Height = 0 });

            // Header text
            container.AddChild(new TextElement(TextStyle.BlueTitle)
            {
                Text = Strings.PairingCodeFinalStepTitle,
                Font = Fonts.BOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            });

            // And-text section
            UIElementStackContainer codeSection = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                Orientation = Orientation.Vertical,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            };

            // codeSection is added to the container before it is filled; its children still belong
            // to it.
            container.AddChild(codeSection);

            // The term is kept in its own variable because it is used twice: once as the format
            // argument and once as the part of the text to style.
            string andTerm = Strings.PairingCodeNumericalCode;
            // Invariant culture keeps the formatting independent of the device locale. The term
            // only appears in the result if the subtitle resource holds a matching placeholder.
            string andString = string.Format(CultureInfo.InvariantCulture, Strings.PairingCodeFinalStepSubtitle, andTerm);

            TextElement andText = new TextElement
            {
                Text = andString,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                TextColor = Colors.White,
                WidthMode = SizeMode.MatchParent,
                MarginBottom = MarginDimensions.SMALL_MARGIN
            };

            // AttributedText is set after Text from the same andString. The one-element array
            // names andTerm as the only part to style with PairingStepAttributedTextWhite.
            andText.AttributedText = andText.MakeAttributedText(andString, new string[1] { andTerm }, TextStyle.PairingStepAttributedTextWhite);

            codeSection.AddChild(andText);

            // TextInput
            PairingCodeEditText = new EditTextElement
            {
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                KeyboardType = KeyboardType.NumberPad,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                Hint = Strings.PairingCodeEnterCodeHint
            };

            codeSection.AddChild(PairingCodeEditText);

            // Or-text section
            container.AddChild(new TextElement(TextStyle.BlueTitle)
            {
                Text = Strings.PairingCodeOrTitle,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
            });

            // This section repeats the layout of codeSection for the camera alternative, so both
            // options line up the same way.
            UIElementStackContainer qrCodeSection = new UIElementStackContainer
            {
                WidthMode = SizeMode.MatchParent,
                Orientation = Orientation.Vertical,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal
            };

            container.AddChild(qrCodeSection);

            string orTerm = Strings.PairingCodeQrCode;
            // This uses the same format-then-style steps as the code subtitle above, here with the
            // QR term.
            string orString = string.Format(CultureInfo.InvariantCulture, Strings.PairingCodeOrSubtitle, orTerm);

            TextElement orText = new TextElement
            {
                Text = orString,
                Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                TextColor = Colors.White,
                WidthMode = SizeMode.MatchParent
            };

            orText.AttributedText = orText.MakeAttributedText(orString, new string[1] { orTerm }, TextStyle.PairingStepAttributedTextWhite);

            qrCodeSection.AddChild(orText);

            // Camera Button
            CameraButton = new ImageButtonElement
            {
                Image = Images.ButtonCamera,
                HorizontalLayoutGravity = LayoutGravity.CenterHorizontal,
                MarginTop = MarginDimensions.SMALL_MARGIN
            };

            qrCodeSection.AddChild(CameraButton);

            // Continue button
            ContinueButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Strings.Continue,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
                MarginTop = MarginDimensions.XSMALL_MARGIN
            };

            container.AddChild(ContinueButton);
        }
    }
}
