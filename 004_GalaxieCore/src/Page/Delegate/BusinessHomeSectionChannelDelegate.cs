/*
 * Builds the channel tiles of a business home section: each SectionItem becomes a transparent
 * SectionChannelItemElement sized from Dimensions and filled from the item's Channel. Tapping the
 * image opens the item, and tapping the name opens a channel menu anchored on the tile.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Stingray.UI.Graphic;
using Stingray.UI.Menu;
using System;

namespace Galaxie.Core.Page.Delegate
{
    public class BusinessHomeSectionChannelDelegate : BusinessHomeSectionBaseDelegate
    {
        public Action<SectionItem, Data.Model.Section>? OnItemClicked { get; set; }

        public Action<SectionItem, Data.Model.Section, IAnchor>? ShowChannelMenu { get; set; }

        protected override SectionItemElement CreateSectionItemView(SectionItem item)
        {
            var channelItemView = new SectionChannelItemElement
            {
                BackgroundColor = Color.TRANSPARENT,
                Width = Dimensions.GetNsHomeSectionItemWidth(),
                Height = Dimensions.GetNsHomeSectionItemHeight(),
                ImageHeight = Dimensions.GetNsHomeSectionItemWidth(),
                ShowMenuOptions = true
            };

            channelItemView.UpdateView(item.Channel);
            // Both callbacks read Section when they are tapped, not when the tile is built, so
            // they report whichever section the delegate holds at that moment. The menu anchor
            // comes from the tile's own AnchorSubset.
            channelItemView.ImageAction = () =>
            {
                OnItemClicked.Invoke(item, Section);
            };
            channelItemView.NameAction = () =>
            {
                ShowChannelMenu.Invoke(item, Section, channelItemView.ToAnchorSubset(channelItemView.AnchorSubset));
            };
            return channelItemView;
        }
    }
}
