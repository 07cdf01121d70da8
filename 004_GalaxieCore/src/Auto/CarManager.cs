/*
 * Serves the car browsing tree from a CarModel and routes media-ID requests to the request
 * manager. It also refreshes the history and explore sections and raises OnUpdateTabs when they
 * change. The constructor subscribes to account status, and every path through it leaves carModel
 * built, so GetRootItems has a model to read. FetchData hands concurrent callers for the same
 * media id one shared pending promise; the entry is dropped from the lock-guarded dictionary when
 * that promise completes. GetTabItems starts the history and filter requests as a pair, and
 * OnTabItemsReceived waits for both before it notifies and clears the pair so another refresh can
 * start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Device;
using Stingray.UI.Utils;

namespace Galaxie.Core.Auto
{
    public class CarManager : NotifyProperty
    {
        /// <summary>
        /// Starts as an empty delegate so the class can invoke it without a null check; Dispose
        /// resets it the same way.
        /// </summary>
        public event Action OnUpdateTabs = () =>
        {
        };

        /// <summary>
        /// Pending fetches keyed by media id, read and written only under a lock on this
        /// dictionary.
        /// </summary>
        private readonly Dictionary<string, Promise<IList<CarItem>, Error>> callInProgressPromises =
            new Dictionary<string, Promise<IList<CarItem>, Error>>();

        private readonly IAccount account;
        private readonly IAccountMonitor accountMonitor;
        private readonly ICarRequestManager carRequestManager;
        private readonly InstanceHolder instanceHolder;
        private readonly ISegmentLogger segmentLogger;
        private CarModel carModel;
        /// <summary>
        /// This and historyPromise are non-null only while a GetTabItems refresh is in flight, and
        /// they block a second overlapping refresh.
        /// </summary>
        private Promise<IList<CarItem>, Error> filterPromise;
        private Promise<IList<CarItem>, Error> historyPromise;

        public CarManager(ICarRequestManager carRequestManager, IAccount account, IAccountMonitor accountMonitor,
            ISegmentLogger segmentLogger)
        {
            // Every dependency passes through the holder, and Dispose disposes the holder.
            this.instanceHolder = new InstanceHolder();
            this.carRequestManager = this.instanceHolder.Hold(carRequestManager);
            this.account = this.instanceHolder.Hold(account);
            this.accountMonitor = this.instanceHolder.Hold(accountMonitor);
            this.segmentLogger = this.instanceHolder.Hold(segmentLogger);

            // The handler is subscribed before the readiness check, so a status change that
            // happens after construction still rebuilds the model and loads the tabs.
            this.accountMonitor.StatusChanged += this.OnAccountStatusChanged;

            if (this.IsAccountReadyToPlay())
            {
                // The handler ignores the status it is given and checks readiness again itself;
                // this builds the model and starts the first tab refresh.
                this.OnAccountStatusChanged(accountMonitor.AccountStatus);
            }
            else
            {
                // When the account is not ready, only the static model is built and no tab data is
                // requested; OnAccountStatusChanged fills it in later.
                this.CreateRootItems();
            }
        }

        /// <summary>
        /// A second call with the same id while the first is pending returns the same promise and
        /// does not issue a new request.
        /// </summary>
        public Promise<IList<CarItem>, Error> FetchData(string mediaId)
        {
            lock (this.callInProgressPromises)
            {
                if (this.callInProgressPromises.TryGetValue(mediaId, out var inProgress))
                {
                    return inProgress;
                }

                var promise = this.ExecuteFetchData(mediaId);
                this.callInProgressPromises[mediaId] = promise;
                // RemoveInProgressKey takes this same lock; Monitor locks are reentrant, so a
                // callback that runs on this thread while the lock is held does not deadlock.
                promise.OnAlways += () => this.RemoveInProgressKey(mediaId);

                return promise;
            }
        }

        public bool IsAccountReadyToPlay()
        {
            return this.accountMonitor.AccountStatus == AccountStatus.Ready;
        }

        private void CreateRootItems()
        {
            // The exclusivity flag decides whether the channels section gets its fifth entry.
            bool hasExclusivities = this.account.SessionProperties.HasFlag(SessionProperties.HasExclusivityAvailable);
            this.carModel = new CarModel(hasExclusivities);
        }

        public TabTemplate GetRootItems()
        {
            return this.carModel.GetRoot();
        }

        /// <summary>
        /// OnUpdateTabs is raised only when UpdateHistorySectionItems reports that the list of
        /// media ids actually changed.
        /// </summary>
        public void GetMyHistoryItems()
        {
            if (this.IsAccountReadyToPlay())
            {
                this.carRequestManager.GetMyHistory()
                    .OnThen += (list) =>
                {
                    if (this.carModel.UpdateHistorySectionItems(list))
                    {
                        this.OnUpdateTabs();
                    }
                };
            }
        }

        public void GetTabItems()
        {
            // This does nothing when the account is not ready or when a previous refresh has not
            // finished yet.
            if (this.IsAccountReadyToPlay() && this.historyPromise == null && this.filterPromise == null)
            {
                this.historyPromise = this.carRequestManager.GetMyHistory();
                this.historyPromise.OnThen += (list) =>
                {
                    this.carModel.UpdateHistorySectionItems(list);
                    this.OnTabItemsReceived();
                };
                this.historyPromise.OnOtherwise += (error) =>
                {
                    // A failure becomes a single error item in the section, so the tab shows the
                    // error and the pair still counts as finished.
                    var list = new List<CarItem>() {CarDataConverter.ConvertErrorItem(error)};
                    this.carModel.UpdateHistorySectionItems(list);
                    this.OnTabItemsReceived();
                };

                this.filterPromise = this.carRequestManager.GetChannelFilterCategories();
                this.filterPromise.OnThen += (list) =>
                {
                    this.carModel.UpdateFiltersSectionItems(list);
                    this.OnTabItemsReceived();
                };
                this.filterPromise.OnOtherwise += (error) =>
                {
                    var list = new List<CarItem>();
                    list.Add(CarDataConverter.ConvertErrorItem(error));
                    this.carModel.UpdateFiltersSectionItems(list);
                    this.OnTabItemsReceived();
                };
            }
        }

        /// <summary>
        /// Both completion handlers call this method. Example: history resolves first, filters is
        /// still pending, so nothing happens; when filters resolves, both are resolved, the fields
        /// are cleared and OnUpdateTabs fires once. It fires whether or not the sections changed.
        /// </summary>
        private void OnTabItemsReceived()
        {
            if (this.historyPromise.IsResolved() && this.filterPromise.IsResolved())
            {
                this.filterPromise = null;
                this.historyPromise = null;
                this.OnUpdateTabs();
            }
        }

        /// <summary>
        /// Builds a one-section list named after the item and fills it from the request matching
        /// its navigation type. The returned promise is fulfilled only after all items are copied
        /// in, and it fails with the request's error.
        /// </summary>
        public Promise<ListTemplate, Error> GetNavigationItems(CarItem carItem)
        {
            var listTemplate = new ListTemplate()
            {
                Name = carItem.Name,
                EmptyListTitle = Strings.Sorry,
                EmptyListMessage = Strings.SearchNoResultsFound
            };

            // My Channels gets its own empty-state texts; every other type shows the generic
            // no-results message.
            if (carItem.NavigationType == CarNavigationType.MyChannels)
            {
                listTemplate.EmptyListTitle = Strings.EmptyMyChannelsTitle;
                listTemplate.EmptyListMessage = Strings.EmptyMyChannelsText;
            }

            var section = new CarSectionItem() {Name = carItem.Name};
            listTemplate.Sections.Add(section);

            var promise = new Promise<ListTemplate, Error>();

            var sectionItemsPromise = this.GetCarItemFromNavigationType(carItem.NavigationType, carItem.MediaID);
            sectionItemsPromise.OnThen += (list) =>
            {
                foreach (var item in list)
                {
                    section.Items.Add(item);
                }

                promise.Fulfill(listTemplate);
            };
            sectionItemsPromise.OnOtherwise += (error) =>
            {
                promise.Fail(error);
            };

            return promise;
        }

        public void LogCarSessionStarted()
        {
            // Session start and end go through the validity check, while screen navigation below
            // is tracked directly.
            SegmentUtils.TrackIfAnalyticsDataIsValid(this.segmentLogger, new LogCarSessionStarted());
        }

        public void LogCarSessionEnded()
        {
            SegmentUtils.TrackIfAnalyticsDataIsValid(this.segmentLogger, new LogCarSessionEnded());
        }

        public void LogCarScreenNavigation(string mediaID)
        {
            this.segmentLogger.Track(new LogCarScreenNavigation(mediaID));
        }

        /// <summary>
        /// Unsubscribing and resetting OnUpdateTabs mean that requests still pending, when they
        /// complete, notify no former subscriber.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.accountMonitor.StatusChanged -= this.OnAccountStatusChanged;
                this.instanceHolder.Dispose();
                this.OnUpdateTabs = () =>
                {
                };
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Routes on the root part of the media id. The root returns the three tabs, the history
        /// tab returns history, and the channels and explore tabs go one level deeper depending on
        /// which category and tag parts are present.
        /// </summary>
        private Promise<IList<CarItem>, Error> ExecuteFetchData(string mediaID)
        {
            var rootId = MediaIDHelper.ExtractRootId(mediaID);
            var promise = new Promise<IList<CarItem>, Error>();

            // On Android every non-root browse is logged as a screen navigation.
            if (DeviceUtils.Platform == Platform.Android && rootId != "__ROOT__")
            {
                this.LogCarScreenNavigation(mediaID);
            }


            switch (rootId)
            {
                case "__ROOT__":
                {
                    promise.Fulfill(this.carModel.GetRoot().Tabs.Cast<CarItem>().ToList());
                    break;
                }

                case CarModel.CHANNELS_TAB_ID:
                {
                    if (MediaIDHelper.ExtractCategoryId(mediaID) is string categoryType)
                    {
                        // Channel category ids are built by CarModel from CarNavigationType names,
                        // so parsing the name gives back the navigation type. A name that is not a
                        // member makes Enum.Parse throw.
                        var navigationType = (CarNavigationType) Enum.Parse(typeof(CarNavigationType), categoryType);
                        return this.GetCarItemFromNavigationType(navigationType, "");
                    }

                    // With no category, the channels tab lists its fixed navigation entries
                    // straight from the model.
                    promise.Fulfill(this.carModel.GetChannelSectionItems());
                    break;
                }

                case CarModel.HISTORY_TAB_ID:
                {
                    return this.carRequestManager.GetMyHistory();
                }

                case CarModel.EXPLORE_TAB_ID:
                {
                    // Under explore, a tag means a filtered channel list, a category alone means
                    // its tags, and no category means the category list. The full media id is
                    // passed on so the request manager can pick out the parts.
                    if (MediaIDHelper.ExtractCategoryId(mediaID) is string categoryId)
                    {
                        if (MediaIDHelper.ExtractTagId(mediaID) is string tagId)
                        {
                            return this.carRequestManager.GetFilteredChannels(mediaID);
                        }
                    
                        return this.carRequestManager.GetChannelFilterTags(mediaID);
                    }

                    return this.carRequestManager.GetChannelFilterCategories();
                }

                default:
                    break;
            }

            return promise;
        }

        private void RemoveInProgressKey(string mediaId)
        {
            lock (this.callInProgressPromises)
            {
                this.callInProgressPromises.Remove(mediaId);
            }
        }

        /// <summary>
        /// Rebuilding replaces carModel and drops any loaded history or filter items before
        /// GetTabItems reloads them. Pending handlers read this.carModel when they run, so their
        /// results land in the current model.
        /// </summary>
        private void OnAccountStatusChanged(AccountStatus status)
        {
            if (this.IsAccountReadyToPlay())
            {
                this.CreateRootItems();
                this.GetTabItems();
            }
        }

        /// <summary>
        /// Only Filter and FilterCategory use id. An unknown type gets a promise already fulfilled
        /// with an empty list.
        /// </summary>
        private Promise<IList<CarItem>, Error> GetCarItemFromNavigationType(CarNavigationType type, string id)
        {
            switch (type)
            {
                case CarNavigationType.MyHistory:
                    return this.carRequestManager.GetMyHistory();
                case CarNavigationType.MyChannels:
                    return this.carRequestManager.GetMyChannels();
                case CarNavigationType.MostPopular:
                    return this.carRequestManager.GetMostPopular();
                case CarNavigationType.NewReleases:
                    return this.carRequestManager.GetNewReleases();
                case CarNavigationType.Recommendations:
                    return this.carRequestManager.GetRecommendations();
                case CarNavigationType.Exclusivities:
                    return this.carRequestManager.GetExclusivities();
                case CarNavigationType.Filter:
                    return this.carRequestManager.GetFilteredChannels(id);
                case CarNavigationType.FilterCategory:
                    return this.carRequestManager.GetChannelFilterTags(id);
                case CarNavigationType.Explore:
                    return this.carRequestManager.GetChannelFilterCategories();
                default:
                    var promise = new Promise<IList<CarItem>, Error>();
                    promise.Fulfill(new List<CarItem>());
                    return promise;
            }
        }
    }
}
