/*
 * Builds the link tiles of a business home section and decides how many of them fit on screen.
 * Each SectionItem's LinkItem gives its tile an image, a label and a width, with full-screen items
 * being wider, and it may add a channel-type badge. The visible count is recomputed per
 * orientation by summing tile widths plus padding over Section.Collection until a screen budget is
 * exceeded. Taps on either the image or the name go to OnClick, which forwards them to
 * OnItemClicked.
 */
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Stingray.UI.Device;
using Stingray.UI.Graphic;
using System;

namespace Galaxie.Core.Page.Delegate
{
    public class BusinessHomeSectionLinkItemDelegate : BusinessHomeSectionBaseDelegate
    {
        public Action<SectionItem, Data.Model.Section>? OnItemClicked { get; set; }

        /// <summary>
        /// Portrait measures against the longer screen side and landscape against the shorter one,
        /// each multiplied by BUSINESS_HOME_PAGE_LINE_COUNT. Any other orientation leaves
        /// NbSectionItemVisible as it was.
        /// </summary>
        protected override void ComputeNbSectionItemVisible(DeviceOrientation orientation)
        {
            switch (orientation)
            {
                case DeviceOrientation.Portrait:
                    NbSectionItemVisible = ComputeNbItemVisible(DefaultStyles.ScreenLongerSide * CoreUIConstants.BUSINESS_HOME_PAGE_LINE_COUNT);
                    break;
                case DeviceOrientation.Landscape:
                    NbSectionItemVisible = ComputeNbItemVisible(DefaultStyles.ScreenShorterSide * CoreUIConstants.BUSINESS_HOME_PAGE_LINE_COUNT);
                    break;
            }
        }
        
        protected override SectionItemElement CreateSectionItemView(SectionItem item)
        {
            var sectionItemView = new SectionItemElement
            {
                BackgroundColor = Color.TRANSPARENT,
                Width = item.LinkItem.CustomDimension == Communication.Galaxie.CustomDimension.ImageFullScreen?Dimensions.GetNsFullScreenHomeSectionItemWidth():Dimensions.GetNsHomeSectionItemWidth(),
                Height = Dimensions.GetNsHomeSectionItemHeight(),
                ImageHeight = Dimensions.GetNsHomeSectionItemWidth(),
                ImageUrl = item.LinkItem.UrlImage,
                Name = item.LinkItem.Label,
                ImageAction = () =>
                {
                    OnClick(item, Section);
                },
                NameAction = () =>
                {
                    OnClick(item, Section);
                }
            };
            // Only the three IDs matched here get a badge, each mapped to a ChannelType image,
            // with "Standard" mapped to Basic. Any other ID, null included, leaves BadgeImage
            // unset.
            switch (item.LinkItem.SectionItemID)
            {
                case "Premium": sectionItemView.BadgeImage = ModelUtils.GetChannelTypeImage(Communication.Galaxie.ChannelType.Premium);
                        break;
                case "Standard": sectionItemView.BadgeImage = ModelUtils.GetChannelTypeImage(Communication.Galaxie.ChannelType.Basic);
                        break;
                case "Specialized": sectionItemView.BadgeImage = ModelUtils.GetChannelTypeImage(Communication.Galaxie.ChannelType.Specialized);
                        break;
            }

            return sectionItemView;
        }
 
        /// <summary>
        /// Counts the leading items whose running width, tile plus padding for each, stays within
        /// widthAvailable. It stops at the first overflow, so narrower items after that point are
        /// never counted. Example with a budget of 1000 and 320 per item: 320, 640 and 960 fit,
        /// 1280 overflows, giving 3. A null or empty collection gives 0.
        /// </summary>
        private int ComputeNbItemVisible(int widthAvailable)
        {
            int totalItemWidth = 0;
            int nbItemVisible = 0;

            if (Section?.Collection != null && Section.Collection.Count > 0)
            {
                foreach (var linkItem in Section.Collection)
                {
                    if (linkItem.LinkItem.CustomDimension == Communication.Galaxie.CustomDimension.ImageFullScreen)
                    {
                        totalItemWidth +=  Dimensions.GetNsFullScreenHomeSectionItemWidth() + Dimensions.GetNsHomePaddingItems();
                    }
                    else
                    {
                        totalItemWidth += Dimensions.GetNsHomeSectionItemWidth() + Dimensions.GetNsHomePaddingItems();
                    }

                    if (totalItemWidth > widthAvailable)
                    {
                        return nbItemVisible;
                    }
                    else
                    {
                        nbItemVisible++;
                    }
                }
            }

            return nbItemVisible;
        }
        
        /// <summary>
        /// Both tap targets of a link tile route here. When OnItemClicked is null, the tap does
        /// nothing.
        /// </summary>
        void OnClick(SectionItem sectionItem, Data.Model.Section section)
        {
            OnItemClicked?.Invoke(sectionItem, section);
        }
    }
}
