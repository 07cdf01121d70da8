/*
 * Acts as a single-view-type collection adapter for hero banners, sized to fill. Each position of
 * Section.Collection is shown as a HeroBannerItemView with its HeroBanner image, an accessibility
 * label and a tap that reports the item through OnNavigate. Assigning Section raises
 * OnSectionChanged so that listeners can refresh.
 */
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.View.HomeSectionViews;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;
using System;

#nullable enable
namespace Galaxie.Core.Page.Delegate
{
    public class HeroBannerDelegate : SectionBaseDelegate
    {
        public Action? OnSectionChanged;

        public Action<SectionItem, Data.Model.Section>? OnNavigate { get; set; }
    
        public HeroBannerItem GetHeroBannerItemByPosition(int position)
        {
            return Section.Collection[position].HeroBanner;
        }
    
        private Data.Model.Section? section;
        public override Data.Model.Section? Section
        {
            get => section;
            // Raised on every assignment, even when the same section or null is set again.
            set
            {
                section = value;
                OnSectionChanged?.Invoke();
            }
        }

        public override int ItemViewTypeCount { get; } = 1; 

        public override CollectionItemLayoutParams GetItemLayoutParams(int itemViewType)
        {
            return new CollectionItemLayoutParams
            {
                HeightMode = SizeMode.Fill,
                WidthMode = SizeMode.Fill
            };
        }

        /// <summary>
        /// Every position uses view type 0, which matches an ItemViewTypeCount of 1. GetView
        /// therefore always makes a HeroBannerItemView, which UpdateView can then cast.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return 0;
        }

        public override IUIElement GetView(int itemViewType)
        {
            HeroBannerItemView view = new() { WidthMode = SizeMode.Fill, HeightMode = SizeMode.Fill, BackgroundColor = Constant.UI.Colors.Black };
            view.CreateView();
            return view;
        }
    
        /// <summary>
        /// Position must be a valid index into Section.Collection. A null or empty UrlImage clears
        /// the image instead of loading one, and the click passes Section as it is read at tap
        /// time.
        /// </summary>
        public override void UpdateView(IUIElement view, int itemViewType, int position)
        {
            SectionItem sectionItem = Section.Collection[position];
            HeroBannerItem heroBanner = sectionItem.HeroBanner;

            var uiElementView = (HeroBannerItemView)view;
            uiElementView.AccessibilityLabel = heroBanner.Label;
            uiElementView.ImageElement.Image = !string.IsNullOrEmpty(heroBanner.UrlImage) ? Image.FromUrl(heroBanner.UrlImage) : null;
            uiElementView.SetClickAction(()=> OnBannerClicked(sectionItem, Section), true);
        }

        private void OnBannerClicked(SectionItem sectionItem, Data.Model.Section? section)
        {
            OnNavigate?.Invoke(sectionItem, section);
        }
    }
}
