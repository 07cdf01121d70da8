/*
 * Holds the car browsing tree: one TabTemplate whose tabs are history, channels and explore, in
 * that order. The channels section is a fixed set of navigation entries built once. The history
 * and explore filter sections are refilled through the Update methods, which report whether the
 * content changed, judged only by the sequence of media ids. The constructor must run the Init
 * methods, because they create the section fields that the other methods read.
 */
using System.Collections.Generic;
using Galaxie.Core.Page;
using Galaxie.Core.Page.Model;
using Galaxie.Core.Resources;

namespace Galaxie.Core.Auto
{
    public class CarModel
    {
        /// <summary>
        /// These ids are the tabs' MediaIDs and also the root ids that CarManager switches on.
        /// </summary>
        public const string CHANNELS_TAB_ID = "channels";
        public const string EXPLORE_TAB_ID = "explore";
        public const string HISTORY_TAB_ID = "history";
        
        private CarTabItem channelsTab;
        private CarSectionItem channelsSection;
        private CarSectionItem filtersSection;
        private CarTabItem exploreTab;
        private CarSectionItem historySection;
        private CarTabItem historyTab;
        private TabTemplate root;

        public CarModel(bool hasExclusivities)
        {
            root = new TabTemplate();

            InitHistoryTab();
            root.Tabs.Add(historyTab);

            InitChannelsTab(hasExclusivities);
            root.Tabs.Add(channelsTab);

            InitExploreTab();
            root.Tabs.Add(exploreTab);
        }

        public TabTemplate GetRoot()
        {
            return root;
        }

        public IList<CarItem> GetChannelSectionItems()
        {
            // This returns the section's own Items list, so a caller that changes it changes the
            // section.
            return channelsSection.Items;
        }

        /// <summary>
        /// The section list is cleared and refilled in place rather than replaced, so the tab keeps
        /// referring to the same list.
        /// </summary>
        public bool UpdateFiltersSectionItems(IList<CarItem> list)
        {
            if (!IsSameList(this.filtersSection.Items, list))
            {
                filtersSection.Items.Clear();
                foreach (var carItem in list)
                {
                    this.filtersSection.Items.Add(carItem);
                }
                return true;
            }

            return false;
        }

        public bool UpdateHistorySectionItems(IList<CarItem> list)
        {
            if (!IsSameList(this.historySection.Items, list))
            {
                this.historySection.Items.Clear();
                foreach (var carItem in list)
                {
                    this.historySection.Items.Add(carItem);
                }
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Lists match only if they have the same count and the same MediaID at each index; other
        /// fields are ignored. Example: [a,b] against [b,a] differs, but the same ids with new
        /// names count as the same, and no update happens.
        /// </summary>
        private static bool IsSameList(IList<CarItem> oldItems, IList<CarItem> newItems)
        {
            if (oldItems.Count != newItems.Count)
            {
                return false;
            }
            
            for (int i = 0;  i < oldItems.Count; i++)
            {
                if (oldItems[i].MediaID != newItems[i].MediaID)
                {
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// Always adds My Channels, Most Popular, New Releases and Recommendations, and adds
        /// Exclusivities only when the flag is set.
        /// </summary>
        private void CreateChannelSection(bool hasExclusivities)
        {
            channelsSection = new CarSectionItem() {Name = Strings.CarChannelsTabName};

            var myChannelItem = new CarItem()
            {
                MediaID = MediaIDHelper.CreateBrowseCategoryMediaID(CHANNELS_TAB_ID, CarNavigationType.MyChannels.ToString()),
                Name = PseudoCategoryModel.PseudoGenreNames("MyChannels"),
                Type = CarItemType.Navigation,
                NavigationType = CarNavigationType.MyChannels
            };

            channelsSection.Items.Add(myChannelItem);

            var popularItem = new CarItem()
            {
                MediaID = MediaIDHelper.CreateBrowseCategoryMediaID(CHANNELS_TAB_ID, CarNavigationType.MostPopular.ToString()),
                Name = PseudoCategoryModel.PseudoGenreNames("MostPopular"),
                Type = CarItemType.Navigation,
                NavigationType = CarNavigationType.MostPopular
            };

            channelsSection.Items.Add(popularItem);

            var newItem = new CarItem()
            {
                MediaID = MediaIDHelper.CreateBrowseCategoryMediaID(CHANNELS_TAB_ID, CarNavigationType.NewReleases.ToString()),
                Name = PseudoCategoryModel.PseudoGenreNames("NewChannels"),
                Type = CarItemType.Navigation,
                NavigationType = CarNavigationType.NewReleases
            };

            channelsSection.Items.Add(newItem);

            var recommendationItem = new CarItem()
            {
                MediaID = MediaIDHelper.CreateBrowseCategoryMediaID(CHANNELS_TAB_ID, CarNavigationType.Recommendations.ToString()), Name = PseudoCategoryModel.PseudoGenreNames("Recommendations"),
                Type = CarItemType.Navigation,
                NavigationType = CarNavigationType.Recommendations
            };

            channelsSection.Items.Add(recommendationItem);

            if (hasExclusivities)
            {
                var exclusivityItem = new CarItem()
                {
                    MediaID = MediaIDHelper.CreateBrowseCategoryMediaID(CHANNELS_TAB_ID, CarNavigationType.Exclusivities.ToString()), 
                    Name = PseudoCategoryModel.PseudoGenreNames("Exclusivities"),
                    Type = CarItemType.Navigation,
                    NavigationType = CarNavigationType.Exclusivities
                };

                channelsSection.Items.Add(exclusivityItem);
            }
        }

        private void InitChannelsTab(bool hasExclusivities)
        {
            this.CreateChannelSection(hasExclusivities);

            // Unlike the other two tabs, this tab sets no NavigationType.
            this.channelsTab = new CarTabItem()
            {
                MediaID = CHANNELS_TAB_ID,
                Name = Strings.CarChannelsTabName,
                Type = CarItemType.Navigation,
                Icon = Images.CarChannelsIcon
            };

            this.channelsTab.Sections.Add(this.channelsSection);
        }

        private void InitExploreTab()
        {
            // Because of the null guard, a repeated call keeps the existing tab and filtersSection
            // instead of replacing them.
            if (exploreTab == null)
            {
                this.exploreTab = new CarTabItem()
                {
                    MediaID = EXPLORE_TAB_ID,
                    Name = Strings.CarExploreTabName,
                    Type = CarItemType.Navigation,
                    NavigationType = CarNavigationType.Explore,
                    Icon = Images.CarExploreIcon
                };

                this.filtersSection = new CarSectionItem() {Name = Strings.CarExploreTabName};
                this.exploreTab.Sections.Add(this.filtersSection);
            }
        }

        private void InitHistoryTab()
        {
            // Because of the null guard, a repeated call keeps the existing tab and
            // historySection.
            if (this.historyTab == null)
            {
                this.historyTab = new CarTabItem()
                {
                    MediaID = HISTORY_TAB_ID,
                    Name = Strings.CarHistoryTabName,
                    NavigationType = CarNavigationType.MyHistory,
                    Type = CarItemType.Navigation,
                    Icon = Images.CarHistoryIcon,
                    EmptyListTitle = Strings.EmptyHistoryTitle,
                    EmptyListMessage = Strings.EmptyHistoryText
                };

                this.historySection = new CarSectionItem() {Name = Strings.CarHistoryTabName};
                this.historyTab.Sections.Add(this.historySection);
            }
        }
    }
}
