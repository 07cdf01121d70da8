/*
 * A channel list filtered by the user's selected tags, with a "you may also like" divider after
 * the channels that match all of them. The selected tags live in a shared channel filter manager;
 * OnCreate subscribes to its TagsChanged event and calls LoadData, and every later tag change
 * reloads the list. LoadData first empties the list, then takes one of three paths: it finishes at
 * once when there are no tags, resolves ChannelFilterTagIds into tag objects through a category
 * query and calls itself again, or requests filtered channels. The filtered-channel result reaches
 * LoadFilteredChannels through a DelayedCall. Any action that opens the tag selector sets
 * isNavigatingAway, and further tag removal and navigation are ignored until Resume clears it.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Command;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.List;
using Galaxie.Core.Page.List.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model
{
    public class ChannelFilterMixerModel : CategoryModel
    {
        public const string ID = "ChannelFilterMixerModel";

        private readonly IChannelFilterManager channelFilterManager;
        private readonly IChannelFilterQuery channelFilterQuery;
        private readonly ICommandManager commandManager;
        private readonly ISegmentLogger segmentLogger;
        private bool canSelectMoreTag;
        private DelayedCall<FilteredChannelCollection> delayedCall;
        private bool isNavigatingAway;
        /// <summary>
        /// This ensures the divider is inserted at most once per result set; LoadFilteredChannels
        /// resets it.
        /// </summary>
        private bool mayAlsoLikeAdded;

        /// <summary>
        /// The request in flight is kept so that the next LoadData and Dispose can cancel it.
        /// </summary>
        private Promise<FilteredChannelCollection, Communication.Galaxie.Model.Error> onGoingPromise;
        /// <summary>
        /// This is the number of leading channels that match every tag, and PostProcessItemList
        /// puts the divider at that index.
        /// </summary>
        private int perfectMatchCount;
        /// <summary>
        /// A shared placeholder loaded at the start of every LoadData. It empties the list, sets
        /// the perfect-match count to zero and disallows further tag selection.
        /// </summary>
        private static readonly FilteredChannelCollection EMPTY_COLLECTION = new FilteredChannelCollection
        {
            CanSelectMoreTag = false,
            PerfectMatchCount = 0,
            FilteredChannels = new PaginatedList()
        };

        public ChannelFilterMixerModel(
            IUIThreadQueue uiThread,
            ICommandManager commandManager,
            IRemoteQuery remoteQuery,
            IAlertMessage alertMessage,
            IPlayerTuner playerTuner,
            IPlayerCommands playerCommands,
            PopupMenuBuilder popupMenuBuilder,
            IChannelFilterManager channelFilterManager,
            IChannelFilterQuery channelFilterQuery,
            ISegmentLogger segmentLogger
        )
            : base(uiThread, remoteQuery, alertMessage, playerTuner, playerCommands, popupMenuBuilder)
        {
            // This fixed category id is passed with every tune started from this list.
            CategoryId = "VibeChannels";
            this.channelFilterManager = InstanceHolder.Hold<IChannelFilterManager>(channelFilterManager);
            this.channelFilterQuery = InstanceHolder.Hold<IChannelFilterQuery>(channelFilterQuery);
            this.commandManager = InstanceHolder.Hold<ICommandManager>(commandManager);
            this.segmentLogger = InstanceHolder.Hold<ISegmentLogger>(segmentLogger);
        }
        
        public virtual IImmutableList<ChannelFilterTag> ChannelFilterTags
        {
            // Reads and writes go to the shared manager, so everything using that manager sees the
            // same selection.
            get { return channelFilterManager.Tags; }

            set { channelFilterManager.SetTags(value); }
        }

        /// <summary>
        /// LoadData consults these ids; when the manager's tag list is null, they are looked up to
        /// rebuild it.
        /// </summary>
        public IImmutableList<string> ChannelFilterTagIds { get; set; }

        public string ModelId { get { return ID; } }

        public bool CanSelectMoreTag
        {
            get
            {
                return canSelectMoreTag;
            }
            private set
            {
                // Listeners are notified only when the value actually changes.
                if (value != canSelectMoreTag)
                {
                    canSelectMoreTag = value;
                    NotifyPropertyChanged("CanSelectMoreTag");
                }
            }
        }

        public ChannelFilterType ChannelFilterType { get; set; }

        public override void OnCreate()
        {
            base.OnCreate();
            // Dispose removes this subscription.
            channelFilterManager.TagsChanged += ChannelFilterManagerOnTagsChanged;

            LoadData();
        }

        public void ResetTags()
        {
            // This clears the selection and logs it, then opens an empty selector unless a
            // navigation is already under way.
            channelFilterManager.SetTags(null);
            segmentLogger.Track(new LogChannelFilterClearedTags());
            if (!isNavigatingAway)
            {
                NavigateToChannelFilterSelector(null, null);
            }
        }

        public override void Resume()
        {
            isNavigatingAway = false;
            base.Resume();
        }

        internal void RemoveTag(ChannelFilterTag tag)
        {
            if (!isNavigatingAway)
            {
                // The last tag is never removed here; instead the selector opens with no tags.
                // With several tags, the tag's position is logged before removal, because IndexOf
                // would return -1 afterwards.
                if (ChannelFilterTags.Count > 1)
                {
                    segmentLogger.Track(new LogChannelFilterRemovedTag(tag.Id, channelFilterManager.Tags.IndexOf(tag)));
                    channelFilterManager.RemoveTag(tag);
                    // Removing a tag frees a slot, so selecting another is allowed right away.
                    CanSelectMoreTag = true;
                }
                else
                {
                    NavigateToChannelFilterSelector(null, null);
                }
            }
        }

        internal void StartChannelFilterSelector()
        {
            if (!isNavigatingAway)
            {
                NavigateToChannelFilterSelector(ChannelFilterTags, null);
            }
        }

        internal void StartChannelFilterSelector(ChannelFilterTag editTag)
        {
            if (!isNavigatingAway)
            {
                // This overload passes the tag being edited along with the current selection.
                NavigateToChannelFilterSelector(ChannelFilterTags, editTag);
            }
        }
        
        private void ChannelFilterManagerOnTagsChanged(IImmutableList<ChannelFilterTag> immutableList)
        {
            // Listeners are notified of the new tags first, then the list is reloaded for them.
            NotifyPropertyChanged("ChannelFilterTags");
            LoadData();
        }

        private void LoadData()
        {
            // This resets the list before loading: it cancels the previous request and shows the
            // empty placeholder, so old results disappear and no tag can be added until new data
            // arrives.
            CanSelectMoreTag = false;
            onGoingPromise?.Cancel();
            LoadFilteredChannels(EMPTY_COLLECTION);
            Status = LoadingStatus.Loading;
            
            // Loading ends here only when both lists exist and both are empty; a null list fails
            // its comparison.
            if ( (ChannelFilterTags?.Count == 0) && (ChannelFilterTagIds?.Count == 0) )
            {
                Status = LoadingStatus.Done;
                return;
            }
            
            // The manager has no tags but ids were given, so all categories are fetched and every
            // tag whose id appears in the list is collected. The tags come out in category order,
            // not in id order.
            if ( (ChannelFilterTags == null) && (ChannelFilterTagIds?.Count > 0) )
            {
                var promise = channelFilterQuery.GetChannelFilterCategoryTags(null, ChannelFilterType);
                promise.OnThen += delegate (ChannelFilterCategoryCollection collection)
                {
                    var tags = new List<ChannelFilterTag>();
                    foreach (ChannelFilterCategory category in collection.ChannelFilterCategories)
                    {
                        foreach (var channelFilterTag in category.ChannelFilterTags)
                        {
                            foreach (var id in ChannelFilterTagIds)
                            {
                                if (channelFilterTag.Id == id)
                                {
                                    tags.Add(channelFilterTag);
                                    break;
                                }
                            }
                        }
                    }
                    
                    // When no listed id matches, neither the tags nor the status change.
                    if (tags.Count > 0)
                    {
                        // Once the manager returns these tags, the recursive call takes the
                        // filtered-channel branch below.
                        ChannelFilterTags = tags.ToImmutableList();
                        LoadData();
                    }
                };
                promise.OnOtherwise += PromiseFail;
                
                return;
            }

            if (ChannelFilterTags?.Count > 0)
            {
                // The response goes to LoadFilteredChannels through a DelayedCall on the UI thread
                // queue, and its 250 delay starts before the request is sent.
                delayedCall = new DelayedCall<FilteredChannelCollection>(LoadFilteredChannels) { ThreadQueue = UIThread };
                delayedCall.StartDelay(250);
                // Tag ids are sent in the order the manager holds them.
                onGoingPromise = channelFilterQuery.GetFilteredChannels(ChannelFilterTags.Select(t => t.Id).ToArray(), ChannelFilterType);
                
                onGoingPromise.OnThen += delayedCall.DelayedAction;
                onGoingPromise.OnOtherwise += PromiseFail;
            }
        }

        public override void Retry()
        {
            base.Retry();

            LoadData();
        }

        private void LoadFilteredChannels(FilteredChannelCollection filteredChannelCollection)
        {
            // A new result set needs its own divider, so the flag is reset before the list is
            // replaced.
            mayAlsoLikeAdded = false;
            CanSelectMoreTag = filteredChannelCollection.CanSelectMoreTag;
            perfectMatchCount = filteredChannelCollection.PerfectMatchCount;
            PaginatedList = filteredChannelCollection.FilteredChannels;
        }
        
        protected override bool ReleasePaginatedList
        {
            get { return false; }
        }

        /// <summary>
        /// This returns null; the model's data arrives only when LoadData and LoadFilteredChannels
        /// assign PaginatedList.
        /// </summary>
        protected override Promise<PaginatedList, Communication.Galaxie.Model.Error> CreateRequestPromise()
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The model unsubscribes first so that a late tag change cannot start a new load.
                // Then the pending delivery and the request are cancelled.
                channelFilterManager.TagsChanged -= ChannelFilterManagerOnTagsChanged;
                delayedCall?.Cancel();
                onGoingPromise?.Cancel();
                onGoingPromise = null;
            }

            base.Dispose(disposing);
        }

        protected override List<ILogEventItem> GenerateAdditionalLogEventOptions()
        {
            // This is where you add the channelFilterTags parameter data.
            var channelFilterTags = channelFilterManager.Tags.Aggregate("", (current, tag) => string.IsNullOrEmpty(current) ? current + tag.Id : current + ',' + tag.Id);
            // The tag ids are joined with commas, for example ids A and B give "A,B", and the
            // result is attached to each tune as the channelFilterTags item.
            return new List<ILogEventItem>() { new LogEventStringItem("channelFilterTags", channelFilterTags) };
        }

        protected override void PostProcessItemList(ref List<ICellModel> tempList)
        {
            // The divider goes right after the perfect matches, and only if at least one other
            // item follows. For example, with perfectMatchCount 3 and 5 items it is inserted at
            // index 3; with exactly 3 items none is added.
            if ((tempList.Count > perfectMatchCount) && !mayAlsoLikeAdded)
            {
                tempList.Insert(perfectMatchCount, GalaxieListItemDataFactory.CreateCustomItemData(Strings.VibeMixerModelYouMayAlsoLikeLabel, 6));
                mayAlsoLikeAdded = true;
            }

            base.PostProcessItemList(ref tempList);
        }

        /// <summary>
        /// Left empty so that resuming does not touch the loading status that LoadData manages.
        /// </summary>
        protected override void SetLoadingStatusOnResume()
        {
        }

        private void NavigateToChannelFilterSelector(IImmutableList<ChannelFilterTag> tags, ChannelFilterTag editTag)
        {
            // This blocks RemoveTag, the navigation in ResetTags and both
            // StartChannelFilterSelector overloads until Resume clears it.
            isNavigatingAway = true;
            commandManager.NavigateToChannelFilterSelector(tags, editTag, ChannelFilterType);
        }

        private void PromiseFail(Communication.Galaxie.Model.Error error)
        {
            // This handles failures from both the tag lookup and the filtered-channel request.
            SetErrorStatus(error);
        }
    }
}
