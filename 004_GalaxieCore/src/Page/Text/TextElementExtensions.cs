/*
 * Builds styled title text for a text element from a DecoratedTitleInfo. The name gets name
 * attributes outside its highlight range, then an optional number and the like and menu icon
 * characters are appended, each with its own attributes, and the highlight attributes are added
 * last. The element's line break position is set to the length of the name alone, so the appended
 * number and icons come after it.
 */
using Communication.Galaxie;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;
using Stingray.UI.Widget.Style.Interface;
using Stingray.UI.Graphic;

namespace Galaxie.Core.Page.Text
{
    public static class TextElementExtensions
    {
        public static AttributedText MakeAttributedText(this ITextElement textElement, DecoratedTitleInfo decoratedTitleInfo)
        {
            // Starts empty and takes the element's text style before any range attributes are
            // added.
            var attributedText = new AttributedText("");

            textElement.CopyTextStyleTo(attributedText);

            string nameStr = decoratedTitleInfo?.Name;

            // A null info or a null, empty or whitespace-only name skips all decoration and yields
            // a single space.
            if (!string.IsNullOrWhiteSpace(nameStr))
            {
                int numIconCharsAdded = 0;

                foreach (var r in new Range(0, decoratedTitleInfo.Name.Length).
                                                                SplitByRemoving(decoratedTitleInfo.HighlightRange))
                {
                    attributedText.AddAttribute(r, decoratedTitleInfo.NameAttributes);
                }

                if (!string.IsNullOrEmpty(decoratedTitleInfo.Number))
                {
                    // Example: name "News", number "5", Liked and a menu icon give "News 5H="; the
                    // number range starts at 6 - 1 = 5 with length 1, and numIconCharsAdded ends
                    // at 2 + 1 + 1 = 4, so the line break falls at 8 - 4 = 4, the end of the name.
                    nameStr += " " + decoratedTitleInfo.Number;

                    attributedText.AddAttribute(new Range(nameStr.Length - decoratedTitleInfo.Number.Length,
                                                          decoratedTitleInfo.Number.Length),
                                                decoratedTitleInfo.NumberAttributes);

                    numIconCharsAdded += decoratedTitleInfo.Number.Length + 1;
                }

                switch (decoratedTitleInfo.LikeStatus)
                {
                    case LikeStatus.Liked:
                        nameStr += "H";

                        attributedText.AddAttribute(new Range(nameStr.Length - 1, 1), decoratedTitleInfo.LikeStatusAttributes);

                        numIconCharsAdded++;

                        break;

                    case LikeStatus.Disliked:
                        nameStr += "<";

                        attributedText.AddAttribute(new Range(nameStr.Length - 1, 1), decoratedTitleInfo.LikeStatusAttributes);

                        numIconCharsAdded++;

                        break;
                }

                if (decoratedTitleInfo.HasMenuIcon)
                {
                    nameStr += "=";

                    attributedText.AddAttribute(new Range(nameStr.Length - 1, 1), decoratedTitleInfo.MenuIconAttributes);

                    numIconCharsAdded++;
                }

                if (decoratedTitleInfo.HighlightRange.Count > 0)
                {
                    attributedText.AddAttribute(decoratedTitleInfo.HighlightRange, decoratedTitleInfo.HighlightAttributes);
                }

                ((ITextFormat)textElement).LineBreakPosition = nameStr.Length - numIconCharsAdded;
                // The text is assigned only after every attribute range has been added, using the
                // fully decorated string.
                attributedText.Text = nameStr;
            }
            else
                attributedText.Text = " ";//We don't want 0 length text because it breaks layout engine at some point.

            return attributedText;
        }
    }
}
