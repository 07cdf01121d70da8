/*
 * Phone channel-info screen: a horizontal header strip 50 high above a vertical collection, plus
 * the channel title in the navigation header. CreateViewContent builds both elements and positions
 * them with a constraint set. Callers reach the elements through CollectionElement and
 * HeaderScrollElement. SetCustomPageHeader must run before UpdateChannelAttributedText, which
 * redraws the title only when the channel's name, number or like status changes.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Controller.ChannelInfoController;
using Galaxie.Core.Page.Text;
using Galaxie.Core.Page.View;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using Stingray.UI.Widget.Style.Interface;

namespace Galaxie.Core.Page.View.ChannelInfoViews
{
    public class ChannelInfoViewPhone : RetryView, IChannelInfoPhoneView
    {
        private ITextElement channelNameElement;
        private DecoratedTitleInfo channelTitleInfo;

        /// <summary>
        /// Assigned in CreateViewContent and null before that runs.
        /// </summary>
        public ICollectionElement CollectionElement { get; private set; }
        public IScrollElement HeaderScrollElement { get; private set; }

        /// <summary>
        /// Creates the title element and a style for each part of the title, places the element in
        /// the centre of the header, then draws the channel. Until this runs,
        /// UpdateChannelAttributedText fails on a null channelTitleInfo.
        /// </summary>
        public void SetCustomPageHeader(HeaderComponents headerComponents, Channel channel)
        {
            channelNameElement = new TextElement
            {
                HeightMode = SizeMode.Wrap,
                WidthMode = SizeMode.MatchParent,
                Lines = 2,
                VerticalLayoutGravity = LayoutGravity.Center,
                HorizontalLayoutGravity = LayoutGravity.Center
            };

            channelTitleInfo = new DecoratedTitleInfo
            {
                NameAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.SEMIBOLD.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Constant.UI.Colors.White,
                },
                NumberAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.NORMAL.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Constant.UI.Colors.GrayLight7D,
                },
                LikeStatusAttributes = new TextAttributes
                {
                    Font = Constant.UI.Fonts.ICONS.WithSize(FontDimensions.LARGE_FONT_SIZE),
                    TextColor = Constant.UI.Colors.RedHeartColor,
                }
            };
            headerComponents.CenterNavigationItem = channelNameElement;
            UpdateChannelAttributedText(channel);
        }

        /// <summary>
        /// A null channel is ignored. Stored values are compared first so the attributed text is
        /// rebuilt only on a change. A null or empty name is stored as a single space, which never
        /// equals the channel's name, so such a channel is rebuilt on every call.
        /// </summary>
        public void UpdateChannelAttributedText(Channel channel)
        {
            if (channel == null)
            {
                return;
            }

            if (channelTitleInfo.Name != channel.Name || channelTitleInfo.Number != channel.Number ||
                channelTitleInfo.LikeStatus != channel.LikeStatus)
            {
                channelTitleInfo.Name = string.IsNullOrEmpty(channel.Name) ? " " : channel.Name;
                channelTitleInfo.Number = channel.Number;
                channelTitleInfo.LikeStatus = channel.LikeStatus;
                channelNameElement.AttributedText = channelNameElement.MakeAttributedText(channelTitleInfo);
            }
        }

        protected override void CreateViewContent()
        {
            HorizontalScrollElement scrollElement = new HorizontalScrollElement();
            // Scrolling is off, so the strip shows only what fits its width.
            scrollElement.ScrollEnabled = false;
            scrollElement.Height = 50;
            scrollElement.WidthMode = SizeMode.MatchParent;
            HeaderScrollElement = scrollElement;
            base.View.AddChild(HeaderScrollElement);
            // A vertical collection with no prefetch, stable ids and snapping after every scroll.
            CollectionElement = new CollectionElement
            {
                CollectionType = Stingray.UI.Property.Interface.CollectionType.Vertical,
                InitialPrefetchItemCount = 0,
                HasStableIds = true,
                WidthMode = SizeMode.MatchParent,
                SnappingMode = SnappingMode.SnapAlways
            };
            base.View.AddChild(CollectionElement);

            // Clone copies the view's current constraints before the edits below. The header's top
            // and the collection's bottom are connected with a null target, and the collection's
            // top is tied to the header's bottom, so the collection starts right under the strip.
            // ApplyTo writes the result back to the view.
            var set = new SCConstraintSet();
            set.Clone(base.View);
            set.ConstrainHeight(CollectionElement, -1);
            set.Connect(HeaderScrollElement, ConstraintSide.Top, null, ConstraintSide.Top, 0);
            set.Connect(CollectionElement, ConstraintSide.Top, HeaderScrollElement, ConstraintSide.Bottom, 0);
            set.Connect(CollectionElement, ConstraintSide.Bottom, null, ConstraintSide.Bottom, 0);
            set.ApplyTo(base.View);
        }

        protected override ILoadingBehaviourStyle LoaderStyle { get; } =
            Constant.UI.LoadingStyle.WhiteLoaderOnBlackBackground;
    }
}
