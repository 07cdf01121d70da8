/*
 * Builds a white container that holds a full-size list and a hidden text message for callers to
 * fill and toggle through IListResultContainer. The message sits in a transparent box that spans
 * the full width and the top 80% of the height.
 */
using Galaxie.Core.Constant.UI;
using Stingray.UI.Graphic;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.Component
{
    public sealed class ListResultContainer : UIElementAbsoluteContainer, IListResultContainer
    {
        public ListResultContainer()
        {
            ResultList = new ListElement
            {
                HeightMode = SizeMode.MatchParent,
                WidthMode = SizeMode.MatchParent,
                BackgroundColor = Color.TRANSPARENT,
            };

            // Used for positioning but match parent for the touch gestures
            UIElementAbsoluteContainer emptyMessageBox = new UIElementAbsoluteContainer
            {
                HeightPercent = 0.8f,
                WidthMode = SizeMode.MatchParent,
                BackgroundColor = Color.TRANSPARENT,
                VerticalLayoutGravity = LayoutGravity.Top,
            };

            // Starts Gone; callers must change its Visibility to show it. Center gravity inside
            // the 0.8-height box puts the text around 40% of the container height, not at the true
            // middle.
            EmptyMessage = new TextElement
            {
                Font = Fonts.LIGHT.WithSize(FontDimensions.LARGE_FONT_SIZE),
                VerticalLayoutGravity = LayoutGravity.Center,
                WidthMode = SizeMode.MatchParent,
                TextColor = Colors.White,
                PaddingLeft = 12,
                PaddingRight = 12,
                TextAlignment = TextAlignment.Center,
                Visibility = Visibility.Gone
            };

            this.BackgroundColor = Colors.White;
            // The message box is added before ResultList, so the list comes later in the child
            // order and both fill the width.
            emptyMessageBox.AddChild(EmptyMessage);
            AddChild(emptyMessageBox);
            AddChild(ResultList);
        }

        /// <summary>
        /// Set once in the constructor and never replaced, so callers can keep these references.
        /// </summary>
        public ITextElement EmptyMessage { get; }

        public IListElement ResultList { get; }
    }
}
