/*
 * Builds an agreement screen: a vertically centred stack with a heading text, then a narrower
 * centred stack holding EULA, privacy-policy and continue buttons. The three buttons are exposed
 * as properties, and no handlers are attached here.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller.LoginController;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class EulaAgreementView : LoadView, IEulaAgreementView
    {
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        public IButtonElement ContinueButton { get; private set; }
        public IButtonElement EulaButton { get; private set; }
        public IButtonElement PrivacyPolicyButton { get; private set; }

        protected override void CreateViewContent()
        {
            // CENTER distribution centres the whole stack vertically in the view.
            var mainContainer = new UIElementStackContainer(ContainerStyle.LoginMainContainer)
            {
                Orientation = Stingray.UI.Property.Interface.Orientation.VERTICAL,
                Distribution = Stingray.UI.Property.Interface.Distribution.CENTER
            };
            View.AddChild(mainContainer);

            // Zero-height elements at both ends of the stack frame the content between them.
            mainContainer.AddChild(
                    new UIElement() { Height = 0 }
                );

            var textElement = new TextElement
            {
                Text = Resources.Strings.EulaAndPrivacyPolicyAgreementText,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                TextColor = Colors.StingrayBlue,
                WidthMode = SizeMode.MATCH_PARENT
            };
            mainContainer.AddChild(textElement);

            // Narrowed to the login width fraction and centred horizontally, with each button
            // filling that width.
            var buttonContainer = new UIElementStackContainer
            {
                Orientation = Stingray.UI.Property.Interface.Orientation.VERTICAL,
                HorizontalLayoutGravity = Stingray.UI.Property.Interface.LayoutGravity.CENTER_HORIZONTAL,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE
            };
            mainContainer.AddChild(buttonContainer);

            EulaButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                Text = Resources.Strings.EulaAgreementModelEulaButtonText,
                WidthMode = SizeMode.MATCH_PARENT
            };
            buttonContainer.AddChild(EulaButton);

            // BUTTON_MARGIN on this button and the next spaces the three buttons evenly.
            PrivacyPolicyButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                Text = Resources.Strings.EulaAgreementModelPrivacyPolicyButtonText,
                WidthMode = SizeMode.MATCH_PARENT,
                MarginTop = MarginDimensions.BUTTON_MARGIN
            };
            buttonContainer.AddChild(PrivacyPolicyButton);

            // The Important style sets the continue button apart from the two dark document
            // buttons above it.
            ContinueButton = new ButtonElement(ButtonStyle.Important)
            {
                Text = Resources.Strings.Continue,
                WidthMode = SizeMode.MATCH_PARENT,
                MarginTop = MarginDimensions.BUTTON_MARGIN
            };
            buttonContainer.AddChild(ContinueButton);

            mainContainer.AddChild(
                    new UIElement() { Height = 0 }
                );
        }
    }
}
