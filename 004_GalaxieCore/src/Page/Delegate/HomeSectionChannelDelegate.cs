/*
 * Supplies the items of one channel row on the home page, one SectionChannelItemElement per item
 * of Section. Tapping an item's image reports it through OnItemClicked. Tapping its name asks
 * ShowChannelMenu to open a menu anchored on that element. HomeCollectionDelegate sets both
 * callbacks.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.Delegate
{
    public class HomeSectionChannelDelegate : SectionBaseDelegate
    {
        public override int ItemViewTypeCount { get; } = 1;

        public Action<SectionItem, Section> OnItemClicked { get; set; }
        public Action<SectionItem, Section, IAnchor> ShowChannelMenu { get; set; }

        /// <summary>
        /// Each slot is one item width plus a full padding, and GetView puts half that padding on
        /// each side, so adjacent images sit one padding apart; ImageHeight equals the item width,
        /// which gives a square image.
        /// </summary>
        public override CollectionItemLayoutParams GetItemLayoutParams(int itemViewType) => new CollectionItemLayoutParams
        {
            Width = Dimensions.GetHomeSectionItemWidth() + Dimensions.GetHomePaddingItems(),
            Height = Dimensions.GetHomeSectionItemHeight()
        };

        public override int GetItemViewType(int position) => 0;

        public override IUIElement GetView(int itemViewType) => new SectionChannelItemElement()
        {
            BackgroundColor = Color.TRANSPARENT,
            PaddingLeft = Dimensions.GetHomePaddingItems() / 2,
            PaddingRight = Dimensions.GetHomePaddingItems() / 2,
            ImageHeight = Dimensions.GetHomeSectionItemWidth(),
        };

        public override void UpdateView(IUIElement view, int itemViewType, int position)
        {
            var channelItemView = (SectionChannelItemElement)view;
            var sectionItem = Section.Collection[position];
            var channel = sectionItem.Channel;

            // No data or tap actions are set here for items without a channel; sectionItem is
            // captured when the item is bound, while Section is read when the tap happens.
            if (channel != null)
            {
                channelItemView.ShowMenuOptions = true;
                channelItemView.UpdateView(channel);
                channelItemView.ImageAction = () => OnClick(sectionItem,Section);
                channelItemView.NameAction = () => ShowMenuAction(sectionItem, Section, channelItemView.ToAnchorSubset(channelItemView.AnchorSubset));
            }
        }

        private void OnClick(SectionItem sectionItem, Section section)
        {
            OnItemClicked?.Invoke(sectionItem, section);
        }

        private void ShowMenuAction(SectionItem sectionItem, Section section, IAnchor anchor)
        {
            ShowChannelMenu?.Invoke(sectionItem, section, anchor);
        }
    }
}
