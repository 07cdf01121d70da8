/*
 * Builds a vertically centred screen about special offers. It shows a heading, a consent sentence
 * with the yes label in bold, and yes, no and contact-us buttons. Only the three buttons are
 * exposed as properties, so what their presses do is decided by whatever holds the view. All texts
 * are fixed here from string resources.
 */
using System.Globalization;
using Galaxie.Core.Constant.UI;
using Stingray.UI.Behavior.Style;
using Galaxie.Core.Page.Controller.LoginController;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View.LoginViews
{
    public class SpecialOffersAgreementView : LoadView, ISpecialOffersAgreementView
    {
        public IButtonElement ContactUsButton { get; private set; }

        public IButtonElement SpecialOffersNoButton { get; private set; }

        public IButtonElement SpecialOffersYesButton { get; private set; }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnBlackBackground;

        protected override void CreateViewContent()
        {
            UIElementStackContainer container = new UIElementStackContainer(ContainerStyle.LoginMainContainer)
            {
                Orientation = Orientation.Vertical,
                Distribution = Distribution.Center
            };

            View.AddChild(container);

            // With Distribution.Center, this default-height element and its twin added last sit on
            // either side of the heading and buttons.
            container.AddChild(new UIElement { Height = default });

            container.AddChild(new TextElement
            {
                Text = Strings.SpecialOffersText,
                WidthMode = SizeMode.MatchConstraint,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXLARGE_FONT_SIZE)
            });

            // The stack is centred and takes LOGIN_WIDTH_PERCENTAGE of the width. The consent text
            // and all three buttons go inside it, so they share that width.
            UIElementStackContainer buttonsStackContainer = new UIElementStackContainer()
            {
                Orientation = Orientation.Vertical,
                HorizontalLayoutGravity = LayoutGravity.Center,
                WidthPercent = Dimensions.LOGIN_WIDTH_PERCENTAGE,
            };

            container.AddChild(buttonsStackContainer);
            
            TextElement mainTextElement = new TextElement()
            {
                WidthMode = SizeMode.MatchConstraint,
                TextColor = Colors.White,
                Font = Fonts.LIGHT.WithSize(FontDimensions.SMALL_FONT_SIZE),
            };

            buttonsStackContainer.AddChild(mainTextElement);

            TextAttributes textAttributes = new TextAttributes()
            {
                TextColor = Colors.White,
                Font = Fonts.BOLD.WithSize(FontDimensions.SMALL_FONT_SIZE)
            };

            // string.Format inserts the yes label into the consent template using the invariant
            // culture. The same label is passed as the part that receives textAttributes, which
            // makes it bold inside the light white sentence. If the template has no {0}, the label
            // does not appear. A placeholder index beyond {0} makes string.Format throw.
            mainTextElement.AttributedText = mainTextElement.MakeAttributedText(
                string.Format(CultureInfo.InvariantCulture, Strings.SpecialOffersConsentText,
                    Strings.SpecialOffersAgreementYesLabel), new[] { Strings.SpecialOffersAgreementYesLabel },
                textAttributes);

            // Each button has BUTTON_MARGIN above it, which spaces it from the consent text or
            // from the button before it.
            SpecialOffersYesButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                Text = Strings.SpecialOffersAgreementYesLabel,
                WidthMode = SizeMode.MatchConstraint,
                MarginTop = MarginDimensions.BUTTON_MARGIN
            };

            buttonsStackContainer.AddChild(SpecialOffersYesButton);
            
            SpecialOffersNoButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                Text = Strings.SpecialOffersAgreementNoLabel,
                WidthMode = SizeMode.MatchConstraint,
                MarginTop = MarginDimensions.BUTTON_MARGIN,
            };
            
            buttonsStackContainer.AddChild(SpecialOffersNoButton);
            
            ContactUsButton = new ButtonElement(ButtonStyle.DarkBackground)
            {
                Text = Strings.ContactUs,
                WidthMode = SizeMode.MatchConstraint,
                MarginTop = MarginDimensions.BUTTON_MARGIN,
            };

            buttonsStackContainer.AddChild(ContactUsButton);

            // This is the closing counterpart of the default-height element added first, so the
            // stack's first and last children match.
            container.AddChild(new UIElement { Height = default });
        }
    }
}
