/*
 * Builds the third pairing-code intro screen: a short explanation naming the numerical code and
 * the QR code, an illustration, and a continue button. All of them sit in an evenly distributed
 * vertical login container, and the continue button is exposed for a controller.
 */
using System.Globalization;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController.PairingCodeController;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Colors = Galaxie.Core.Constant.UI.Colors;
using ButtonStyle = Galaxie.Core.Constant.UI.ButtonStyle;

namespace Galaxie.Core.Page.View.LoginViews.PairingCodeViews {
public class PairingCodeIntroThreeView : BaseView, IPairingCodeIntroThreeView
{
    public IButtonElement ContinueButton { get; private set; }

    protected override void CreateUIElements()
    {
        var container = new UIElementStackContainer(ContainerStyle.LoginMainContainer) {Orientation = Orientation.VERTICAL, Distribution = Distribution.EQUALLY};
        View.AddChild(container);

        // This zero-height child takes the top slot of the evenly distributed stack without any
        // content.
        container.AddChild(new UIElement { Height = 0});

        var numericalCodeText = Strings.PairingCodeNumericalCode;
        var qrCodeText = Strings.PairingCodeQrCode;
        // Both phrases are formatted into the explanation with the invariant culture, in the order
        // numerical code, then QR code.
        var lastPairExplanation = string.Format(CultureInfo.InvariantCulture, Strings.PairingCodeExplanation, numericalCodeText, qrCodeText);
        var stepThreeExplanation = new TextElement
        {
            Text = lastPairExplanation,
            Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
            TextColor = Colors.StingrayBlue,
            WidthMode = SizeMode.PARENT
        };
        // The same two phrase strings are passed as the parts to style. This screen uses the blue
        // attributed style to match its blue text.
        stepThreeExplanation.AttributedText = stepThreeExplanation.MakeAttributedText(lastPairExplanation,
            new[]
            {
                numericalCodeText,
                qrCodeText,
            },
            TextStyle.PairingStepAttributedTextBlue);
        container.AddChild(stepThreeExplanation);

        // A centred illustration taking 30% of the height.
        container.AddChild(new ImageElement
        {
            Image = Image.FromResource(Images.PairingCodeIntro4),
            HorizontalLayoutGravity = LayoutGravity.CENTER,
            HeightPercent = 0.3f,
            WidthPercent = Galaxie.Core.Constant.UI.Dimensions.LOGIN_ELEMENT_SMALL_WIDTH_PERCENTAGE
        });
        

        // Exposed so that a controller can attach its continue action.
        ContinueButton = new ButtonElement(ButtonStyle.Important)
        {
            Text = Strings.Continue,
            WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE
        };
        container.AddChild(ContinueButton);
    }
}
}
