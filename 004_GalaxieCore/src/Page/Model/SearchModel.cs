namespace Galaxie.Core.Page.Model
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Command;
    using Communication.Galaxie;
    using Communication.Galaxie.Model;
    using Data.Model;
    using Features;
    using Page.List;
    using Page.List.Model;
    using Page.Model.Player;
    using Page.Model.Simple;
    using Service;
    using ServerLogs;
    using Setup;
    using Stingray.UI.Logging;
    using Stingray.UI.Threading;
    using Stingray.UI.Utils;
    using Stingray.UI.Widget;
    using Artist = Galaxie.Core.Data.Model.Artist;
    using Channel = Galaxie.Core.Data.Model.Channel;
    using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;
    using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;
    using PaginatedListItem = Galaxie.Core.Data.Model.PaginatedListItem;
    using SearchResultCollection = Galaxie.Core.Data.Model.SearchResultCollection;

    /// <summary>
    /// This model manages the search state.
    /// This model has one FeatureSet.
    /// </summary>
    public class SearchModel : ListModel<ICellModel>
    {
        /// <summary>
        /// The maximum items to show in search results.
        /// </summary>
        private const int MAX_ITEMS_TO_SHOW = 12;

        /// <summary>
        /// The alert message
        /// </summary>
        private readonly IAlertMessage alertMessage;

        /// <summary>
        /// The command manager
        /// </summary>
        private readonly ICommandManager commandManager;

        /// <summary>
        /// The compact model factory
        /// </summary>
        private readonly ICompactModelFactory compactModelFactory;

        /// <summary>
        /// The empty list.
        /// </summary>
        private readonly IImmutableList<ICellModel> emptyList = ImmutableList<ICellModel>.Empty;

        /// <summary>
        /// The log events
        /// </summary>
        private readonly ILogEvents logEvents;

        /// <summary>
        /// The player commands
        /// </summary>
        private readonly IPlayerCommands playerCommands;

        /// <summary>
        /// The player tuner
        /// </summary>
        private readonly IPlayerTuner playerTuner;

        /// <summary>
        /// The remote query
        /// </summary>
        private readonly IRemoteQuery remoteQuery;

        /// <summary>
        /// Current search job
        /// </summary>
        private SearchJob currentSearchJob;

        /// <summary>
        /// The feature service.
        /// </summary>
        private readonly IFeatureService featureService;

        /// <summary>
        /// The search state
        /// </summary>
        private SearchResultState searchState;

        /// <summary>
        /// Whether the vibes feature is enabled.
        /// </summary>
        private bool vibesAvailable;

        /// <summary>
        /// The text to searched
        /// </summary>
        private string searchText;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchModel"/> class.
        /// </summary>
        /// <param name="uiThread">The UI thread.</param>
        /// <param name="commandManager">The command manager</param>
        /// <param name="featureSet">The feature set.</param>
        /// <param name="remoteQuery">The remote query</param>
        /// <param name="logEvents">The log events</param>
        /// <param name="alertMessage">The alert message</param>
        /// <param name="compactModelFactory">The compact model factory</param>
        /// <param name="playerTuner">The player tuner</param>
        /// <param name="playerCommands">The player commands</param>
        /// <param name="featureService">Used to determine whether the vibes feature is enabled</param>
        public SearchModel(IUIThreadQueue uiThread, ICommandManager commandManager, IFeatureSet featureSet, IRemoteQuery remoteQuery, ILogEvents logEvents, IAlertMessage alertMessage, ICompactModelFactory compactModelFactory, IPlayerTuner playerTuner, IPlayerCommands playerCommands, IFeatureService featureService)
            : base(uiThread)
        {
            FeatureSet = InstanceHolder.Hold(featureSet);
            this.remoteQuery = InstanceHolder.Hold(remoteQuery);
            this.logEvents = InstanceHolder.Hold(logEvents);
            this.alertMessage = InstanceHolder.Hold(alertMessage);
            this.compactModelFactory = InstanceHolder.Hold(compactModelFactory);
            this.playerTuner = InstanceHolder.Hold(playerTuner);
            this.playerCommands = InstanceHolder.Hold(playerCommands);
            this.commandManager = InstanceHolder.Hold(commandManager);
            this.featureService = InstanceHolder.Hold(featureService);
        }

        /// <summary>
        /// Gets the feature set.
        /// </summary>
        public IFeatureSet FeatureSet { get; }

        /// <summary>
        /// Gets or sets the callback for when the user selects an item.
        /// </summary>
        public Action OnClick { get; set; }

        /// <summary>
        /// Gets the search state
        /// </summary>
        public SearchResultState SearchState
        {
            get => searchState;
            private set
            {
                searchState = value;
                NotifyPropertyChanged(nameof(SearchState));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the vibes feature is available.
        /// </summary>
        public bool VibesAvailable
        {
            get => vibesAvailable;
            set
            {
                // Change events are raised only when the value actually changes.
                if (value == vibesAvailable)
                {
                    return;
                }

                vibesAvailable = value;
                NotifyPropertyChanged(nameof(VibesAvailable));
            }
        }

        /// <summary>
        /// Creates the result title.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The search result title.</returns>
        public static string CreateResultTitle(SearchType type)
        {
            switch (type)
            {
                case SearchType.Channel:
                    return Resources.Strings.Channels;
                case SearchType.StandardChannel:
                    return Resources.Strings.StandardChannelsTitle;
                case SearchType.VibeChannel:
                    return Resources.Strings.SpecializedChannelsTitle;
                case SearchType.PremiumChannel:
                    return Resources.Strings.PremiumChannelsTitle;
                case SearchType.Artist:
                    return Resources.Strings.ArtistsTitle;
                case SearchType.VibeTag:
                    return Resources.Strings.SearchVibeFilters;
            }

            // Search types not listed here get an empty title.
            return "";
        }

        /// <summary>
        /// Called when [create].
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            VibesAvailable = featureService.GetFeature<VibesFeature>().FeatureEnabled;
            SearchState = SearchResultState.Initial;
            Status = LoadingStatus.Done;
        }

        /// <summary>
        /// Plays the channel.
        /// </summary>
        /// <param name="channel">The channel.</param>
        public void PlayChannel(Channel channel)
        {
            // This uses a different source label from TuneStation, which passes "page_search".
            playerTuner.TuneChannel(channel, "Search", true);
        }

        /// <summary>
        /// Sends the search metadata.
        /// </summary>
        /// <param name="textToSearch">The text to search.</param>
        /// <returns>
        /// An awaitable task.
        /// </returns>
        public async Task SendSearchMetadata(string textToSearch)
        {
            searchText = textToSearch;

            // Any earlier search is cancelled before the list is cleared, so a slow earlier answer
            // cannot overwrite the new query's results.
            CancelSearchJob();

            // Setting ItemList releases the previous cells through ClearListBinding, which
            // disposes them.
            ItemList = emptyList;
            if (string.IsNullOrEmpty(textToSearch))
            {
                SearchState = SearchResultState.Initial;
                Status = LoadingStatus.Done;
                return;
            }

            SearchState = SearchResultState.Loading;
            Status = LoadingStatus.Loading;

            SearchJob.Result result;

            using (SearchJob searchJob = new SearchJob(this, textToSearch))
            {
                currentSearchJob = searchJob;

                try
                {
                    result = await searchJob.Run();

                    // A job cancelled after its results were built returns quietly. The newer
                    // search owns the list and the state.
                    if (searchJob.WasCancelled)
                    {
                        return;
                    }
                }
                catch (OperationCanceledException)
                {
                    return;
                }
                catch (Exception exception)
                {
                    Logs.Error($@"Search job for ""{textToSearch}"" threw {exception}", "galaxie_ui");

                    // Any unexpected failure is shown as a generic search error instead of leaving
                    // the screen stuck in loading.
                    result = new SearchJob.Result
                    {
                        Error = new Error
                        {
                            ErrorType = ErrorType.MusicSearchErrorSearchFailed
                        }
                    };
                }
                finally
                {
                    // The field is cleared only if it still points at this job. A newer search may
                    // already have replaced it, and clearing it then would stop CancelSearchJob
                    // from reaching the newer job.
                    if (currentSearchJob == searchJob)
                    {
                        currentSearchJob = null;
                    }
                }
            }

            // When an error is reported, List is null, so ItemList becomes null rather than empty.
            ItemList = result.List?.ToImmutableList();
            if (result.Error != null)
            {
                SetErrorStatus(result.Error);
                SearchState = SearchResultState.Error;
            }
            else
            {
                Status = LoadingStatus.Done;
                // Both a null list and an empty list count as an empty result.
                SearchState = (ItemList == null || ItemList.Count == 0) ? SearchResultState.NoResults : SearchResultState.ShowList;
            }
        }

        /// <summary>
        /// Stops the channel.
        /// </summary>
        public void StopChannel() => playerCommands.Stop();

        /// <summary>
        /// Retries this instance.
        /// </summary>
        public override void Retry()
        {
            base.Retry();
            // The task is not awaited. Retry runs the last search text again, and a null or empty
            // text just returns to the initial state.
            SendSearchMetadata(searchText);
        }

        /// <summary>
        /// Releases data from the old list.
        /// </summary>
        /// <param name="oldList">The old list.</param>
        protected override void ClearListBinding(IImmutableList<ICellModel> oldList)
        {
            // Old cells are disposed when the list is replaced, so no cell may be shared between
            // two lists.
            if (oldList != null)
            {
                foreach (ICellModel item in oldList)
                {
                    item.Dispose();
                }
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                OnClick = null;
                // Cancelling here stops a search still in flight from writing to a disposed model.
                CancelSearchJob();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Cancels current search job.
        /// </summary>
        private void CancelSearchJob()
        {
            if (currentSearchJob != null)
            {
                currentSearchJob.Cancel();
                currentSearchJob = null;
            }
        }

        /// <summary>
        /// Tunes the station.
        /// </summary>
        /// <param name="channel">The channel to play.</param>
        private void TuneStation(Channel channel)
        {
            playerTuner.TuneChannel(channel, "page_search", true);
            // The selection callback runs after tuning, and only for channels chosen from the
            // results.
            OnClick?.Invoke();
        }

        /// <summary>
        /// Views all selected.
        /// </summary>
        /// <param name="paginatedList">The paginated list.</param>
        /// <param name="searchType">Type of the search.</param>
        private void ViewAllSelected(PaginatedList paginatedList, SearchType searchType)
        {
            // The header callback only runs for lists with at least one item, so index 0 exists
            // here.
            DataType dataType = paginatedList.Collection[0].DataType;
            LogEventStringItem logEvent = new LogEventStringItem("dataType", dataType.ToString());
            logEvents.MakePageEventLogEvent(
                "Search",
                "ViewAll",
                new List<ILogEventItem>
                {
                    logEvent
                });
            switch (searchType)
            {
                case SearchType.Channel:
                case SearchType.StandardChannel:
                case SearchType.VibeChannel:
                case SearchType.PremiumChannel:
                    // A clone is passed so the next page does not share or alter the list held by
                    // this header.
                    commandManager.NavigateToViewAllChannel(paginatedList.Clone(), CreateResultTitle(searchType));
                    break;
                case SearchType.Artist:
                    commandManager.NavigateToViewAllArtist(paginatedList.Clone());
                    break;
                case SearchType.VibeTag:
                    commandManager.NavigateToViewAllChannelFilterTag(paginatedList.Clone());
                    break;
            }
        }

        /// <summary>
        /// Class encapsulating a running search job.
        /// </summary>
        private class SearchJob : IDisposable
        {
            /// <summary>
            /// Master object.
            /// </summary>
            private readonly SearchModel master;

            /// <summary>
            /// The searched text.
            /// </summary>
            private readonly string textToSearch;

            /// <summary>
            /// The search results
            /// </summary>
            private readonly MusicSearchResultCollection searchResults = new MusicSearchResultCollection();

            /// <summary>
            /// Cancellation token source.
            /// </summary>
            private CancellationTokenSource cancellationTokenSource;

            /// <summary>
            /// The count of items that should be displayed per category.
            /// </summary>
            private Dictionary<SearchType, int> itemCountDictionary;

            /// <summary>
            /// Initializes a new instance of the <see cref="SearchModel.SearchJob"/> class.
            /// </summary>
            /// <param name="master">The master.</param>
            /// <param name="textToSearch">The text to search.</param>
            public SearchJob(SearchModel master, string textToSearch)
            {
                this.master = master;
                this.textToSearch = textToSearch;
            }

            /// <summary>
            ///     Gets a value indicating whether this instance was cancelled.
            /// </summary>
            /// <value>
            ///     <c>true</c> if this instance was cancelled; otherwise, <c>false</c>.
            /// </value>
            public bool WasCancelled => cancellationTokenSource?.IsCancellationRequested == true;

            /// <summary>
            ///     Cancels this instance.
            /// </summary>
            public void Cancel()
            {
                cancellationTokenSource?.Cancel();
            }

            /// <summary>
            /// Releases unmanaged and - optionally - managed resources.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// Runs the search.
            /// </summary>
            /// <returns>An awaitable task.</returns>
            public async Task<Result> Run()
            {
                // The source is created here rather than in the constructor, so WasCancelled and
                // Cancel do nothing until Run starts.
                cancellationTokenSource = new CancellationTokenSource();
                HashSet<PromiseWrapper> promises = new HashSet<PromiseWrapper>();
                int completedTaskCount = 0;

                void HoldPromise(Promise<SearchResultCollection, Error> promise,
                    SearchType searchType)
                {
                    PromiseWrapper promiseWrapper = new PromiseWrapper(searchType, promise);
                    promises.Add(promiseWrapper);

                    promise.OnThen += collection => HandleResult(promiseWrapper, result: collection);
                    promise.OnOtherwise += error => HandleResult(promiseWrapper, error: error);
                    // OnAlways counts both successes and failures, so the count reaches
                    // promises.Count even when some queries failed.
                    promise.OnAlways += () => completedTaskCount++;
                }

                // The brand picks which categories are queried. BuildSearchResults and
                // CalculateItemCountPerCategory branch on the brand in the same way, so all three
                // must list matching categories.
                if (Setup.AppInformation.Brand == AppBrand.Sirius)
                {
                    HoldPromise(master.remoteQuery.GetSearchResult(textToSearch, SearchItemType.SearchItemTypeChannel, null),
                        SearchType.Channel);

                    HoldPromise(master.remoteQuery.GetSearchResult(
                            textToSearch,
                            SearchItemType.SearchItemTypeArtist,
                            new List<SearchDataMatcherType>
                            {
                                SearchDataMatcherType.SearchDataMatcherTypeArtistName
                            }),
                        SearchType.Artist);

                    // The mood-tag query runs only when the vibes feature was on at OnCreate.
                    // Without it, that category never appears in the results.
                    if (master.VibesAvailable)
                    {
                        HoldPromise(
                            master.remoteQuery.GetSearchResult(textToSearch, SearchItemType.SearchItemTypeVibeTag, null),
                            SearchType.VibeTag);
                    }
                }
                else
                {
                    HoldPromise(master.remoteQuery.GetSearchResult(textToSearch, SearchItemType.SearchItemTypePremiumChannel, null),
                        SearchType.PremiumChannel);

                    HoldPromise(
                        master.remoteQuery.GetSearchResult(
                            textToSearch,
                            SearchItemType.SearchItemTypeChannel,
                            new List<SearchDataMatcherType>
                            {
                                SearchDataMatcherType.SearchDataMatcherTypeStandardChannelName
                            }),
                        SearchType.StandardChannel);

                    if (master.VibesAvailable)
                    {
                        HoldPromise(
                            master.remoteQuery.GetSearchResult(
                                textToSearch,
                                SearchItemType.SearchItemTypeChannel,
                                new List<SearchDataMatcherType>
                                {
                                    SearchDataMatcherType.SearchDataMatcherTypeVibeChannelName
                                }),
                            SearchType.VibeChannel);
                    }

                    HoldPromise(
                        master.remoteQuery.GetSearchResult(
                            textToSearch,
                            SearchItemType.SearchItemTypeArtist,
                            new List<SearchDataMatcherType>
                            {
                                SearchDataMatcherType.SearchDataMatcherTypeArtistName
                            }),
                        SearchType.Artist);
                }

                try
                {
                    // The wait ends when every promise has finished, or as soon as any one has
                    // failed, so a single error is reported without waiting for the slower
                    // queries.
                    bool AreAllPromisesFullfilled() => completedTaskCount >= promises.Count ||
                                                       promises.Any(wrapper => wrapper.Error != null);

                    while (!AreAllPromisesFullfilled())
                    {
                        // The completion counter is polled every 200 ms. Cancelling the token ends
                        // the wait at once with OperationCanceledException, which
                        // SendSearchMetadata treats as a silent abandon.
                        await Task.Delay(millisecondsDelay: 200, cancellationTokenSource.Token);
                    }

                    Error error = promises.FirstOrDefault(wrapper => wrapper.Error != null)?.Error;

                    return error != null
                        ? new Result
                        {
                            Error = error
                        }
                        : new Result
                        {
                            List = await Task.Run(BuildSearchResults, cancellationTokenSource.Token)
                        };
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Outstanding queries are cancelled on every exit path: success, error, early
                    // failure and cancellation. Queries still running when one fails do not keep
                    // running or call back into a finished job.
                    foreach (PromiseWrapper promise in promises)
                    {
                        promise.Promise.Cancel();
                    }
                }

                void HandleResult(PromiseWrapper promiseWrapper, SearchResultCollection result = default(SearchResultCollection), Error error = null)
                {
                    if (error != null)
                    {
                        promiseWrapper.SetError(error);
                    }
                    else
                    {
                        // Results are keyed by category. A second result for the same category
                        // overwrites the first.
                        searchResults.ResultCollection[promiseWrapper.SearchType] = result;
                    }
                }
            }

            /// <summary>
            /// Releases unmanaged and - optionally - managed resources.
            /// </summary>
            /// <param name="disposing">
            /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged
            /// resources.
            /// </param>
            protected virtual void Dispose(bool disposing)
            {
                // Disposing clears the source, which makes WasCancelled read false and turns
                // Cancel into a no-op from then on.
                if (disposing && cancellationTokenSource != null)
                {
                    cancellationTokenSource.Dispose();
                    cancellationTokenSource = null;
                }
            }

            /// <summary>
            ///     Builds the search result.
            /// </summary>
            /// <param name="type">The type.</param>
            /// <param name="tmpList">The temporary list</param>
            private void BuildSearchResultForType(SearchType type, List<ICellModel> tmpList)
            {
                // Cancellation is checked once per category, so a cancelled build stops before
                // starting the next category rather than in the middle of one.
                if (cancellationTokenSource.Token.IsCancellationRequested)
                {
                    cancellationTokenSource.Token.ThrowIfCancellationRequested();
                }

                if (!searchResults.ResultCollection.TryGetValue(type, out SearchResultCollection searchResult))
                {
                    return;
                }

                foreach (PaginatedList paginatedList in searchResult.Collection)
                {
                    if (paginatedList.Collection.Count > 0)
                    {
                        // "View all" is offered only when this list holds more items than the
                        // category's share. The header is added even when that share is 0, for
                        // example when 12 does not divide into enough spots.
                        bool showViewAll = paginatedList.Collection.Count > itemCountDictionary[type];
                        tmpList.Add(CreateHeaderItem(type, paginatedList, showViewAll));
                        IImmutableList<PaginatedListItem> paginatedListItems = paginatedList.Collection;
                        // Every item in one paginated list is treated as having the data type of
                        // its first item.
                        DataType dataType = paginatedList.Collection[0].DataType;
                        for (int i = 0; i < paginatedListItems.Count && i < itemCountDictionary[type]; i++)
                        {
                            tmpList.Add(CreateActionItem(paginatedListItems[i], dataType));
                        }
                    }
                }
            }

            /// <summary>
            ///     Builds the search result.
            /// </summary>
            /// <returns>The built search result list.</returns>
            private List<ICellModel> BuildSearchResults()
            {
                CalculateItemCountPerCategory();

                List<ICellModel> tmpList = new List<ICellModel>();
                if (Setup.AppInformation.Brand == AppBrand.Sirius)
                {
                    BuildSearchResultForType(SearchType.Channel, tmpList);
                    BuildSearchResultForType(SearchType.Artist, tmpList);
                    BuildSearchResultForType(SearchType.VibeTag, tmpList);
                }
                else
                {
                    BuildSearchResultForType(SearchType.PremiumChannel, tmpList);
                    BuildSearchResultForType(SearchType.StandardChannel, tmpList);
                    BuildSearchResultForType(SearchType.VibeChannel, tmpList);
                    BuildSearchResultForType(SearchType.Artist, tmpList);
                }

                return tmpList;
            }

            /// <summary>
            /// Calculates how many entries of each category should be shown. Trims down categories that do not fill the spots of MAX_ITEMS_TO_SHOW.
            /// </summary>
            private void CalculateItemCountPerCategory()
            {
                itemCountDictionary = new Dictionary<SearchType, int>();
                int spaceLeft = MAX_ITEMS_TO_SHOW;
                int categoryTotal = searchResults.GetResultCategoryCount();
                // softMax is the even share of MAX_ITEMS_TO_SHOW per category that has at least
                // one item, rounded down. With three non-empty categories it is 12 / 3 = 4; with
                // none it stays 0, so nothing is divided by zero.
                int softMax = categoryTotal == 0 ? 0 : MAX_ITEMS_TO_SHOW / categoryTotal;
                int categoryLeft = categoryTotal;

                // This order decides which categories claim their small counts first. Because it
                // differs from the display order in BuildSearchResults, only the shares depend on
                // it, not the layout.
                if (Setup.AppInformation.Brand == AppBrand.Sirius)
                {
                    CalculateSpaceUsedForCategory(SearchType.Channel, softMax, ref spaceLeft, ref categoryLeft);
                    CalculateSpaceUsedForCategory(SearchType.VibeTag, softMax, ref spaceLeft, ref categoryLeft);
                    CalculateSpaceUsedForCategory(SearchType.Artist, softMax, ref spaceLeft, ref categoryLeft);
                }
                else
                {
                    CalculateSpaceUsedForCategory(SearchType.PremiumChannel, softMax, ref spaceLeft, ref categoryLeft);
                    CalculateSpaceUsedForCategory(SearchType.StandardChannel, softMax, ref spaceLeft, ref categoryLeft);
                    CalculateSpaceUsedForCategory(SearchType.VibeChannel, softMax, ref spaceLeft, ref categoryLeft);
                    CalculateSpaceUsedForCategory(SearchType.Artist, softMax, ref spaceLeft, ref categoryLeft);
                }

                // Categories marked 0 in the first pass share whatever the smaller categories
                // left. For example, with softMax 4 and counts of 2, 10 and 10, the first category
                // keeps 2, spaceLeft becomes 10 and categoryLeft becomes 2, so each of the larger
                // ones gets 10 / 2 = 5. The remainder of the division is never handed out.
                if (spaceLeft > 0 && categoryLeft > 0)
                {
                    int newSoftMax = spaceLeft / categoryLeft;
                    // The keys are copied to a list because assigning to the dictionary while
                    // enumerating its live key collection would throw.
                    foreach (SearchType type in itemCountDictionary.Keys.ToList())
                    {
                        if (itemCountDictionary[type] == 0)
                        {
                            itemCountDictionary[type] = newSoftMax;
                        }
                    }
                }
            }

            /// <summary>
            /// Calculates the space used for a category if it has fewer entries than the softmax.
            /// </summary>
            /// <param name="type">The type.</param>
            /// <param name="softMax">The soft maximum.</param>
            /// <param name="spaceLeft">The space left.</param>
            /// <param name="categoryLeft">The category left.</param>
            private void CalculateSpaceUsedForCategory(SearchType type, int softMax, ref int spaceLeft, ref int categoryLeft)
            {
                // A category with no results gets no entry in itemCountDictionary.
                // BuildSearchResultForType can still index it only because GetResultCategoryCount
                // and this count agree that the category is empty, so its lists all have zero
                // items and never reach the lookup.
                int searchResultCount = GetSearchResultCountForType(type);
                if (searchResultCount > 0)
                {
                    // A category that fits within the even share keeps every item and gives its
                    // unused spots back to the others.
                    if (searchResultCount <= softMax)
                    {
                        itemCountDictionary[type] = searchResultCount;
                        spaceLeft -= searchResultCount;
                        categoryLeft--;
                    }
                    else
                    {
                        // Zero marks the category as larger than softMax. The final share is only
                        // known after all smaller categories have been subtracted.
                        itemCountDictionary[type] = 0; // We have to calculate the value later once we have removed smaller categories.
                    }
                }
            }

            /// <summary>
            ///     Creates the action item model for a paginated list item.
            /// </summary>
            /// <param name="paginatedListItem">The paginated list item.</param>
            /// <param name="type">The type.</param>
            /// <returns>The action item cell model.</returns>
            private CellModel CreateActionItem(PaginatedListItem paginatedListItem, DataType type)
            {
                Action<object> onPrimaryAction;

                switch (type)
                {
                    case DataType.DataTypeArtist:
                        ArtistCompactModel compactArtistModel =
                            master.compactModelFactory.Create<ArtistCompactModel>();
                        Artist artist = (Artist) paginatedListItem.Data;
                        compactArtistModel.DataModelExtension = artist;
                        return new ArtistCellModel
                        {
                            ItemType = GalaxieListItemType.ArtistSearchResult, CompactArtist = compactArtistModel,
                            PropertyName = artist.Name,
                            Id = artist.Id
                        };

                    case DataType.DataTypeChannel:
                        Channel channel = (Channel) paginatedListItem.Data;
                        onPrimaryAction = anchor =>
                        {
                            master.TuneStation(channel);
                        };
                        return new ChannelCellModel
                        {
                            ItemType = GalaxieListItemType.ChannelSearchResult,
                            Channel = channel,
                            PrimaryAction = onPrimaryAction,
                            PropertyName = channel.Name
                        };

                    case DataType.DataTypeVibeTag:
                        ChannelFilterTag channelFilterTag = (ChannelFilterTag) paginatedListItem.Data;
                        onPrimaryAction = anchor => {
                            // The tag is cast again from the item's data when the action runs,
                            // rather than using the local captured above.
                            master.commandManager.NavigateToChannelFilterMixer(
                                ImmutableList.Create((ChannelFilterTag) paginatedListItem.Data),
                                ChannelFilterType.VibeTagFilter
                            );
                        };
                        return new SearchResultCellModel
                        {
                            ItemType = GalaxieListItemType.VibeTagSearchResult,
                            PrimaryAction = onPrimaryAction,
                            Name = channelFilterTag.Name,
                            NameHighlightCoordinates = channelFilterTag.NameHighlightCoordinates
                        };
                }

                // Data types not handled here produce a null cell, and the caller adds it to the
                // list as is.
                return null;
            }

            /// <summary>
            ///     Creates the section header model.
            /// </summary>
            /// <param name="type">The type.</param>
            /// <param name="paginatedList">The paginated list.</param>
            /// <param name="showViewAll">Whether we should show the view all.</param>
            /// <returns>The search result cell model.</returns>
            private SearchResultCellModel CreateHeaderItem(SearchType type, PaginatedList paginatedList, bool showViewAll)
            {
                SearchResultCellModel headerModel = GalaxieListItemDataFactory.CreateSearchResultListItemData(
                    CreateResultTitle(type),
                    string.Format(CultureInfo.CurrentCulture, Resources.Strings.SearchCountFormatter, paginatedList.NbrResult),
                    anchor =>
                    {
                        // The header is always clickable, but it only navigates when "view all"
                        // was enabled for it.
                        if (showViewAll)
                        {
                            master.ViewAllSelected(paginatedList, type);
                        }
                    },
                    GalaxieListItemType.SearchHeader,
                    showViewAll,
                    type,
                    paginatedList);

                headerModel.HeaderMessage = Resources.Strings.ViewAll;
                return headerModel;
            }

            /// <summary>
            /// Gets the search result count for a type.
            /// </summary>
            /// <param name="type">The type.</param>
            /// <returns>The count of search results from the type</returns>
            private int GetSearchResultCountForType(SearchType type)
            {
                // The count sums items across all paginated lists of the category. A missing
                // category counts as 0.
                return !searchResults.ResultCollection.TryGetValue(type, out SearchResultCollection searchResult) ? 0 : // Collection not found
                    searchResult.Collection.Sum(paginatedList => paginatedList.Collection.Count);
            }

            /// <summary>
            ///     A container class for a search job result.
            /// </summary>
            public class Result
            {
                /// <summary>
                /// Gets or sets the error.
                /// </summary>
                /// <value>
                /// The error.
                /// </value>
                public Error Error { get; set; }

                /// <summary>
                ///     Gets or sets the list.
                /// </summary>
                public List<ICellModel> List { get; set; }
            }

            /// <summary>
            /// Holds the search results per search type.
            /// </summary>
            private class MusicSearchResultCollection
            {
                /// <summary>
                /// Gets the result collection.
                /// </summary>
                public Dictionary<SearchType, SearchResultCollection> ResultCollection { get; } = new Dictionary<SearchType, SearchResultCollection>(capacity: 4);

                /// <summary>
                /// Gets the result category count.
                /// </summary>
                /// <returns>The number of result categories fond in the search.</returns>
                public int GetResultCategoryCount() => ResultCollection.Values.Count(searchResult => searchResult.Collection.Count(paginatedList => paginatedList.Collection.Count > 0) > 0);
            }

            /// <summary>
            /// Pairs a query with its category and records its failure, so the wait loop can stop
            /// on the first error.
            /// </summary>
            private class PromiseWrapper
            {
                public PromiseWrapper(SearchType searchType, Promise<SearchResultCollection, Error> promise)
                {
                    SearchType = searchType;
                    Promise = promise;
                }

                public Promise<SearchResultCollection, Error> Promise { get; }

                public SearchType SearchType { get; }

                public Error Error { get; private set; }

                public void SetError(Error error)
                {
                    Error = error;
                }
            }
        }
    }
}
