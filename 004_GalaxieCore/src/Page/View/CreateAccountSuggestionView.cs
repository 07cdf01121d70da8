/*
 * Builds a constraint-based screen that suggests creating an account and reports the user's answer
 * through UserChose. CreateView adds two horizontal guidelines, a vertical packed chain, a title,
 * a message, an action button and an underlined text link to one container. It then builds a
 * constraint set from that container, ties the chain between the guidelines, chains the four
 * elements in order, centers each of them horizontally and applies the set. The button raises
 * CreateAccount and the link raises DontCreateAccount. The class keeps no reference to what it
 * builds, so each CreateView call returns a new container.
 */
using System;
using Communication.Galaxie;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Orientation = Stingray.UI.Property.Interface.Orientation;
using SizeMode = Stingray.UI.Property.Interface.SizeMode;

namespace Galaxie.Core.Page.View
{
    public class CreateAccountSuggestionView : ICreateAccountSuggestionView
    {
        /// <summary>
        /// Starts with a no-op handler and is never cleared in this class, so the click actions
        /// invoke it without a null check.
        /// </summary>
        public event Action<CreateAccountSuggestionChoices> UserChose = _ => { };

        public IUIElement CreateView()
        {
            var mainContainer = new ConstraintContainer(style: ContainerStyle.LoginMainContainer)
            {
                WidthMode = SizeMode.Fill
            };

            // Both guidelines are horizontal lines at 30% and 80% of the container height. They
            // bound the vertical chain from top and bottom.
            var horizontalGuidelineBeforeChainStart = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                PercentMargin = 0.3F
            };
            mainContainer.AddChild(horizontalGuidelineBeforeChainStart);

            var horizontalGuidelineAfterLoginLink = new GuidelineElement
            {
                Orientation = Orientation.Horizontal,
                PercentMargin = 0.8F
            };
            mainContainer.AddChild(horizontalGuidelineAfterLoginLink);

            // Packed spread keeps the four chained elements together as one block inside the
            // guideline band; in a container 1000 units high, that band runs from 300 to 800.
            var chain = new ChainElement
            {
                HeightMode = SizeMode.Stack,
                WidthMode = SizeMode.Fill,
                Orientation = Orientation.Vertical,
                ChainSpread = ChainSpread.Packed
            };

            mainContainer.AddChild(chain);

            var title = new TextElement()
            {
                HeightMode = SizeMode.Content,
                WidthMode = SizeMode.Fill,
                Lines = 1,
                LineBreak = LineBreak.TruncatedTail,
                Text = Strings.CreateAccountSuggestionTitle,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.NORMAL.WithSize(size: FontDimensions.XXXLARGE_FONT_SIZE)
            };
            mainContainer.AddChild(title);

            var message = new TextElement()
            {
                HeightMode = SizeMode.Content,
                WidthMode = SizeMode.Fill,
                Text = Strings.CreateAccountSuggestionMessage,
                TextColor = Colors.White,
                Font = Fonts.NORMAL.WithSize(size: FontDimensions.XXLARGE_FONT_SIZE)
            };
            mainContainer.AddChild(message);

            // The button takes 70% of the available width, narrower than the full-width texts
            // above and below it.
            var createAccountButton = new ButtonElement(style: ButtonStyle.Important)
            {
                WidthPercent = 0.7F,
                Text = Strings.CreateAccountButtonText
            };
            
            createAccountButton.SetClickAction(() => UserChose.Invoke(obj: CreateAccountSuggestionChoices.CreateAccount));
            
            mainContainer.AddChild(createAccountButton);

            // Plain text with underlined attributes serves as the refuse button, so its look comes
            // from the attributes set below rather than from a button style.
            var refuseButton = new TextElement
            {
                HeightMode = SizeMode.Content,
                WidthMode = SizeMode.Fill
            };

            var refuseButtonAttributes = new TextAttributes
            {
                Font = Fonts.NORMAL.WithSize(size: FontDimensions.XLARGE_FONT_SIZE),
                IsUnderline = true,
                TextColor = Colors.White
            };
            
            refuseButton.AttributedText = new AttributedText(Strings.CreateAccountSuggestionRefuseButton, refuseButtonAttributes);
            
            refuseButton.SetClickAction(() => UserChose.Invoke(obj: CreateAccountSuggestionChoices.DontCreateAccount));
            
            mainContainer.AddChild(refuseButton);

            // The set is built from the container only after every child has been added, and none
            // of its constraints take effect until ApplyTo at the end.
            var constraintSet = new SCConstraintSet();

            constraintSet.Clone(main: mainContainer);

            constraintSet.ConstrainHeight(view_ref: chain, size: -1 );

            // The Top and Bottom edges are attached to the two horizontal guidelines. The chain
            // therefore sits vertically between the 30% and 80% lines.
            constraintSet.Connect(@from: chain, fromSide: ConstraintSide.Top, to: horizontalGuidelineBeforeChainStart, toSide: ConstraintSide.Bottom, margin: 0 );
            constraintSet.Connect(@from: chain, fromSide: ConstraintSide.Bottom, to: horizontalGuidelineAfterLoginLink, toSide: ConstraintSide.Top, margin: 0 );
            
            // The order of this array sets the top-to-bottom order on screen: title, message,
            // button, then the refuse link.
            constraintSet.CreateChain(chainElement: chain, views: new IUIElement[]{ title, message, createAccountButton, refuseButton }, null );
            constraintSet.CenterHorizontally(view: title, to: null);
            constraintSet.CenterHorizontally(view: message, to: null);
            constraintSet.CenterHorizontally(view: createAccountButton, to: null);
            constraintSet.CenterHorizontally(view: refuseButton, to: null );
            
            constraintSet.ApplyTo(mainContainer);
            
            return mainContainer;
        }

        /// <summary>
        /// Releases nothing, and subscribers to UserChose stay attached.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
