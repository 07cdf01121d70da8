/*
 * Binds the home page's list of sections to views, choosing a view kind from each section's
 * SectionType and filling it from PageCollection. GetView builds provider, hero banner,
 * channel-row and link-row views and wires each one to the click callbacks set on this object. Ad
 * views come from a pool that UpdateAds keeps sized to NumberOfAdSpace. UpdateView records each
 * bound view by position and sets each section's ReloadAction, so a section reload makes
 * UpdateSection refresh that row's title and items. OnPause and OnResume forward to the most
 * recent hero banner view.
 */
using Stingray.UI.Core.API.Utils.Time;
using System;
using System.Collections.Generic;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.View.HomeSectionViews;
using Galaxie.Core.Command;
using Galaxie.Core.Page.Controller;
using Stingray.UI.Core.API.Service;
using Stingray.UI.Logging;
using Stingray.UI.Menu;
using Stingray.UI.Widget;
using Stingray.UI.Property.Interface;
using Stingray.UI.Factory;
using SectionType = Galaxie.Core.Data.Model.SectionType;
using Stingray.UI.Utils;
using Communication.Galaxie;
using Galaxie.Core.Page.Component;
using Stingray.UI.Device;

namespace Galaxie.Core.Page.Delegate
{
    public class HomeCollectionDelegate : BaseCollectionDelegate
    {
        /// <summary>
        /// Five view kinds, matching the five SectionType cases that GetView and UpdateView handle;
        /// GetItemViewType passes the SectionType value straight through as the view kind.
        /// </summary>
        public override int ItemViewTypeCount { get; } = 5;
        private readonly IAccount account = ServiceLocator.GetService<IAccount>();
        private readonly FreeModeFeature freeModeFeature;
        /// <summary>
        /// Ad views are created by UpdateAds and then reused: GetView hands them out in turn
        /// through adSectionViewIndex, which wraps back to 0 at NumberOfAdSpace.
        /// </summary>
        private readonly List<AdSectionView> adSectionViews = new List<AdSectionView>();
        private int adSectionViewIndex = 0;
        /// <summary>
        /// All link rows share one pool and all channel rows share the other, so item views are
        /// pooled per row kind rather than per row.
        /// </summary>
        private readonly ICollectionElementViewPool homeSectionNavigationViewPool = ServiceLocator.GetService<IViewPoolFactory>().CreateCollectionElementViewPool();
        private readonly ICollectionElementViewPool homeSectionChannelViewPool = ServiceLocator.GetService<IViewPoolFactory>().CreateCollectionElementViewPool();
        /// <summary>
        /// Holds the last hero banner view built or bound; OnPause, OnResume and the banner's
        /// callbacks act on this one view.
        /// </summary>
        private HeroBannerView heroBannerView;
        private readonly ISystemTimeProvider timeProvider = ServiceLocator.GetService<ISystemTimeProvider>();
        /// <summary>
        /// Ads that are already loaded are refreshed by UpdateAds only when more than this many
        /// seconds have passed since the last refresh.
        /// </summary>
        private const int TIME_IN_SEC_BEFORE_AD_REFRESH = 300;

        public HomeCollectionDelegate()
        {
            freeModeFeature = ServiceLocator.GetService<IFeatureService>().GetFeature<FreeModeFeature>();
        }

        /// <summary>
        /// Never more than MAX_SECTION, which keeps every bound position inside viewList; for
        /// example, 25 sections give a Count of 20, and a missing PageCollection gives 0.
        /// </summary>
        public override int Count => Math.Min(PageCollection?.Collection?.Count ?? 0, MAX_SECTION);

        public Action<HomeNavigationTargets> NavigateToPage { get; set; }

        private int numberOfAdSpace;
        private readonly ISectionView[] viewList = new ISectionView[MAX_SECTION];
        /// <summary>
        /// Setting the value, even to the same number, calls UpdateAds, which creates any missing
        /// ad views and may refresh the existing ones.
        /// </summary>
        public int NumberOfAdSpace
        {
            get => numberOfAdSpace;

            set
            {
                numberOfAdSpace = value;
                UpdateAds();
            }
        }

        /// <summary>
        /// Starts at DateTime.MinValue so the first UpdateAds call with ad space always counts as a
        /// refresh.
        /// </summary>
        private DateTime lastAdLoad = DateTime.MinValue;

        public Action<SectionItem, Section> OnChannelClicked { get; set; }
        public Action OnHeroBannerCollectionChanged { get; set; }
        public Action<SectionItem, Section> OnHeroBannerNavigate { get; set; }
        public Action<SectionItem, Section> OnLinkClicked { get; set; }
        public Action<Section> OnSectionNavigate { get; set; }
        public PageCollection PageCollection { get; set; }
        public Action<SectionItem, Section, IAnchor> ShowChannelMenu { get; set; }
        private const int MAX_SECTION = 20;
        /// <summary>
        /// Indexes PageCollection directly, so PageCollection must be set before the collection
        /// asks for view types.
        /// </summary>
        public override int GetItemViewType(int position) => (int) PageCollection.Collection[position].SectionType;

        /// <summary>
        /// Returns null for a SectionType outside the five handled cases.
        /// </summary>
        public override IUIElement GetView(int itemViewType)
        {
            IUIElement view = null;
            var sectionType = (SectionType)itemViewType;
            switch (sectionType)
            {
                case SectionType.Provider:
                    view = new ProviderSectionView();
                    var providerView = (ProviderSectionView)view;
                    providerView.CreateView();
                    // The method group captures the NavigateToPage delegate held at this moment,
                    // so NavigateToPage must already be set, and a later reassignment does not
                    // reach provider views already created.
                    providerView.NavigateToPage += NavigateToPage.Invoke;
                    break;

                case SectionType.HeroBanner:
                    view = new HeroBannerView();
                    heroBannerView = (HeroBannerView)view;
                    heroBannerView.CreateView();
                    // The banner's section-changed callback reads the heroBannerView field when it
                    // runs. It notifies OnHeroBannerCollectionChanged and then restarts the scroll
                    // timer on whichever banner view is current.
                    heroBannerView.HeroBannerPager.CollectionDelegate = new HeroBannerDelegate()
                    {
                        OnNavigate = OnHeroBannerNavigate,
                        OnSectionChanged = () =>
                        {
                            OnHeroBannerCollectionChanged?.Invoke();
                            heroBannerView.StartScrollTimer();
                        }
                    };
                    break;

                case SectionType.Channel:
                    view = new HomeSectionView()
                    {
                        WidthMode = SizeMode.MatchParent,
                        HeightMode = SizeMode.WrapContent,
                        Orientation = Orientation.Vertical
                    };
                    var homeSectionView = (HomeSectionView)view;
                    homeSectionView.CreateView();
                    homeSectionView.SectionCollection.CollectionDelegate = new HomeSectionChannelDelegate()
                    {
                        OnItemClicked = OnChannelClicked,
                        ShowChannelMenu = ShowChannelMenu,
                    };
                    // Every channel row shares homeSectionChannelViewPool, while link rows use
                    // their own pool below, so the two item element types never mix in one pool.
                    homeSectionView.SectionCollection.ShareViewPool(homeSectionChannelViewPool);
                    break;

                case SectionType.Link:
                    view = new HomeSectionView()
                    {
                        WidthMode = SizeMode.MatchParent,
                        HeightMode = SizeMode.WrapContent,
                        Orientation = Orientation.Vertical
                    };
                    var homeSectionNavigationView = (HomeSectionView)view;
                    homeSectionNavigationView.CreateView();
                    homeSectionNavigationView.SectionCollection.CollectionDelegate = new HomeSectionLinkItemDelegate()
                    {
                        OnItemClicked = OnLinkClicked
                    };
                    homeSectionNavigationView.SectionCollection.ShareViewPool(homeSectionNavigationViewPool);
                    break;

                case SectionType.Ad:
                    // UpdateAds must already have created the ad views, which means
                    // NumberOfAdSpace must be above zero. With NumberOfAdSpace 2, successive ad
                    // sections get views 0, 1, 0, 1.
                    view = adSectionViews[adSectionViewIndex++];
                    if (adSectionViewIndex >= NumberOfAdSpace)
                    {
                        adSectionViewIndex = 0;
                    }
                    break;
            }

            return view;
        }

        public void OnPause()
        {
            heroBannerView?.OnPause();
        }

        public void OnResume()
        {
            heroBannerView?.OnResume();
        }

        /// <summary>
        /// Grows adSectionViews up to NumberOfAdSpace and refreshes the views already present when
        /// TIME_IN_SEC_BEFORE_AD_REFRESH has passed since the last refresh. When NumberOfAdSpace
        /// shrinks, the extra views are not removed from the list.
        /// </summary>
        public void UpdateAds()
        {
            if (NumberOfAdSpace > 0)
            {
                bool reloadAd = timeProvider.Now() - lastAdLoad > TimeSpan.FromSeconds(TIME_IN_SEC_BEFORE_AD_REFRESH);
                for (int count = 0; count < NumberOfAdSpace; ++count)
                {
                    // The list only grows here, one slot per loop step, so Count equals count
                    // exactly when this slot is missing. A new view is not refreshed because it
                    // was just created; going from 2 to 3 within 300 seconds adds view 2 and
                    // refreshes none.
                    if (adSectionViews.Count == count)
                    {
                        var newAdView = new AdSectionView();
                        newAdView.CreateView();
                        adSectionViews.Add(newAdView);
                    }
                    else if (reloadAd)
                    {
                        adSectionViews[count].Refresh();
                    }
                }

                // The timer restarts only after a refresh pass, so calls made in between never
                // push the next refresh later.
                if (reloadAd)
                {
                    lastAdLoad = timeProvider.Now();
                }
            }
        }

        public override void UpdateView(IUIElement view, int itemViewType, int position)
        {
            var sectionType = (SectionType) itemViewType;
            var sectionView = (ISectionView)view;
            // Position is stored on the view as well as in viewList. If a recycled view is later
            // bound to another position, its old viewList slot still holds it, and the position
            // check in UpdateSection then skips that slot.
            sectionView.Position = position;
            viewList[position] = sectionView;
            switch (sectionType)
            {
                case SectionType.Provider:
                    var providerView = (ProviderSectionView)view;
                    var providerSection = PageCollection.Collection[position];
                    // Only a credentials log-on counts as logged in for the provider section.
                    var isLoggedIn = account.LogOnSource == LogOnType.LogOnWithCredentials;
                    providerView.SetVisibility(providerSection, isLoggedIn, freeModeFeature.FeatureEnabled);
                    break;

                case SectionType.HeroBanner:
                    heroBannerView = (HeroBannerView)view;
                    var heroBanner = (HeroBannerDelegate)heroBannerView.HeroBannerPager.CollectionDelegate;
                    var homeSection = PageCollection.Collection[position];
                    // The reload action is set before Reload, so the reload that follows already
                    // updates the pager indicator with the section's item count and reloads the
                    // pager.
                    homeSection.ReloadAction = (section) =>
                    {
                        heroBannerView.PopulatePagerIndicator(section.Collection.Count);
                        heroBannerView.HeroBannerPager.Reload();
                    };
                    heroBanner.Section = homeSection;
                    homeSection.Reload();
                    break;

                case SectionType.Channel:
                    var homeSectionView = (HomeSectionView)view;
                    var homeChannelSection = PageCollection.Collection[position];
                    homeSectionView.SectionTitle.SetClickAction(() =>
                    {
                        OnSectionNavigationClicked(homeChannelSection);
                    });
                    // ReloadAction is assigned and the row delegate gets its section before
                    // Reload, so the reload runs UpdateSection against this freshly bound view.
                    homeChannelSection.ReloadAction = UpdateSection;
                    ((HomeSectionChannelDelegate)homeSectionView.SectionCollection.CollectionDelegate).Section = homeChannelSection;
                    homeChannelSection.Reload();
                    break;

                case SectionType.Link:
                    var homeSectionNavigationView = (HomeSectionView)view;
                    homeSectionNavigationView.WidthMode = SizeMode.MatchParent;
                    homeSectionNavigationView.HeightMode = default(SizeMode);

                    var homeNavigationSection = PageCollection.Collection[position];
                    homeSectionNavigationView.SectionTitle.SetClickAction(() =>
                    {
                        OnSectionNavigationClicked(homeNavigationSection);
                    });
                    homeNavigationSection.ReloadAction = UpdateSection;
                    ((HomeSectionLinkItemDelegate)homeSectionNavigationView.SectionCollection.CollectionDelegate).Section = homeNavigationSection;
                    homeNavigationSection.Reload();
                    break;
            }
        }

        private void OnSectionNavigationClicked(Section homeSection)
        {
            OnSectionNavigate?.Invoke(homeSection);
        }

        /// <summary>
        /// Refreshes a channel or link row's title, view-more link and items after its section
        /// reloads.
        /// </summary>
        private void UpdateSection(Section section)
        {
            // The title is clickable and shows view-more when the section is forced visible or its
            // items were truncated, unless it is forced invisible.
            bool rootElementVisibility = (section.IsForceAlwaysVisible || section.ItemsTruncated) 
                                         && !section.IsForceAlwaysInvisible;
            // The Radios row is capped at HomeSectionLinkItemDelegate.MAX_SECTION_ITEMS by its
            // delegate, so having more items than that also enables view-more; 15 radios with no
            // force flags give true.
            if (section.SectionID.Equals("Radios")
                && section.Collection.Count > HomeSectionLinkItemDelegate.MAX_SECTION_ITEMS 
                && !section.IsForceAlwaysInvisible)
            {
                rootElementVisibility = true;
            }

            // Any exception is discarded, for example when no view is recorded at that position or
            // the view there is not a HomeSectionView, so a failed refresh leaves the row as it
            // was.
            try
            {
                var view = (HomeSectionView)viewList[section.Position];
                // Skips the update when the view in this slot has since been bound to another
                // position.
                if (view.Position == section.Position)
                {
                    ISectionTitleElement titleElement = view.SectionTitle;
                    titleElement.Title = section.Label;
                    titleElement.EnableClick = rootElementVisibility;
                    titleElement.ShowViewMore = rootElementVisibility;
                    // A null LinkLabel shows as an empty string.
                    titleElement.ViewMore = section.LinkLabel ?? "";
                    view.SectionCollection.Reload();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
