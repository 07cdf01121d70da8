/*
 * Builds the first pairing-code intro screen: a vertical login container that shows steps one and
 * two, each as a blue title over white explanation text with one phrase styled. ShowPairingMessage
 * chooses between a message added at the top and an illustration added below the steps. It is read
 * only while CreateUIElements runs, so it has to be set before the UI is built. The continue
 * button is exposed so that a controller can react to it.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController.PairingCodeController;
using Galaxie.Core.Resources;
using System.Globalization;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using ButtonStyle = Galaxie.Core.Constant.UI.ButtonStyle;

namespace Galaxie.Core.Page.View.LoginViews.PairingCodeViews {
public class PairingCodeIntroOneView : BaseView, IPairingCodeIntroOneView
{
    public IUIElementContainer Container { get; private set; }
    public IButtonElement ContinueButton { get; private set; }
    public bool ShowPairingMessage { get; set; }

    protected override void CreateUIElements()
    {
        // Distribution.EQUALLY spreads the children evenly down the screen, so the number and
        // order of children set the vertical layout.
        Container = new UIElementStackContainer(ContainerStyle.LoginMainContainer) {Orientation = Orientation.VERTICAL, Distribution = Distribution.EQUALLY};
        View.AddChild(Container);

        // This zero-height child takes the first slot in the stack without any content.
        Container.AddChild(new UIElement { Height = 0});

        // When true, a bold blue message is placed above the steps. The illustration further down
        // is then left out.
        if (ShowPairingMessage)
        {
            var pairingMessage = new TextElement
            {
                Text = Strings.PairingCodeSharePreferencesMessage, 
                Font = Fonts.BOLD.WithSize(FontDimensions.XLARGE_FONT_SIZE), 
                TextColor = Colors.StingrayBlue, 
                WidthMode = SizeMode.PARENT
            };
            Container.AddChild(pairingMessage);

        }

        var stepOneStack = new UIElementStackContainer
        {
            Orientation = Orientation.VERTICAL,
            WidthMode = SizeMode.PARENT
        };
        Container.AddChild(stepOneStack);

        var stepOneTitle = new TextElement(TextStyle.BlueTitle) {
            Text = Strings.PairingCodeStepOneTitle, 
            Font = Fonts.BOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            HorizontalLayoutGravity = LayoutGravity.CENTER
        };
        
        stepOneStack.AddChild(stepOneTitle);

        var stepOneSubtitleBold = Strings.PairingCodeStepOneSubtitleBold;
        // The bold phrase is formatted into the subtitle with the invariant culture, so the same
        // phrase appears verbatim in the final text.
        var stepOneSubtitle = string.Format(CultureInfo.InvariantCulture, Strings.PairingCodeStepOneSubtitle, stepOneSubtitleBold);
        var stepOneExplanation = new TextElement
        {
            Text = stepOneSubtitle, 
            TextColor = Colors.White, 
            Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            WidthMode = SizeMode.PARENT
        };
        // The styled text replaces the plain Text. The bold phrase passed here is the same string
        // inserted into the subtitle, so it can be matched and styled.
        stepOneExplanation.AttributedText = stepOneExplanation.MakeAttributedText(stepOneSubtitle, new[]{stepOneSubtitleBold}, TextStyle.PairingStepAttributedTextWhite);
        stepOneStack.AddChild(stepOneExplanation);

        var stepTwoStack = new UIElementStackContainer
        {
            Orientation = Orientation.VERTICAL,
            WidthMode = SizeMode.PARENT
        };
        Container.AddChild(stepTwoStack);

        var stepTwoTitle = new TextElement(TextStyle.BlueTitle) {
            Text = Strings.PairingCodeStepTwoTitle, 
            Font = Fonts.BOLD.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            HorizontalLayoutGravity = LayoutGravity.CENTER
        };
        
        stepTwoStack.AddChild(stepTwoTitle);

        var stepTwoSubtitleBold = Strings.PairingCodeStepTwoSubtitleBold;
        var stepTwoSubtitle = string.Format(CultureInfo.InvariantCulture, Strings.PairingCodeStepTwoSubtitle, stepTwoSubtitleBold);
        
        var stepTwoExplanation = new TextElement
        {
            Text = stepTwoSubtitle, 
            Font = Fonts.LIGHT.WithSize(FontDimensions.XXLARGE_FONT_SIZE), 
            TextColor = Colors.White, 
            WidthMode = SizeMode.PARENT
        };
        // Same pattern as step one: the bold phrase for step two is both inserted into the
        // subtitle and given to MakeAttributedText.
        stepTwoExplanation.AttributedText = stepTwoExplanation.MakeAttributedText(stepTwoSubtitle, new []{stepTwoSubtitleBold}, TextStyle.PairingStepAttributedTextWhite);
        stepTwoStack.AddChild(stepTwoExplanation);


        // The illustration appears only when the pairing message is hidden, so the screen has the
        // same number of children either way.
        if (!ShowPairingMessage)
        {
            // The image is centred and takes 30% of the height and a small width fraction from the
            // login dimensions.
            Container.AddChild(new ImageElement
            {
                Image = Image.FromResource(Images.PairingCodeIntro1),
                HorizontalLayoutGravity = LayoutGravity.CENTER,
                HeightPercent = 0.3f,
                WidthPercent = Galaxie.Core.Constant.UI.Dimensions.LOGIN_ELEMENT_SMALL_WIDTH_PERCENTAGE
            });
        }

        // Exposed as a property so that a controller can attach its continue action.
        ContinueButton = new ButtonElement(ButtonStyle.Important)
        {
            Text = Strings.Continue,
            WidthPercent = Galaxie.Core.Constant.UI.Dimensions.LOGIN_WIDTH_PERCENTAGE
        };
        Container.AddChild(ContinueButton);
    }
}
}
