/*
 * Creates and styles tab header buttons for a header bar. Headers are gray when normal and white
 * when highlighted. A thin blue bar serves as the highlight decoration.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Behaviour;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style;

namespace Galaxie.Core.Page.View.ChannelInfoViews
{
    public class UnderlineHeaderFactory : IHeaderElementFactory
    {
        
        /// <summary>
        /// Any element that is not a ButtonElement is ignored, both here and in
        /// ApplyNormalHeaderStyle.
        /// </summary>
        public void ApplyHighlightedStyle(IUIElement headerElement)
        {
            if (!(headerElement is ButtonElement buttonElement))
                return;

            buttonElement.TextColor = Colors.White;
        }
        
        public void ApplyNormalHeaderStyle(IUIElement headerElement)
        {
            if (!(headerElement is ButtonElement buttonElement))
                return;

            buttonElement.TextColor = Colors.GrayLight7D;
        }


        /// <summary>
        /// Each header wraps its text width, fills the bar height, and gets a small margin on both
        /// sides. The normal style is applied before it is returned, so a new header always starts
        /// gray.
        /// </summary>
        public IUIElement CreateHeaderElement(string header)
        {
            var horizontalSpace = MarginDimensions.SMALL_MARGIN;
            var headerElement = new ButtonElement(ButtonStyle.Header)
            {
                Font = Fonts.NORMAL.WithSize(FontDimensions.XXLARGE_FONT_SIZE),
                Text = header,
                WidthMode = SizeMode.WrapContent,
                HeightMode = SizeMode.MatchParent,
                MarginRight = horizontalSpace,
                MarginLeft = horizontalSpace,
            };

            ApplyNormalHeaderStyle(headerElement);
            return headerElement;
        }


        /// <summary>
        /// A blue bar 4 units high, aligned to the top. Its width is manual and starts at zero, so
        /// it shows nothing until a caller sets its Width.
        /// </summary>
        public IUIElement CreateHighlightDecorationElement()
        {
            return new UIElement
            {
                BackgroundColor = Colors.StingrayBlue,
                HeightMode = SizeMode.Manual,
                Height = 4,
                VerticalLayoutGravity = LayoutGravity.Top,
                WidthMode = SizeMode.Manual,
                Width = 0
          };
        }
    }
}
