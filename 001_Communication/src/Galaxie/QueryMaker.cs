/*
 * Builds one typed request object per public query, fills it from the caller's arguments and from
 * values read off the injected server configuration, queues it on the request manager, and returns
 * a promise carrying the result. Most methods forward the queued promise into a freshly created
 * typed promise with ChainResultTo. Methods with no useful payload, or that cast the model
 * themselves, subscribe to OnThen and OnOtherwise instead. The session provider is read only when
 * fetching the privacy policy or the terms and conditions, where session validity at call time
 * picks between a session request and a no-session request. The only state is three read-only
 * dependencies set once in the constructor, so calls are independent of one another and need no
 * set order.
 */
namespace Communication.Galaxie {
    using Communication.Galaxie.Model;
    using Communication.Galaxie.Request;
    using Communication.Galaxie.Request.Implementation;
    using Communication.Galaxie.Request.Parameters;
    using Stingray.UI.Utils;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Query facade over the request layer: every method builds a request, queues it through the
    /// request manager and returns a new promise. Dispose performs no cleanup of its own.
    /// </summary>
    internal class QueryMaker : IQueries, IDisposable {
        /// <summary>
        /// Receives every built request; each public query method queues exactly one request here.
        /// </summary>
        private readonly IRequestManager requestManager;
        /// <summary>
        /// Supplies client version, language, platform, product and client app values, so callers
        /// never pass these themselves.
        /// </summary>
        private readonly IServerConfig serverConfig;
        /// <summary>
        /// Queried only for IsSessionValid, to choose between the session and no-session variants
        /// of the privacy policy and terms requests.
        /// </summary>
        private readonly ISessionProvider sessionProvider;

        /// <summary>
        /// Each dependency is checked for null and an ArgumentNullException naming the parameter is
        /// thrown. A constructed instance therefore never holds a null dependency, and the methods
        /// below use the fields without checking them.
        /// </summary>
        public QueryMaker(ISessionProvider sessionProvider, IRequestManager requestManager, IServerConfig serverConfig) {
            this.sessionProvider = sessionProvider ?? throw new ArgumentNullException("sessionProvider");
            this.requestManager = requestManager ?? throw new ArgumentNullException("requestManager");
            this.serverConfig = serverConfig ?? throw new ArgumentNullException("serverConfig");
        }

        /// <summary>
        /// Sends the pairing code and reports only success or failure. Whatever model the server
        /// returns is dropped.
        /// </summary>
        public Promise<StingrayVoid, Error> AuthenticateDeviceQrCode(string qrCode) {
            AuthenticateDeviceQrCode request = new AuthenticateDeviceQrCode { PairingCode = qrCode };

            Promise<StingrayVoid, Error> promise = new Promise<StingrayVoid, Error>();
            Promise<DataModel, Error> promise2 = this.requestManager.QueueRequest(request);
            // The DataModel argument is ignored and the void promise is fulfilled with null,
            // because StingrayVoid carries no value.
            promise2.OnThen += delegate (DataModel d) {
                promise.Fulfill(null);
            };
            // A failure of the queued request is passed unchanged to the caller's promise through
            // the Fail method group.
            promise2.OnOtherwise += new Action<Error>(promise.Fail);
            return promise;
        }

        /// <summary>
        /// Gathers the pagination token of every given list into one request with the chosen
        /// action. For example, two lists holding tokens "a" and "b" produce PaginationTokens "a",
        /// "b", kept in the order the lists are enumerated.
        /// </summary>
        public Promise<PaginatedListCollection, Error> ChangePage(ChangePageAction action, IEnumerable<PaginatedList> paginatedLists) {
            Communication.Galaxie.Request.Implementation.ChangePage request = new Communication.Galaxie.Request.Implementation.ChangePage {
                Action = action
            };
            foreach (PaginatedList current in paginatedLists.Safe<PaginatedList>()) {
                request.PaginationTokens.Add(current.Token);
            }

            Promise<PaginatedListCollection, Error> ret = new Promise<PaginatedListCollection, Error>();
            // The caller receives ret, not the request manager's own DataModel promise.
            // ChainResultTo feeds the outcome of the queued request into ret, typed as
            // PaginatedListCollection.
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedListCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The caller supplies the category key, email, name and comment. ClientVersion is always
        /// taken from the server configuration.
        /// </summary>
        public Promise<StingrayVoid, Error> ContactUs(string contactUsCategoryKey, string email, string name, string comment) {
            ContactUs request = new ContactUs {
                Email = email,
                Name = name,
                Comment = comment,
                CategoryKey = contactUsCategoryKey,
                ClientVersion = this.serverConfig.ClientVersion
            };

            // Follows the same void bridging as AuthenticateDeviceQrCode: any success fulfills
            // with null and any failure is forwarded.
            Promise<StingrayVoid, Error> promise = new Promise<StingrayVoid, Error>();
            Promise<DataModel, Error> promise2 = this.requestManager.QueueRequest(request);
            promise2.OnThen += delegate (DataModel d) {
                promise.Fulfill(null);
            };
            promise2.OnOtherwise += new Action<Error>(promise.Fail);
            return promise;
        }

        /// <summary>
        /// Calls the virtual Dispose(true) and then GC.SuppressFinalize. Because the overload below
        /// is empty, disposing this class releases nothing. Only an override can add cleanup.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the email comes from the caller. Language and Product are read from the server
        /// configuration, so the request always matches the configured client.
        /// </summary>
        public Promise<StingrayVoid, Error> GalaxieOperatorResetPassword(string email) {
            UserForgotPassword request = new UserForgotPassword {
                Language = this.serverConfig.Language,
                Product = this.serverConfig.Product,
                Email = email
            };

            // Success is reduced to a null fulfillment, so callers learn only that the request
            // completed, not what the server returned.
            Promise<StingrayVoid, Error> promise = new Promise<StingrayVoid, Error>();
            Promise<DataModel, Error> promise2 = this.requestManager.QueueRequest(request);
            promise2.OnThen += delegate (DataModel d) {
                promise.Fulfill(null);
            };
            promise2.OnOtherwise += new Action<Error>(promise.Fail);
            return promise;
        }

        /// <summary>
        /// Passes the paging option through unchanged. The result is a single PaginatedList.
        /// </summary>
        public Promise<PaginatedList, Error> GetAllStandardChannels(PaginatedListOption option) {
            Communication.Galaxie.Request.Implementation.GetAllStandardChannelsRequest request = new Communication.Galaxie.Request.Implementation.GetAllStandardChannelsRequest {
                Option = option
            };

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The caller chooses the language. ClientApp always comes from the configuration.
        /// </summary>
        public Promise<CarouselImageItemList, Error> GetCarouselItems(string language) {
            GetCarouselItemsRequest request = new GetCarouselItemsRequest {
                Language = language,
                ClientApp = this.serverConfig.ClientApp
            };

            Promise<CarouselImageItemList, Error> ret = new Promise<CarouselImageItemList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<CarouselImageItemList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Each id is appended to the request's ChannelIds in enumeration order. The data options
        /// are then assigned as given, so the request refers to the caller's sequence.
        /// </summary>
        public Promise<ChannelCollection, Error> GetChannelById(IEnumerable<string> channelIds, IEnumerable<DataOption> dataOption) {
            GetChannelById request = new GetChannelById();

            foreach (string current in channelIds.Safe<string>()) {
                request.ChannelIds.Add(current);
            }

            request.DataOptions = dataOption;

            Promise<ChannelCollection, Error> ret = new Promise<ChannelCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ChannelCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Pairs one channel id with a paging option and returns one page of that channel's
        /// history.
        /// </summary>
        public Promise<PaginatedList, Error> GetChannelHistory(string channelId, PaginatedListOption option) {
            Communication.Galaxie.Request.Implementation.GetChannelHistory request = new Communication.Galaxie.Request.Implementation.GetChannelHistory {
                ChannelId = channelId,
                Option = option
            };

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The option is assigned to a property named PaginatedListOption here rather than Option
        /// as in the other paged requests.
        /// </summary>
        public Promise<PaginatedList, Error> GetChannelsByChannelListId(string id, PaginatedListOption option) {
            Communication.Galaxie.Request.Implementation.GetChannelsByChannelListIdRequest request = new Communication.Galaxie.Request.Implementation.GetChannelsByChannelListIdRequest {
                ID = id,
                PaginatedListOption = option
            };

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Genre id and data options are set together in the initializer. No configuration values
        /// are added.
        /// </summary>
        public Promise<ChannelCollection, Error> GetChannelsByGenre(string genreId, IEnumerable<DataOption> dataOption) {
            GetChannelsByGenre request = new GetChannelsByGenre {
                GenreId = genreId,
                DataOptions = dataOption
            };

            Promise<ChannelCollection, Error> ret = new Promise<ChannelCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ChannelCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Takes no parameters. The request is queued as constructed.
        /// </summary>
        public Promise<ContactUsCategoryCollection, Error> GetContactUsCategories() {
            GetContactUsCategories request = new GetContactUsCategories();

            Promise<ContactUsCategoryCollection, Error> ret = new Promise<ContactUsCategoryCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ContactUsCategoryCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The data options are the only input.
        /// </summary>
        public Promise<ExclusivitiesCollection, Error> GetExclusivities(IEnumerable<DataOption> option) {
            Communication.Galaxie.Request.Implementation.GetExclusivities request = new Communication.Galaxie.Request.Implementation.GetExclusivities {
                DataOptions = option
            };

            Promise<ExclusivitiesCollection, Error> ret = new Promise<ExclusivitiesCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ExclusivitiesCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Delegates to the four-argument overload with an empty string as the channel id, so both
        /// overloads build the same request type.
        /// </summary>
        public Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option) {
            return this.GetFavorites(likeableTypes, likeStatus, option, "");
        }

        /// <summary>
        /// Channel id, like status and paging option go into the initializer. The likeable types
        /// are appended afterwards in the loop below.
        /// </summary>
        public Promise<PaginatedList, Error> GetFavorites(IEnumerable<LikeableType> likeableTypes, LikeStatus likeStatus, PaginatedListOption option, string channelId) {
            Communication.Galaxie.Request.Implementation.GetFavorites request = new Communication.Galaxie.Request.Implementation.GetFavorites {
                ChannelId = channelId,
                LikeStatus = likeStatus,
                Option = option
            };

            // Each likeable type is added to the request's own collection in the order the caller
            // supplied them.
            foreach (LikeableType current in likeableTypes.Safe<LikeableType>()) {
                request.LikeableTypes.Add(current);
            }

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Always uses the no-session features request, whatever the current session state. Both
        /// values are assigned even when null or empty, unlike GetAutoDetectedOperators, which
        /// skips them.
        /// </summary>
        public Promise<FeatureList, Error> GetFeatures(string clientIp, string mobileNetworkName) {
            GetFeaturesWithoutSession request = new GetFeaturesWithoutSession {
                ClientIPAdress = clientIp,
                MobileNetworkName = mobileNetworkName
            };

            Promise<FeatureList, Error> ret = new Promise<FeatureList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<FeatureList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Returns the genre collection for the given data options.
        /// </summary>
        public Promise<GenreCollection, Error> GetGenres(IEnumerable<DataOption> dataOption) {
            Communication.Galaxie.Request.Implementation.GetGenres request = new Communication.Galaxie.Request.Implementation.GetGenres {
                DataOptions = dataOption
            };

            Promise<GenreCollection, Error> ret = new Promise<GenreCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<GenreCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Page id and section id together select one section, returned as a SectionItemList.
        /// </summary>
        public Promise<SectionItemList, Error> GetItemSection(string pageID, string sectionID) {
            Communication.Galaxie.Request.Implementation.GetItemSectionRequest request = new Communication.Galaxie.Request.Implementation.GetItemSectionRequest {
                PageID = pageID,
                SectionID = sectionID
            };

            Promise<SectionItemList, Error> ret = new Promise<SectionItemList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<SectionItemList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The query parameters are assigned as one sequence. The result is a collection of
        /// paginated lists, one shape shared with ChangePage.
        /// </summary>
        public Promise<PaginatedListCollection, Error> GetMetadataLists(IEnumerable<QueryParam> query) {
            GetMetadataLists request = new GetMetadataLists {
                Queries = query
            };

            Promise<PaginatedListCollection, Error> ret = new Promise<PaginatedListCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedListCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Builds the typed result by hand instead of using ChainResultTo. The promise is created
        /// before the request and returned after both handlers are attached.
        /// </summary>
        public Promise<PaginatedList, Error> GetNewChannels(PaginatedListOption option) {
            Promise<PaginatedList, Error> promise = new Promise<PaginatedList, Error>();
            GetNewChannels request = new GetNewChannels {
                Option = option
            };
            Promise<DataModel, Error> promise2 = this.requestManager.QueueRequest(request);
            promise2.OnThen += delegate (DataModel model) {
                // The model is cast through object to PaginatedList. A model of another runtime
                // type makes this cast throw InvalidCastException inside the handler. A null model
                // casts to null.
                promise.Fulfill((PaginatedList)(object)model);
            };
            // Failures are forwarded unchanged, as in the other hand-bridged methods.
            promise2.OnOtherwise += new Action<Error>(promise.Fail);
            return promise;
        }

        /// <summary>
        /// Only the page id is sent. The structure comes back as a PageCollection.
        /// </summary>
        public Promise<PageCollection, Error> GetPageStructure(string pageID) {
            GetPageStructureRequest request = new GetPageStructureRequest {
                PageID = pageID
            };

            Promise<PageCollection, Error> ret = new Promise<PageCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PageCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Language always comes from the configuration. The client IP and network name are
        /// optional hints added below.
        /// </summary>
        public Promise<ProviderListCollection, Error> GetAutoDetectedOperators(IEnumerable<DataOption> dataOption, string clientIp, string mobileNetworkName) {
            GetAutoDetectedOperators request = new GetAutoDetectedOperators {
                Language = this.serverConfig.Language,
                DataOptions = dataOption
            };

            // string.IsNullOrEmpty guards both optional fields. A null or empty argument leaves
            // the request property at whatever default the request type gives it.
            if (!string.IsNullOrEmpty(clientIp)) {
                request.ClientIPAdress = clientIp;
            }

            if (!string.IsNullOrEmpty(mobileNetworkName)) {
                request.MobileNetworkName = mobileNetworkName;
            }

            Promise<ProviderListCollection, Error> ret = new Promise<ProviderListCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ProviderListCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The request type is chosen when the call is made. If the session later becomes invalid,
        /// any request already queued keeps the variant chosen here.
        /// </summary>
        public Promise<Content, Error> GetPrivacyPolicy() {
            BaseRequest request;

            // With a valid session the request needs no further fields. Without one, language,
            // platform and product are read from the configuration.
            if (this.sessionProvider.IsSessionValid) {
                request = new GetPrivacyPolicy();
            } else {
                request = new GetPrivacyPolicyWithoutSession {
                    Language = this.serverConfig.Language,
                    Platform = this.serverConfig.Platform,
                    Product = this.serverConfig.Product
                };
            }

            // Both variants are BaseRequest values, so a single queue-and-chain path serves either
            // branch.
            Promise<Content, Error> ret = new Promise<Content, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<Content, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The caller's three flags and the paging option are copied into the request unchanged.
        /// </summary>
        public Promise<PaginatedList, Error> GetProfileTuneHistory(PaginatedListOption option, bool uniqueTunes, bool aggregateTunes, bool filterEmptyDetails) {
            Communication.Galaxie.Request.Implementation.GetProfileTuneHistory request = new Communication.Galaxie.Request.Implementation.GetProfileTuneHistory {
                Option = option,
                UniqueTunes = uniqueTunes,
                AggregateTunes = aggregateTunes,
                FilterEmptyDetails = filterEmptyDetails
            };

            // The two tune event types are always added after the initializer, so the history is
            // filtered to TuneChannel and TuneVibeChannel whatever the arguments are.
            request.EventTypes.Add(HistoryItem.EventType.TuneChannel);
            request.EventTypes.Add(HistoryItem.EventType.TuneVibeChannel);

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Fetches the entries under one tune event detail id, paged by the given option.
        /// </summary>
        public Promise<PaginatedList, Error> GetProfileTuneHistoryDetail(string tuneEventDetailId, PaginatedListOption option) {
            Communication.Galaxie.Request.Implementation.GetProfileTuneHistoryDetail request = new Communication.Galaxie.Request.Implementation.GetProfileTuneHistoryDetail {
                TuneEventDetailUniqueId = tuneEventDetailId,
                Option = option
            };

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Sends a GetOperator request. The caller supplies the id and data options, and language
        /// and platform come from the configuration.
        /// </summary>
        public Promise<Communication.Galaxie.Model.Provider, Error> GetProviderById(string id, IEnumerable<DataOption> dataOption) {
            GetOperator request = new GetOperator {
                OperatorId = id,
                Language = this.serverConfig.Language,
                Platform = this.serverConfig.Platform,
                DataOptions = dataOption
            };

            Promise<Communication.Galaxie.Model.Provider, Error> ret = new Promise<Communication.Galaxie.Model.Provider, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<Communication.Galaxie.Model.Provider, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Like GetProviderById without an id. The result is a list collection rather than a single
        /// provider.
        /// </summary>
        public Promise<ProviderListCollection, Error> GetProviderList(IEnumerable<DataOption> dataOption) {
            GetOperatorList request = new GetOperatorList {
                Language = this.serverConfig.Language,
                Platform = this.serverConfig.Platform,
                DataOptions = dataOption
            };

            Promise<ProviderListCollection, Error> ret = new Promise<ProviderListCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ProviderListCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Sends no id and no configuration values. Only the data options are set, and the request
        /// type is the session variant of the operator lookup.
        /// </summary>
        public Promise<Communication.Galaxie.Model.Provider, Error> GetProviderWithSession(IEnumerable<DataOption> dataOption) {
            GetOperatorWithSession request = new GetOperatorWithSession {
                DataOptions = dataOption
            };

            Promise<Communication.Galaxie.Model.Provider, Error> ret = new Promise<Communication.Galaxie.Model.Provider, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<Communication.Galaxie.Model.Provider, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Returns one page of recommendations for the given option.
        /// </summary>
        public Promise<PaginatedList, Error> GetRecommendations(PaginatedListOption option) {
            Communication.Galaxie.Request.Implementation.GetRecommendations request = new Communication.Galaxie.Request.Implementation.GetRecommendations {
                Option = option
            };

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The search-type and matcher lists are assigned directly, so the request refers to the
        /// caller's List instances.
        /// </summary>
        public Promise<SearchResultCollection, Error> GetSearchResult(string searchText, PaginatedListOption option, List<SearchItemType> searchItemTypes, List<SearchDataMatcherType> dataMatcherTypes) {
            SearchMetadata request = new SearchMetadata {
                SearchText = searchText,
                SearchItemTypes = searchItemTypes,
                DataMatcherTypes = dataMatcherTypes,
                Option = option
            };

            Promise<SearchResultCollection, Error> ret = new Promise<SearchResultCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<SearchResultCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Takes no input. The request is queued as constructed.
        /// </summary>
        public Promise<ServerInfo, Error> GetServerInfo() {
            GetServerInfo request = new GetServerInfo();

            Promise<ServerInfo, Error> ret = new Promise<ServerInfo, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ServerInfo, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Returns the share text for one channel id.
        /// </summary>
        public Promise<ShareText, Error> GetShareText(string channelId) {
            GetShareText request = new GetShareText {
                ChannelId = channelId
            };

            Promise<ShareText, Error> ret = new Promise<ShareText, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ShareText, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Takes no input. The configuration comes back typed as SkipLimitConfiguration.
        /// </summary>
        public Promise<SkipLimitConfiguration, Error> GetSkipLimitConfiguration() {
            GetSkipLimitConfiguration request = new GetSkipLimitConfiguration();

            Promise<SkipLimitConfiguration, Error> ret = new Promise<SkipLimitConfiguration, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<SkipLimitConfiguration, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The seed id goes into a property spelled SeedChanelId.
        /// </summary>
        public Promise<ChannelCollection, Error> GetSmartTunerChannels(string seedChannelId, IEnumerable<DataOption> dataOption) {
            GetSmartTunerChannels request = new GetSmartTunerChannels {
                SeedChanelId = seedChannelId,
                DataOptions = dataOption
            };

            Promise<ChannelCollection, Error> ret = new Promise<ChannelCollection, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<ChannelCollection, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Song ids are appended one by one to the request's SongList, then the data options are
        /// assigned.
        /// </summary>
        public Promise<SongList, Error> GetSongs(IEnumerable<string> songIds, IEnumerable<DataOption> dataOption) {
            GetSongs request = new GetSongs();

            foreach (string current in songIds.Safe<string>()) {
                request.SongList.Add(current);
            }

            request.DataOptions = dataOption;

            Promise<SongList, Error> ret = new Promise<SongList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<SongList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The store type given by the caller picks which account is requested.
        /// </summary>
        public Promise<StoreAccount, Error> GetStoreAccount(StoreType store) {
            GetStoreAccount request = new GetStoreAccount {
                Store = store
            };

            Promise<StoreAccount, Error> ret = new Promise<StoreAccount, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<StoreAccount, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Takes no input. Availability comes back as StoreAvailability.
        /// </summary>
        public Promise<StoreAvailability, Error> GetStoreAvailability() {
            GetStoreAvailability request = new GetStoreAvailability();

            Promise<StoreAvailability, Error> ret = new Promise<StoreAvailability, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<StoreAvailability, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Platform is the only field and always comes from the configuration.
        /// </summary>
        public Promise<StoreAvailableProducts, Error> GetStoreAvailableProducts() {
            Communication.Galaxie.Request.Implementation.GetStoreAvailableProductsRequest request = new Communication.Galaxie.Request.Implementation.GetStoreAvailableProductsRequest {
                Platform = this.serverConfig.Platform
            };

            Promise<StoreAvailableProducts, Error> ret = new Promise<StoreAvailableProducts, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<StoreAvailableProducts, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Uses the same session-based choice as GetPrivacyPolicy, with the terms request variants.
        /// </summary>
        public Promise<Content, Error> GetTermsAndConditions() {
            BaseRequest request;

            if (this.sessionProvider.IsSessionValid) {
                request = new GetTermsAndConditions();
            } else {
                request = new GetTermsAndConditionsWithoutSession {
                    Language = this.serverConfig.Language,
                    Platform = this.serverConfig.Platform,
                    Product = this.serverConfig.Product
                };
            }

            // Either variant is queued and chained to a Content promise in the same way.
            Promise<Content, Error> ret = new Promise<Content, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<Content, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Returns one page of top channels for the given option.
        /// </summary>
        public Promise<PaginatedList, Error> GetTopChannels(PaginatedListOption option) {
            Communication.Galaxie.Request.Implementation.GetTopChannels request = new Communication.Galaxie.Request.Implementation.GetTopChannels {
                Option = option
            };

            Promise<PaginatedList, Error> ret = new Promise<PaginatedList, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<PaginatedList, Error>(ret);

            return ret;
        }

        /// <summary>
        /// The back URL is sent as given. The reply is typed as UserPreferenceCenterData.
        /// </summary>
        public Promise<UserPreferenceCenterData, Error> GetUserPreferenceCenterUri(string backUrl) {
            GetCommunicationPreferenceCenterUrl request = new GetCommunicationPreferenceCenterUrl {
                BackUrl = backUrl
            };

            Promise<UserPreferenceCenterData, Error> ret = new Promise<UserPreferenceCenterData, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<UserPreferenceCenterData, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Uses the same manual bridging as GetNewChannels, but casts the model to Channel.
        /// </summary>
        public Promise<Channel, Error> SaveMetaChannelOptionsSelection(string channelId, MetaChannelCategory[] categories) {
            Promise<Channel, Error> promise = new Promise<Channel, Error>();
            Communication.Galaxie.Request.Implementation.SaveMetaChannelOptionsSelection request = new Communication.Galaxie.Request.Implementation.SaveMetaChannelOptionsSelection {
                ChannelId = channelId,
                Categories = categories
            };
            Promise<DataModel, Error> promise2 = this.requestManager.QueueRequest(request);
            promise2.OnThen += delegate (DataModel model) {
                // A model that is not a Channel makes the cast throw InvalidCastException inside
                // this handler. A null model casts to null.
                promise.Fulfill((Channel)(object)model);
            };
            promise2.OnOtherwise += new Action<Error>(promise.Fail);
            return promise;
        }

        /// <summary>
        /// Every field of the request comes from the caller, including the isPlaying flag. No
        /// configuration values are used.
        /// </summary>
        public Promise<SetLikeStatusAnswer, Error> SetLikeStatus(LikeableType likeableType, string id, LikeStatus likeStatus, string channelId, bool isPlaying) {
            SetLikeStatus request = new SetLikeStatus {
                Id = id,
                LikeStatus = likeStatus,
                LikeableType = likeableType,
                ChannelId = channelId,
                IsPlaying = isPlaying
            };

            Promise<SetLikeStatusAnswer, Error> ret = new Promise<SetLikeStatusAnswer, Error>();
            this.requestManager.QueueRequest(request).ChainResultTo<SetLikeStatusAnswer, Error>(ret);

            return ret;
        }

        /// <summary>
        /// Overridable hook called by Dispose with true. Its body is empty, so this class releases
        /// no resources.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
        }
    }
}
