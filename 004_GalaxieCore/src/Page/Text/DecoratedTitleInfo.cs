using Communication.Galaxie;
using Stingray.UI.Widget;
using Stingray.UI.Graphic;

namespace Galaxie.Core.Page.Text
{
    public class DecoratedTitleInfo
    {
        /// <summary>
        /// Each decoration below is appended after the name and after Number, in the order number,
        /// like mark, menu mark.
        /// </summary>
        public bool HasMenuIcon { get; set; }//If true, adds a '=' sign after the name with the MenuIconAttributes.

        public TextAttributes HighlightAttributes { get; set; }

        /// <summary>
        /// Ranges of text in the name to highlight
        /// </summary>
        public Range HighlightRange { get; set; }

        public LikeStatus LikeStatus { get; set; }//If Liked or Disliked, adds a 'H' or '<' sign after the name with the LikeStatusAttributes.

        public TextAttributes LikeStatusAttributes { get; set; }

        public TextAttributes MenuIconAttributes { get; set; }

        /// <summary>
        /// Null, empty or whitespace-only names get no decorations at all, not even Number.
        /// </summary>
        public string Name { get; set; }//May be null or empty.

        public TextAttributes NameAttributes { get; set; }

        public string Number { get; set; }

        public TextAttributes NumberAttributes { get; set; }
    }
}
