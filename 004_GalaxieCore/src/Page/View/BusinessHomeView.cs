/*
 * Turns a PageCollection into a vertical chain of section views inside a scrolling constraint
 * container. Reload clears the container, asks CreateViewForSection for one view per section, then
 * links the views top to bottom with constraints. CreateViewForSection builds, fills and wires
 * each supported kind of section, and it stores a ReloadAction on the Section so that section's
 * view alone can be refreshed later. Click callbacks are copied into delegates when a section is
 * built, so they must be set before Reload. OnSectionNavigate is read only when a title is tapped.
 * CreateViewContent must run before Reload, since it creates Container.
 */
using System;
using System.Collections.Generic;
using Galaxie.Core.Constant;
using Galaxie.Core.Constant.UI;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Page.Controller;
using Galaxie.Core.Page.Delegate;
using Galaxie.Core.Page.View.HomeSectionViews;
using Stingray.UI.Behavior.Style;
using Stingray.UI.Device;
using Stingray.UI.Menu;
using Stingray.UI.Property.Interface;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.View
{
    public class BusinessHomeView : RetryView, IBusinessHomeView
    {
        protected override ILoadingBehaviourStyle LoaderStyle { get; } = LoadingStyle.WhiteLoaderOnTransparentBackground;
        public ConstraintContainer Container { get; private set; }
        public Action<SectionItem, Section>? OnChannelClicked { get; set; }
        public Action<SectionItem, Section>? OnHeroBannerNavigate { get; set; }
        public Action<SectionItem, Section>? OnLinkClicked { get; set; }
        public Action<Section>? OnSectionNavigate { get; set; }
        public Action<SectionItem, Section, IAnchor>? ShowChannelMenu { get; set; }

        /// <summary>
        /// Builds and wires the view for one section. Returns null for section types not listed
        /// below; Reload skips those sections.
        /// </summary>
        public IUIElement? CreateViewForSection(Section section)
        {
            // Stays null for any SectionType without a case below.
            IUIElement? sectionView = null;

            switch (section.SectionType)
            {
                case SectionType.Provider:
                    sectionView = new ProviderSectionView
                    {
                        WidthMode = SizeMode.MatchParent,
                        Height = 50
                    };
                    ProviderSectionView providerSection = (ProviderSectionView)sectionView;
                    providerSection.CreateView();
                    // Provider sections are always shown with guest mode and free mode both off.
                    providerSection.SetVisibility(section, isGuestMode: false, isFreeMode: false);
                    break;
                case SectionType.HeroBanner:
                    sectionView = new HeroBannerView
                    {
                        WidthMode = SizeMode.MatchParent,
                        Height = DefaultStyles.ScreenShorterSide * 9 / 16
                    };
                    HeroBannerView heroSection = (HeroBannerView)sectionView;
                    heroSection.CreateView();
                    heroSection.HeroBannerPager.CollectionDelegate = new HeroBannerDelegate { OnNavigate = OnHeroBannerNavigate };
                    // The delegate just created is read back through the pager so its Section can
                    // be assigned below.
                    HeroBannerDelegate heroSectionDelegate = (HeroBannerDelegate)heroSection.HeroBannerPager.CollectionDelegate;
                    Section heroBannerSection = section;
                    // The action ignores its argument and uses the captured section. It recounts
                    // the pager indicator before reloading, so the dots match a changed item
                    // count.
                    heroBannerSection.ReloadAction = aSection =>
                    {
                        heroSection.PopulatePagerIndicator(heroBannerSection.Collection.Count);
                        heroSection.HeroBannerPager.Reload();
                    };
                    heroSection.PopulatePagerIndicator(heroBannerSection.Collection.Count);
                    // Section is assigned to the delegate before the first Reload, so the pager
                    // has data on its first pass.
                    heroSectionDelegate.Section = heroBannerSection;
                    heroSection.HeroBannerPager.Reload();
                    break;
                case SectionType.Channel:
                    sectionView = new BusinessHomeSectionView
                    {
                        WidthMode = SizeMode.MatchParent,
                        HeightMode = SizeMode.WrapContent
                    };
                    BusinessHomeSectionView channelSectionView = (BusinessHomeSectionView)sectionView;
                    channelSectionView.SectionDelegate = new BusinessHomeSectionChannelDelegate { OnItemClicked = OnChannelClicked, ShowChannelMenu = ShowChannelMenu };
                    channelSectionView.CreateView();
                    // OnSectionNavigate is invoked without a null check, so it must be set by the
                    // time a section title is tapped.
                    channelSectionView.SectionTitle.SetClickAction(() => OnSectionNavigate!.Invoke(section));
                    channelSectionView.SectionDelegate.Section = section;
                    channelSectionView.SectionDelegate.UpdateBusinessSection(channelSectionView);
                    // This assignment replaces any earlier ReloadAction on the same Section, so
                    // only the most recently built view for it is refreshed.
                    section.ReloadAction = aSection => channelSectionView.SectionDelegate.UpdateBusinessSection(channelSectionView);
                    break;
                case SectionType.Link:
                    sectionView = new BusinessHomeSectionView
                    {
                        WidthMode = SizeMode.MatchParent,
                        HeightMode = SizeMode.WrapContent
                    };
                    BusinessHomeSectionView linkSectionView = (BusinessHomeSectionView)sectionView;
                    // Link sections get no ShowChannelMenu, unlike channel sections.
                    linkSectionView.SectionDelegate = new BusinessHomeSectionLinkItemDelegate { OnItemClicked = OnLinkClicked };
                    linkSectionView.CreateView();
                    linkSectionView.SectionTitle.SetClickAction(() => OnSectionNavigate!.Invoke(section));
                    linkSectionView.SectionDelegate.Section = section;
                    linkSectionView.SectionDelegate.UpdateBusinessSection(linkSectionView);
                    section.ReloadAction = aSection => linkSectionView.SectionDelegate.UpdateBusinessSection(linkSectionView);
                    break;
            }

            return sectionView;
        }

        public void Reload(PageCollection pageCollection)
        {
            // A null collection leaves the current section views in place.
            if (pageCollection is not null)
            {
                Container.RemoveAllChild();

                // This list holds only the non-null views, in collection order, for the constraint
                // pass below.
                List<IUIElement> sectionViews = new List<IUIElement>();
                foreach (var section in pageCollection.Collection)
                {
                    var sectionView = CreateViewForSection(section);
                    if (sectionView is null)
                    {
                        continue;
                    }

                    Container.AddChild(sectionView);
                    sectionViews.Add(sectionView);
                }

                SCConstraintSet layoutConstraintSet = new SCConstraintSet();
                // The set starts from the container's current layout, and the top links are then
                // added on top of it.
                layoutConstraintSet.Clone(Container);
                IUIElement? previousSectionView = null;
                foreach (var sectionView in sectionViews)
                {
                    // The first view is pinned to the top with no sibling target, and each later
                    // view's top is tied to the previous view's bottom. For views A, B and C, A is
                    // tied to the top, B to A's bottom, and C to B's bottom.
                    if (previousSectionView is null)
                    {
                        layoutConstraintSet.Connect(sectionView, ConstraintSide.Top, null, ConstraintSide.Top);
                    }
                    else
                    {
                        layoutConstraintSet.Connect(sectionView, ConstraintSide.Top, previousSectionView, ConstraintSide.Bottom);
                    }

                    previousSectionView = sectionView;
                }

                // The constraints take effect only here, after every view has been connected.
                layoutConstraintSet.ApplyTo(Container);
            }
        }

        protected override void CreateViewContent()
        {
            var scrollView = new VerticalScrollElement
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.MatchParent
            };
            View.AddChild(scrollView);

            // Its height wraps its content, so it grows with the sections inside the scroll view,
            // and 20 of bottom padding follows the last section.
            Container = new ConstraintContainer
            {
                WidthMode = SizeMode.MatchParent,
                HeightMode = SizeMode.WrapContent,
                PaddingBottom = 20
            };
            scrollView.AddChild(Container);
        }
    }
}
