/*
 * Supplies the items of one link row on the home page, filling each SectionItemElement from its
 * item's LinkItem image and label. Tapping either the image or the name reports the item through
 * OnItemClicked. Only the section whose id is Radios has a capped row length.
 */
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Page.Component;
using Stingray.UI.Graphic;
using Stingray.UI.Widget;
using System;
using Galaxie.Core.Data.Model;
using Stingray.UI.Property.Interface;

namespace Galaxie.Core.Page.Delegate
{
    public class HomeSectionLinkItemDelegate : SectionBaseDelegate
    {
        public override int ItemViewTypeCount { get; } = 1;
        /// <summary>
        /// HomeCollectionDelegate.UpdateSection also reads this cap and turns on view-more for a
        /// Radios section longer than it.
        /// </summary>
        public const int MAX_SECTION_ITEMS = 12;

        /// <summary>
        /// No section, or a section with no collection, gives 0; a Radios section with 30 items
        /// gives 12, while any other section shows all of its items.
        /// </summary>
        public override int Count
        {
            get 
            {
                if (Section != null)
                {
                    if (!Section.SectionID.Equals("Radios"))
                    {
                        return Section.Collection?.Count ?? 0;
                    }
                    return Math.Min(Section.Collection?.Count ?? 0, MAX_SECTION_ITEMS); // only show a limited number of the radios
                }
                return 0;
            }
        }

        public Action<SectionItem, Section> OnItemClicked { get; set; }

        public override CollectionItemLayoutParams GetItemLayoutParams(int itemViewType) => new CollectionItemLayoutParams
        {
            Width = Dimensions.GetHomeSectionItemWidth() + Dimensions.GetHomePaddingItems(),
            Height = Dimensions.GetHomeSectionItemHeight()
        };

        public override int GetItemViewType(int position) => 0;

        public override IUIElement GetView(int itemViewType) => new SectionItemElement()
        {
            BackgroundColor = Color.TRANSPARENT,
            PaddingLeft = Dimensions.GetHomePaddingItems() / 2,
            PaddingRight = Dimensions.GetHomePaddingItems() / 2,
            ImageHeight = Dimensions.GetHomeSectionItemWidth(),
        };

        public override void UpdateView(IUIElement view, int itemViewType, int position)
        {
            var linkItemView = (SectionItemElement)view;
            var sectionItem = Section.Collection[position];
            var linkItem = sectionItem.LinkItem;

            // Items without a link item get no image, label or tap actions here; the label also
            // serves as the accessibility label.
            if (linkItem != null)
            {
                linkItemView.ImageUrl = linkItem.UrlImage;
                linkItemView.Name = linkItem.Label;
                linkItemView.AccessibilityType = ImportantForAccessibility.Yes;
                linkItemView.AccessibilityLabel = linkItem.Label;
                linkItemView.ImageAction = () => OnClick(sectionItem, Section);
                linkItemView.NameAction = () => OnClick(sectionItem, Section);
            }
        }

        private void OnClick(SectionItem sectionItem, Section section)
        {
            OnItemClicked?.Invoke(sectionItem, section);
        }
    }
}
