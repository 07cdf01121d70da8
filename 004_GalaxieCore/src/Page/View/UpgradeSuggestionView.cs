/*
 * Builds the upgrade-suggestion screen as a constraint layout and raises UserChose with Upgrade or
 * DontUpgrade when the user taps the accept button or the underlined refuse text. CreateView adds
 * two horizontal guidelines and a vertical chain, then the title, message, accept button and
 * refuse text. It clones a constraint set from the filled container, binds the chain between the
 * guidelines, chains and centres the four elements, and applies the set last.
 */
using System;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Resources;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View
{
    /// <summary>This is the default view for the Upgrade Suggestion page</summary>
    public class UpgradeSuggestionView : IUpgradeSuggestionView
    {
        /// <summary>
        /// Starts with an empty handler, so a tap with no subscriber does nothing.
        /// </summary>
        public event Action<UpgradeSuggestionChoices> UserChose = choice => {};

        public IUIElement CreateView()
        {
            var container = new ConstraintContainer(ContainerStyle.LoginMainContainer)
            {
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };

            // The Connect calls below bind the chain's top to this guideline and its bottom to the
            // next one, so the PercentMargin values 0.3 and 0.8 bound the band in which the
            // content is spread.
            var top = new GuidelineElement
            {
                Orientation = Stingray.UI.Property.Interface.Orientation.Horizontal,
                PercentMargin = 0.3f
            };
            container.AddChild(top);

            var bottom = new GuidelineElement
            {
                Orientation = Stingray.UI.Property.Interface.Orientation.Horizontal,
                PercentMargin = 0.8f
            };
            container.AddChild(bottom);

            // ChainSpread.Spread distributes the four chained elements through the band between
            // the guidelines.
            var centerChain = new ChainElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.Fixed,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                Orientation = Stingray.UI.Property.Interface.Orientation.Vertical,
                ChainSpread = ChainSpread.Spread
            };
            container.AddChild(centerChain);

            // Limited to one line.
            var titleText = new TextElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                Lines = 1,
                LineBreak = LineBreak.WordWrap,
                Text = Strings.UpgradeSuggestionTitle,
                TextColor = Colors.StingrayBlue,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXXLARGE_FONT_SIZE)
            };
            container.AddChild(titleText);

            var messageText = new TextElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent,
                Text = Strings.UpgradeSuggestionMessage,
                TextColor = Colors.White,
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXLARGE_FONT_SIZE)
            };
            container.AddChild(messageText);

            var confirmButton = new ButtonElement(ButtonStyle.Important)
            {
                WidthPercent = 0.7f,
                Text = Strings.UpgradeSuggestionAcceptButton,
            };
            confirmButton.SetClickAction(() => UserChose(UpgradeSuggestionChoices.Upgrade));
            container.AddChild(confirmButton);

            // The refuse action is an underlined TextElement with a click action rather than a
            // button, so it is styled through AttributedText.
            var cancelButton = new TextElement
            {
                HeightMode = Stingray.UI.Property.Interface.SizeMode.WrapContent,
                WidthMode = Stingray.UI.Property.Interface.SizeMode.MatchParent
            };
            var cancelButtonAttributes = new TextAttributes
            {
                Font = Fonts.NORMAL.WithSize(FontDimensions.XLARGE_FONT_SIZE),
                IsUnderline = true,
                TextColor = Colors.White
            };
            cancelButton.AttributedText = new AttributedText(Strings.UpgradeSuggestionRefuseButton, cancelButtonAttributes);
            cancelButton.SetClickAction(() => UserChose(UpgradeSuggestionChoices.DontUpgrade));
            container.AddChild(cancelButton);

            // Cloned only after every element is added, so the set covers all of the container's
            // children. ApplyTo runs after all constraints are set.
            var constraints = new SCConstraintSet();
            constraints.Clone(container);

            constraints.ConstrainHeight(centerChain, -1);
            constraints.Connect(centerChain, ConstraintSide.Top, top, ConstraintSide.Bottom, 0);
            constraints.Connect(centerChain, ConstraintSide.Bottom, bottom, ConstraintSide.Top, 0);
            // The array order sets the top-to-bottom order: title, message, accept button, refuse
            // text.
            constraints.CreateChain(centerChain, new IUIElement[] { titleText, messageText, confirmButton, cancelButton });
            constraints.CenterHorizontally(titleText);
            constraints.CenterHorizontally(messageText);
            constraints.CenterHorizontally(confirmButton);
            constraints.CenterHorizontally(cancelButton);

            constraints.ApplyTo(container);

            return container;
        }

        /// <summary>
        /// Subscribers to UserChose are not cleared here.
        /// </summary>
        public void Dispose()
        {
            // no-op
        }
    }
}
