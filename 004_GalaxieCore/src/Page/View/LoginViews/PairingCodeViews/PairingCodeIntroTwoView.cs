/*
 * Builds the second pairing-code intro screen, which shows steps three and four. Each step is a
 * blue title over white explanation text with one phrase styled, followed by a centred
 * illustration. Empty zero-height children separate the parts inside an evenly distributed
 * vertical login container, ending with an exposed continue button.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController.PairingCodeController;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System.Globalization;
using ButtonStyle = Galaxie.Core.Constant.UI.ButtonStyle;

namespace Galaxie.Core.Page.View.LoginViews.PairingCodeViews {
public class PairingCodeIntroTwoView : BaseView, IPairingCodeIntroTwoView
{
    public IButtonElement ContinueButton { get; private set; }

    protected override void CreateUIElements()
    {
        // With Distribution.EQUALLY, each child gets an even share of the height. Eight children
        // are added here: a spacer, step three, an image, a spacer, step four, an image, a spacer
        // and the button.
        var container = new UIElementStackContainer(ContainerStyle.LoginMainContainer) {Orientation = Orientation.VERTICAL, Distribution = Distribution.EQUALLY};
        View.AddChild(container);

        // This zero-height child takes the top slot without any content.
        container.AddChild(new UIElement { Height = 0});

        var stepThreeStack = new UIElementStackContainer
        {
            Orientation = Orientation.VERTICAL,
            WidthMode = SizeMode.PARENT
        };
        container.AddChild(stepThreeStack);

        var stepThreeTitle = new TextElement(TextStyle.BlueTitle) {
            Text = Strings.PairingCodeStepThreeTitle, 
            Font = Fonts.BOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            HorizontalLayoutGravity = LayoutGravity.CENTER
        };
        
        stepThreeStack.AddChild(stepThreeTitle);

        var stepThreeSubtitleBold = Strings.PairingCodeStepThreeSubtitleBold;
        // The bold phrase is inserted with the invariant culture and passed again below, so the
        // styled part matches the text.
        var stepThreeSubtitle = string.Format(CultureInfo.InvariantCulture, Strings.PairingCodeStepThreeSubtitle, stepThreeSubtitleBold);
        
        var stepThreeExplanation = new TextElement
        {
            Text = stepThreeSubtitle, 
            Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            TextColor = Colors.White, 
            WidthMode = SizeMode.PARENT
        };
        stepThreeExplanation.AttributedText = stepThreeExplanation.MakeAttributedText(stepThreeSubtitle, new []{stepThreeSubtitleBold}, TextStyle.PairingStepAttributedTextWhite);
        stepThreeStack.AddChild(stepThreeExplanation);

        // These illustrations use a fixed 20% height and 50% width, smaller than the 30% images on
        // the other intro screens.
        container.AddChild(new ImageElement
        {
            Image = Image.FromResource(Images.PairingCodeIntro2),
            HorizontalLayoutGravity = LayoutGravity.CENTER,
            HeightPercent = 0.2f,
            WidthPercent = 0.5f
        });

        // Spacing
        container.AddChild(new UIElement { Height = 0});

        var stepFourStack = new UIElementStackContainer
        {
            Orientation = Orientation.VERTICAL,
            WidthMode = SizeMode.PARENT
        };
        container.AddChild(stepFourStack);

        var stepFourTitle = new TextElement(TextStyle.BlueTitle) {
            Text = Strings.PairingCodeStepFourTitle, 
            Font = Fonts.BOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            HorizontalLayoutGravity = LayoutGravity.CENTER
        };
        
        stepFourStack.AddChild(stepFourTitle);

        var pairDevicesText = Strings.PairDevices;
        // Here the styled phrase is the shared PairDevices string rather than a step-specific bold
        // phrase.
        var stepFourSubtitle = string.Format(CultureInfo.InvariantCulture, Strings.PairingCodeStepFourSubtitle, pairDevicesText);

        var stepFourExplanation = new TextElement
        {
            Text = stepFourSubtitle, 
            Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            TextColor = Colors.White, 
            WidthMode = SizeMode.PARENT
        };
        // The styled text replaces the plain Text, and the PairDevices phrase is given the white
        // attributed style.
        stepFourExplanation.AttributedText = stepFourExplanation.MakeAttributedText(stepFourSubtitle, new []{pairDevicesText}, TextStyle.PairingStepAttributedTextWhite);
        stepFourStack.AddChild(stepFourExplanation);

        container.AddChild(new ImageElement
        {
            Image = Image.FromResource(Images.PairingCodeIntro3),
            HorizontalLayoutGravity = LayoutGravity.CENTER,
            HeightPercent = 0.2f,
            WidthPercent = 0.5f
        });

        // Spacing
        container.AddChild(new UIElement { Height = 0});

        // Exposed so that a controller can attach its continue action.
        ContinueButton = new ButtonElement(ButtonStyle.Important)
        {
            Text = Strings.Continue,
            WidthPercent = Galaxie.Core.Constant.UI.Dimensions.LOGIN_WIDTH_PERCENTAGE
        };
        container.AddChild(ContinueButton);
    }
}
}
