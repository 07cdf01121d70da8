/*
 * Turns remote queries into promises of the core data models, using local storage as a cache in
 * front of the server. Most public methods follow the same steps. They create a promise, call a
 * method on the injected queries object, parse the communication model in the success handler and
 * fulfill, and pass any error straight through in the failure handler. Several methods first read
 * the data storage and answer from it when the stored item is up to date for the requested data
 * options. Some read storage again once the response arrives, because the stored item may have
 * been removed while the request was in flight. The parameterless overloads take their options
 * from the injected request default values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Data.Model;
using Stingray.UI.Utils;
using communicationModel = Communication.Galaxie.Model;
using CommunicationDataType = Communication.Galaxie.DataType;
using Error = Communication.Galaxie.Model.Error;
using MetaChannelCategory = Communication.Galaxie.Model.MetaChannelCategory;
using StoreAccount = Communication.Galaxie.Model.StoreAccount;
using StoreAvailableProducts = Communication.Galaxie.Model.StoreAvailableProducts;

namespace Galaxie.Core.Service
{
    /// <inheritdoc/>
    internal class RemoteQuery : IRemoteQuery, IDisposable
    {
        /// <summary>
        /// Read by the MyChannels loader, which refuses Free plans, and by the history loader,
        /// which passes the premium state to the tune history query.
        /// </summary>
        private readonly ISubscriptionPlanProvider subscriptionPlan;
        /// <summary>
        /// Local cache consulted before most cached lookups. Several methods ignore the parsers'
        /// return values and build their result from a fresh read of this storage after parsing.
        /// </summary>
        private readonly IDataStorage dataStorage;
        /// <summary>
        /// Used only by the MyChannels loader, to bring local like states in line with the
        /// favorites list the server returns.
        /// </summary>
        private readonly ILikeableStatusStore likeableStatusStore;
        /// <summary>
        /// Used only for navigation logging; every other remote call goes through the queries
        /// field.
        /// </summary>
        private readonly ILogQuery logQuery;
        /// <summary>
        /// A parser is fetched from this factory inside each success handler, so no parser instance
        /// is held between calls.
        /// </summary>
        private readonly Data.ModelParser.IModelParserFactory modelParserFactory;
        /// <summary>
        /// Source of every remote request except navigation logging; each of its methods returns a
        /// promise that this class either returns directly or chains into its own promise.
        /// </summary>
        private readonly IQueries queries;
        /// <summary>
        /// Supplies the data options and paginated list options used by the overloads that take no
        /// options, and by queries whose options callers cannot choose.
        /// </summary>
        private readonly IRequestDefaultValues defaultValues;

        /// <summary>
        /// All seven dependencies are required. A null argument throws ArgumentNullException naming
        /// that parameter, so no method later has to check a field for null.
        /// </summary>
        public RemoteQuery(ISubscriptionPlanProvider subscriptionPlan, IDataStorage dataStorage, ILikeableStatusStore likeableStatusStore, ILogQuery logQuery, Data.ModelParser.IModelParserFactory modelParserFactory, IQueries queries, IRequestDefaultValues defaultValues)
        {
            this.subscriptionPlan = subscriptionPlan ?? throw new ArgumentNullException(nameof(subscriptionPlan));
            this.dataStorage = dataStorage ?? throw new ArgumentNullException(nameof(dataStorage));
            this.likeableStatusStore = likeableStatusStore ?? throw new ArgumentNullException(nameof(likeableStatusStore));
            this.logQuery = logQuery ?? throw new ArgumentNullException(nameof(logQuery));
            this.modelParserFactory = modelParserFactory ?? throw new ArgumentNullException(nameof(modelParserFactory));
            this.queries = queries ?? throw new ArgumentNullException(nameof(queries));
            this.defaultValues = defaultValues ?? throw new ArgumentNullException(nameof(defaultValues));
        }

        /// <summary>
        /// Returned as is: there is no model to parse, so the queries promise is handed to the
        /// caller.
        /// </summary>
        public Promise<StingrayVoid, Error> GalaxieOperatorResetPassword(string email)
        {
            return queries.GalaxieOperatorResetPassword(email);
        }

        /// <summary>
        /// Sends the wrapped communication model of the given list as a one-element array. The
        /// first list of the response is parsed into the same model instance, and that instance is
        /// fulfilled. Any caller already holding the list therefore sees the new page. First
        /// requires the response to contain at least one list.
        /// </summary>
        public Promise<PaginatedList, Error> ChangePage(ChangePageAction action, PaginatedList model)
        {
            var promise = new Promise<PaginatedList, Error>();
            var getResult = queries.ChangePage(action, new communicationModel.PaginatedList[] { model.CommunicationModel });
            getResult.OnThen += (paginatedListCollection) =>
            {
                modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>().Parse(model, paginatedListCollection.Lists.First());
                promise.Fulfill(model);
            };
            getResult.OnOtherwise += (error) =>
            {
                promise.Fail(error);
            };
            return promise;
        }

        /// <summary>
        /// Forwarded unchanged; success carries no value, so no parsing is needed.
        /// </summary>
        public Promise<StingrayVoid, Error> AuthenticateDeviceQrCode(string qrCode)
        {
            return queries.AuthenticateDeviceQrCode(qrCode);
        }

        /// <summary>
        /// Only the category's Key goes to the server, not the category object itself.
        /// </summary>
        public Promise<StingrayVoid, Error> ContactUs(ContactUsCategory category, string email, string name, string comment)
        {
            return queries.ContactUs(category.Key, email, name, comment);
        }

        /// <summary>
        /// Requests the channels related to an artist as one metadata list: Channel children of the
        /// Artist parent, using the default artist-channels paging options. Nothing is cached or
        /// read from storage here.
        /// </summary>
        public Promise<PaginatedList, Error> GetArtistRelatedChannels(string artistId)
        {
            var toReturn = new Promise<PaginatedList, Error>();
            var paginatedListOption = defaultValues.DefaultArtistsChannelPaginatedListOption;
            var queryParam = new QueryParam()
            {
                ChildType = CommunicationDataType.Channel,
                PaginatedListOptions = paginatedListOption,
                ParentId = artistId,
                ParentType = CommunicationDataType.Artist
            };

            // A single query parameter is sent, so only the first list of the returned collection
            // is parsed.
            var getResult = queries.GetMetadataLists(new QueryParam[] { queryParam });
            getResult.OnThen += (paginatedListCollection) =>
            {
                var paginatedList = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>().Parse(paginatedListCollection.Lists.First());
                toReturn.Fulfill(paginatedList);
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };
            return toReturn;
        }

        #region UseGetPseudoGenre
        /// <inheritdoc/>
        public Promise<IImmutableList<Category>, Error> GetCategories()
        {
            // Uses the default category data options; the overload below decides between storage
            // and the server.
            return GetCategories(defaultValues.GetCategoriesDataOption);
        }

        /// <inheritdoc/>
        public Promise<IImmutableList<Category>, Error> GetCategories(IEnumerable<DataOption> dataOption)
        {
            // Answers from storage when it holds usable genre data; otherwise loads the genres and
            // returns the whole category list from storage.
            var toReturn = new Promise<IImmutableList<Category>, Error>();

            var storedCategories = dataStorage.GetAllCategories();

            // One up-to-date Genre-kind entry is enough to return every stored category, stale or
            // not. Example: storage holds a stale genre A and a fresh genre B, so the stored list
            // is fulfilled and no request is sent. If no Genre-kind entry exists, the server is
            // always queried.
            if (storedCategories.Any(c => c.Kind == "Genre" && c.IsUpToDate(dataOption)))
                toReturn.Fulfill(storedCategories);
            else
            {
                // The same data options used for the freshness check are sent with the request, so
                // parsed genres should then pass that check.
                var getResult = queries.GetGenres(dataOption);
                getResult.OnThen += (model) =>
                {
                    var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserGenre>();

                    // The parser's return values are not collected. The result comes from reading
                    // storage again below, so it also contains categories that were stored before
                    // this response.
                    foreach (var genre in model.Genres)
                    {
                        parser.Parse(genre);
                    }

                    var result = dataStorage.GetAllCategories();
                    toReturn.Fulfill(result);
                };
                getResult.OnOtherwise += (error) =>
                {
                    toReturn.Fail(error);
                };
            }
            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetChannelHistory(string channelId)
        {
            // Uses the default channel-history paging options.
            return GetChannelHistory(channelId, defaultValues.DefaultChannelHistoryPaginatedListOption);
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetChannelHistory(string channelId, PaginatedListOption paginatedListOption)
        {
            // History is only requested for a channel already in local storage.
            var toReturn = new Promise<PaginatedList, Error>();

            // The channel object itself is not used beyond this existence check; the request is
            // made by id.
            var channel = dataStorage.GetStorable<Channel>(channelId);

            if (channel != null)
            {
                // The caller's paging options go to the server unchanged.
                var getResult = queries.GetChannelHistory(channelId, paginatedListOption);
                getResult.OnThen += (paginatedList) =>
                {
                    // The channel is looked up again once the response arrives. If it left storage
                    // during the request, the call fails with ExpectedDataNotFound and the
                    // response is not parsed.
                    var channelExistWhenRequestCompleted = dataStorage.GetStorable<Channel>(channelId);
                    if (channelExistWhenRequestCompleted != null)
                    {
                        var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();
                        var parsedPaginatedList = parser.Parse(paginatedList);
                        toReturn.Fulfill(parsedPaginatedList);
                    }
                    else
                    {
                        toReturn.Fail(new Error() { ErrorType = ErrorType.ExpectedDataNotFound, Message = "Channel was probably deleted" });
                    }
                };

                getResult.OnOtherwise += (error) =>
                {
                    toReturn.Fail(error);
                };
            }
            else
            {
                // An unknown channel fails at once, before any request is sent, so the failure is
                // delivered without waiting for the network.
                toReturn.Fail(new Error()
                {
                    ErrorType = ErrorType.ExpectedDataNotFound,
                    Message = "RemoteQuery.GetChannelHistory the requested channel don't exist",
                });
            }
            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<Channel, Error> GetChannelInfo(string channelId)
        {
            // Uses the default channel-info data options.
            return GetChannelInfo(channelId, defaultValues.GetChannelInfoDataOption);
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetChannelsByChannelListId(string id)
        {
            // Loads a channel list by id with the default channels paging options. There is no
            // cache check, so each call makes a request.
            var toReturn = new Promise<PaginatedList, Error>();

            var getResult = queries.GetChannelsByChannelListId(id, defaultValues.DefaultChannelsPaginatedListOption);
            getResult.OnThen += (communicationPaginatedList) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();
                var paginatedList = parser.Parse(communicationPaginatedList);
                toReturn.Fulfill(paginatedList);
            };

            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };
            return toReturn;
        }

        /// <summary>
        /// Runs the disposing overload and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty: this class holds nothing to release. A subclass may override it to release its
        /// own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <inheritdoc/>
        public Promise<Channel, Error> GetChannel(string channelId)
        {
            // Unlike GetChannelInfo, this does no freshness check. Any stored channel is returned
            // as is, and only a missing channel is fetched, using the default channel data
            // options.
            var toReturn = new Promise<Channel, Error>();
            var channel = dataStorage.GetStorable<Channel>(channelId);
            if (channel == null)
            {
                var queryResult = queries.GetChannelById(new[] { channelId }, defaultValues.GetDefaultChannelsDataOption);
                queryResult.OnThen += (collection) =>
                {
                    var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserChannel>();
                    // Only the first channel of the returned collection is used; FirstOrDefault
                    // yields null rather than throwing when the collection is empty.
                    var ret = parser.Parse(collection.Channels.FirstOrDefault());
                    toReturn.Fulfill(ret);
                };
                queryResult.OnOtherwise += (error) =>
                {
                    toReturn.Fail(error);
                };
            }
            else
            {
                toReturn.Fulfill(channel);
            }
            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<Channel, Error> GetChannelInfo(string channelId, IEnumerable<DataOption> dataOption)
        {
            // Never fetches a channel that is not in storage; it only refreshes one that is. An
            // unknown id fails with ExpectedDataNotFound.
            var toReturn = new Promise<Channel, Error>();
            var channel = dataStorage.GetStorable<Channel>(channelId);

            if (channel != null)
            {
                // A stored channel that is current for the requested data options is returned
                // without a request.
                if (channel.IsUpToDate(dataOption))
                {
                    toReturn.Fulfill(channel);
                }
                else
                {
                    // A stale channel is fetched again with the caller's data options, so the
                    // parsed result should satisfy this check next time.
                    var queryResult = queries.GetChannelById(new[] { channelId }, dataOption);
                    queryResult.OnThen += (channelCollection) =>
                    {
                        var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserChannel>();
                        // First throws if the response holds no channel, unlike the FirstOrDefault
                        // used when fetching a missing channel.
                        var ret = parser.Parse(channelCollection.Channels.First());
                        toReturn.Fulfill(ret);
                    };
                    queryResult.OnOtherwise += (error) =>
                    {
                        toReturn.Fail(error);
                    };
                }
            }
            else
            {
                toReturn.Fail(new Error()
                {
                    ErrorType = ErrorType.ExpectedDataNotFound,
                    Message = "the requested channel don't exist"
                });
            }

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetChannelTopArtists(string channelId)
        {
            // Without explicit options, the shared helper picks the default top-artists paging
            // options.
            return GetChannelTopInfo(channelId, CommunicationDataType.Artist);
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetChannelTopArtists(string channelId, PaginatedListOption paginatedListOption)
        {
            // The explicit options replace the defaults, and their DataOption drives the cache
            // freshness check.
            return GetChannelTopInfo(channelId, CommunicationDataType.Artist, paginatedListOption);
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetChannelTopTracks(string channelId)
        {
            // Without explicit options, the shared helper picks the default top-tracks paging
            // options.
            return GetChannelTopInfo(channelId, CommunicationDataType.Track);
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetChannelTopTracks(string channelId, PaginatedListOption paginatedListOption)
        {
            // Same path as the top-artists overload, with Track as the child type.
            return GetChannelTopInfo(channelId, CommunicationDataType.Track, paginatedListOption);
        }

        /// <inheritdoc/>
        public Promise<IImmutableList<ContactUsCategory>, Error> GetContactUsCategories()
        {
            // Contact categories are cached by presence only: any stored entry counts, and no
            // freshness check is done.
            var toReturn = new Promise<IImmutableList<ContactUsCategory>, Error>();

            var storedCategories = dataStorage.GetAllContactUsCategories();

            // Only an empty store triggers a request; once categories are stored they are never
            // fetched again by this method.
            if (storedCategories.Any())
                toReturn.Fulfill(storedCategories);
            else
            {
                var getResult = queries.GetContactUsCategories();
                getResult.OnThen += (model) =>
                {
                    var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserContactUsCategory>();

                    // As with genres, parse results are dropped and the list is read back from
                    // storage after parsing.
                    foreach (var contactUsCategory in model.Categories)
                    {
                        parser.Parse(contactUsCategory);
                    }

                    var result = dataStorage.GetAllContactUsCategories();
                    toReturn.Fulfill(result);
                };
                getResult.OnOtherwise += (error) =>
                {
                    toReturn.Fail(error);
                };
            }
            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<IImmutableList<Exclusivities>, Error> GetExclusivities()
        {
            // Uses the default exclusivities data options.
            return this.GetExclusivities(defaultValues.GetExclusivitiesDataOption);
        }

        /// <inheritdoc/>
        public Promise<IImmutableList<Exclusivities>, Error> GetExclusivities(IEnumerable<DataOption> dataOption)
        {
            // The caching rule matches GetCategories, without the kind filter: one up-to-date
            // stored entry returns the whole stored list.
            var toReturn = new Promise<IImmutableList<Exclusivities>, Error>();

            var storedExclusivities = this.dataStorage.GetAllExclusivities();

            if (storedExclusivities.Any(c => c.IsUpToDate(dataOption)))
                toReturn.Fulfill(storedExclusivities);
            else
            {
                var getResult = this.queries.GetExclusivities(dataOption);
                getResult.OnThen += (model) =>
                {
                    var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserExclusivities>();

                    // Each parsed entry is discarded; the fulfilled list comes from the storage
                    // read below.
                    foreach (var exclusivity in model.ExclusivitiesCol)
                    {
                        parser.Parse(exclusivity);
                    }

                    var storeExclusivities = this.dataStorage.GetAllExclusivities();
                    toReturn.Fulfill(storeExclusivities);
                };

                getResult.OnOtherwise += (error) =>
                {
                    toReturn.Fail(error);
                };
            }

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<List<Feature>, Error> GetFeatures(string clientIp, string mobileNetworkName)
        {
            // Features are not cached. The client IP and mobile network name are forwarded
            // unchanged, and the parsed list keeps the response order.
            var toReturn = new Promise<List<Feature>, Error>();

            var getResult = this.queries.GetFeatures(clientIp, mobileNetworkName);
            getResult.OnThen += (model) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserFeature>();
                var features = model.Features.Select(feature => parser.Parse(feature)).ToList();
                toReturn.Fulfill(features);
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<List<CarouselImageItem>, Error> GetCarouselItems(string language)
        {
            // Carousel items are fetched for the given language on each call and parsed in
            // response order.
            var toReturn = new Promise<List<CarouselImageItem>, Error>();

            var getResult = this.queries.GetCarouselItems(language);
            getResult.OnThen += (model) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserCarouselImageItem>();
                var items = model.CarouselImageItems.Select(item => parser.Parse(item)).ToList();
                toReturn.Fulfill(items);
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<Genre, Error> GetGenre(string genreId)
        {
            // Uses the default genre data options.
            return GetGenre(genreId, defaultValues.GetGenreDataOption);
        }

        /// <inheritdoc/>
        public Promise<Genre, Error> GetGenre(string genreId, IEnumerable<DataOption> dataOption)
        {
            // Returns a genre together with its channels. It uses storage when the genre is
            // current and already has channels, fetches channels when it does not, and loads
            // categories first when the genre is unknown.
            var toReturn = new Promise<Genre, Error>();

            var storedGenre = dataStorage.GetStorable<Genre>(genreId);

            if (storedGenre != null)
            {
                // Both conditions must hold. Example: a genre that is up to date but has a
                // Collection count of 0 still goes to the server, because an empty channel list is
                // treated as not loaded.
                if (0 < storedGenre.Collection.Count && storedGenre.IsUpToDate(dataOption))
                {
                    toReturn.Fulfill(storedGenre);
                    // Early return: the stored genre was fulfilled and no request is needed.
                    return toReturn;
                }

                // A stale or empty genre gets its channels from the server; the helper checks
                // again that the genre still exists when the response arrives.
                HookGetGenre(toReturn, genreId, dataOption);
            }
            else
            {
                // An unknown genre id may only mean the categories have not been loaded. OnAlways
                // runs whether that load succeeds or fails, so storage is checked again in both
                // cases. If the genre is still absent, the call fails with ExpectedDataNotFound.
                this.GetCategories().OnAlways += () =>
                {
                    var genre = dataStorage.GetStorable<Genre>(genreId);
                    if (genre != null)
                    {
                        HookGetGenre(toReturn, genreId, dataOption);
                    }
                    else
                    {
                        toReturn.Fail(new Error()
                        {
                            ErrorType = ErrorType.ExpectedDataNotFound,
                            Message = "the requested genre don't exist"
                        });
                    }
                };
            }

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetMyHistoryDetail(string tuneEventDetailId)
        {
            // Uses the default history-detail paging options.
            return this.GetMyHistoryDetail(tuneEventDetailId, this.defaultValues.DefaultMyHistoryDetailPaginatedListOption);
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetMyHistoryDetail(string tuneEventDetailId, PaginatedListOption paginatedListOption)
        {
            // Fetches the detail list of one tune history entry with no storage lookup; the
            // caller's paging options are forwarded unchanged.
            var toReturn = new Promise<PaginatedList, Error>();
            var getResult = queries.GetProfileTuneHistoryDetail(tuneEventDetailId, paginatedListOption);
            getResult.OnThen += (communicationPaginatedList) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();
                var paginatedList = parser.Parse(communicationPaginatedList);
                toReturn.Fulfill(paginatedList);
            };

            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };
            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetNextPage(PaginatedList model)
        {
            // Unlike ChangePage, which parses the new page into the model in place, this uses the
            // concatenating parser and fulfills with whatever that parser returns.
            var promise = new Promise<PaginatedList, Error>();
            var getResult = queries.ChangePage(ChangePageAction.Next, new communicationModel.PaginatedList[] { model.CommunicationModel });
            getResult.OnThen += (paginatedListCollection) =>
            {
                // Reassigning the captured parameter changes only this closure's variable; the
                // caller gets the new list through the promise.
                model = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedListConcat>().Parse(model, paginatedListCollection.Lists.First());
                promise.Fulfill(model);
            };
            getResult.OnOtherwise += (error) =>
            {
                promise.Fail(error);
            };
            return promise;
        }

        /// <inheritdoc/>
        public Promise<ProviderListCollection, Error> GetAutoDetectedProviderList(string clientIp, string mobileNetworkName)
        {
            // Goes through the shared provider-list helper with the auto-detect flag set, so the
            // client IP and mobile network name reach the server.
            return GetGenericProviderList(this.defaultValues.GetAutoDetectedProviderDataOption, true, clientIp, mobileNetworkName);
        }

        /// <inheritdoc/>
        public Promise<Content, Error> GetPrivacyPolicy()
        {
            // The privacy policy is fetched on every call and parsed into a Content model; nothing
            // is stored or reused here.
            var toReturn = new Promise<Content, Error>();

            var getResult = queries.GetPrivacyPolicy();
            getResult.OnThen += (content) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserContent>();
                toReturn.Fulfill(parser.Parse(content));
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<Provider, Error> GetProviderById(string id)
        {
            // Uses the default provider data options.
            return this.GetProviderById(id, this.defaultValues.GetProviderDataOption);
        }

        /// <inheritdoc/>
        public Promise<Provider, Error> GetProviderById(string id, IEnumerable<DataOption> dataOption)
        {
            // Providers are never read from storage by this method; each call queries by id.
            var toReturn = new Promise<Provider, Error>();

            var getResult = queries.GetProviderById(id, dataOption);
            getResult.OnThen += (model) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserProvider>();
                toReturn.Fulfill(parser.Parse(model));
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<ProviderListCollection, Error> GetProviderList()
        {
            // Uses the same default provider data options as the single-provider lookups.
            return this.GetProviderList(defaultValues.GetProviderDataOption);
        }

        /// <inheritdoc/>
        public Promise<ProviderListCollection, Error> GetProviderList(IEnumerable<DataOption> dataOption)
        {
            // The auto-detect flag is false, so the IP and network arguments keep their null
            // defaults and the plain provider-list query is used.
            return GetGenericProviderList(dataOption, false);
        }

        /// <inheritdoc/>
        public Promise<Provider, Error> GetProviderWithSession()
        {
            // Uses the default provider data options.
            return this.GetProviderWithSession(defaultValues.GetProviderDataOption);
        }

        /// <inheritdoc/>
        public Promise<Provider, Error> GetProviderWithSession(IEnumerable<DataOption> dataOption)
        {
            // Asks for the provider tied to the current session; the response is parsed exactly
            // like a provider looked up by id.
            var toReturn = new Promise<Provider, Error>();

            var getResult = queries.GetProviderWithSession(dataOption);
            getResult.OnThen += (model) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserProvider>();
                toReturn.Fulfill(parser.Parse(model));
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PseudoGenre, Error> GetPseudo(string id)
        {
            // Uses the default channels data options, so every pseudo genre is checked against
            // those options.
            return GetPseudo(id, defaultValues.GetDefaultChannelsDataOption);
        }

        /// <inheritdoc/>
        public Promise<PseudoGenre, Error> GetPseudo(string id, IEnumerable<DataOption> dataOption)
        {
            // Only four ids are recognised. Each maps to a loader that checks the stored pseudo
            // genre of the same id and refreshes it when stale. MyChannels also passes its id as
            // the storage key and Channel as the likeable type.
            switch (id)
            {
                case "MostPopular":
                    return GetTopChannels(dataOption);
                case "MyHistory":
                    return GetMyHistory(dataOption);
                case "MyChannels":
                    return GetMyChannels(dataOption, id, LikeableType.Channel);
                case "NewChannels":
                    return GetNewChannels(dataOption);
                default:
                    // An unknown id throws here, synchronously, instead of returning a failed
                    // promise, so callers must catch the exception.
                    throw new ArgumentException("RemoteQuery.GetPseudo: invalid pseudo ID");
            }
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetRecommendations()
        {
            // Uses the default recommendations paging options.
            return this.GetRecommendations(defaultValues.DefaultRecommendationsPaginatedListOption);
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetRecommendations(PaginatedListOption paginatedListOption)
        {
            // Recommendations are not cached; every call sends the paging options and parses the
            // single returned list.
            var toReturn = new Promise<PaginatedList, Error>();
            var getResult = queries.GetRecommendations(paginatedListOption);
            getResult.OnThen += (communicationPaginatedList) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();
                var paginatedList = parser.Parse(communicationPaginatedList);
                toReturn.Fulfill(paginatedList);
            };

            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };
            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetRelatedChannels(string channelId)
        {
            // Requests Related children of a Channel parent with the channel-filter paging
            // options. Unlike the top-info helper, it does not require the channel to be in
            // storage.
            var toReturn = new Promise<PaginatedList, Error>();

            var paginatedListOption = this.defaultValues.DefaultChannelFilterPaginatedListOption;
            var queryParam = new QueryParam()
            {
                ChildType = CommunicationDataType.Related,
                PaginatedListOptions = paginatedListOption,
                ParentId = channelId,
                ParentType = CommunicationDataType.Channel
            };

            var getResult = this.queries.GetMetadataLists(new QueryParam[] { queryParam });
            getResult.OnThen += (paginatedListCollection) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();

                // Only the first list is used; one query parameter was sent.
                var paginatedList = parser.Parse(paginatedListCollection.Lists.First());
                toReturn.Fulfill(paginatedList);
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<SearchResultCollection, Error> GetSearchResult(string searchText, SearchItemType searchItemType, List<SearchDataMatcherType> dataMatcherTypes = null)
        {
            // Wraps the single item type in a one-element list. The matcher list, null by default,
            // is passed through unchanged.
            return GetSearchResult(searchText, new List<SearchItemType> { searchItemType }, dataMatcherTypes);
        }

        /// <inheritdoc/>
        public Promise<SearchResultCollection, Error> GetSearchResult(string searchText, List<SearchItemType> searchItemTypes, List<SearchDataMatcherType> dataMatcherTypes)
        {
            // Search always uses the default search paging options; callers choose only the text,
            // the item types and the matchers.
            var toReturn = new Promise<SearchResultCollection, Error>();

            var queryResult = queries.GetSearchResult(searchText, this.defaultValues.DefaultSearchPaginatedListOption, searchItemTypes, dataMatcherTypes);
            queryResult.OnThen += (searchResultCollection) =>
            {
                var result = new SearchResultCollection();

                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();
                var paginatedLists = new List<PaginatedList>();

                // Each returned list is parsed in response order. A response with no lists still
                // fulfills, with an empty collection.
                foreach (var communicationModel in searchResultCollection.PaginatedLists)
                {
                    paginatedLists.Add(parser.Parse(communicationModel));
                }
                // The parsed lists are stored as an immutable list, so consumers of the result
                // cannot add or remove pages.
                result.Collection = paginatedLists.ToImmutableList();

                toReturn.Fulfill(result);
            };
            queryResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };
            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<ServerInfo, Error> GetServerInfo()
        {
            // Server info is fetched on every call and parsed; nothing here keeps a copy.
            var toReturn = new Promise<ServerInfo, Error>();
            var getResult = this.queries.GetServerInfo();
            getResult.OnThen += (newServerInfo) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserServerInfo>();
                var parsedServerInfo = parser.Parse(newServerInfo);
                toReturn.Fulfill(parsedServerInfo);
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<communicationModel.ShareText, Error> GetShareText(string channelId)
        {
            // Returns the communication model directly, with no parsing into a core model.
            return queries.GetShareText(channelId);
        }

        /// <inheritdoc/>
        public Promise<SkipLimitConfiguration, Error> GetSkipLimitConfiguration()
        {
            // The skip limit configuration is fetched on every call and parsed; no stored copy is
            // checked first.
            var toReturn = new Promise<SkipLimitConfiguration, Error>();
            var getResult = this.queries.GetSkipLimitConfiguration();
            getResult.OnThen += (newSkipLimitConfiguration) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserSkipLimitConfiguration>();
                var parsedSkipLimitConfiguration = parser.Parse(newSkipLimitConfiguration);
                toReturn.Fulfill(parsedSkipLimitConfiguration);
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<List<Track>, Error> GetSongs(IEnumerable<string> channelIds)
        {
            // All channel ids go in one request with the default songs options, and the tracks are
            // parsed in response order.
            var toReturn = new Promise<List<Track>, Error>();

            var options = this.defaultValues.DefaultGetSongsOption;
            var getResult = this.queries.GetSongs(channelIds, options);
            getResult.OnThen += (model) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserTrack>();
                var tracks = model.Tracks.Select(track => parser.Parse(track)).ToList();
                toReturn.Fulfill(tracks);
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<Content, Error> GetTermsAndConditions()
        {
            // Same flow as the privacy policy: fetched on every call and parsed into a Content
            // model.
            var toReturn = new Promise<Content, Error>();

            var getResult = queries.GetTermsAndConditions();
            getResult.OnThen += (content) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserContent>();
                toReturn.Fulfill(parser.Parse(content));
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<UserPreferenceCenter, Error> GetUserPreferenceCenterUri(string backUrl)
        {
            // The back URL is forwarded unchanged, and the response is parsed into a
            // preference-center model.
            var toReturn = new Promise<UserPreferenceCenter, Error>();

            var getResult = this.queries.GetUserPreferenceCenterUri(backUrl);
            getResult.OnThen += response =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserUserPreferenceCenter>();
                toReturn.Fulfill(parser.Parse(response));
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<StingrayVoid, Error> LogNavigationEvent(IEnumerable<LogItem> logItems)
        {
            // Delegated to the log query object rather than the general queries; its promise is
            // returned unchanged.
            return logQuery.LogNavigationEvent(logItems);
        }

        /// <inheritdoc/>
        public Promise<Channel, Error> SaveMetaChannelOptionsSelection(string channelId, MetaChannelCategory[] categories)
        {
            // The server answers the saved selection with the updated channel, which is parsed and
            // returned. Storage is not consulted before the call.
            var toReturn = new Promise<Channel, Error>();

            var queryResult = this.queries.SaveMetaChannelOptionsSelection(channelId, categories);
            queryResult.OnThen += (channel) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserChannel>();
                var ret = parser.Parse(channel);
                toReturn.Fulfill(ret);
            };
            queryResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<SectionItemList, Error> GetItemSection(string pageID, string sectionID)
        {
            // Both ids are forwarded unchanged, and the returned section is parsed without any
            // storage lookup.
            var toReturn = new Promise<SectionItemList, Error>();

            var queryResult = this.queries.GetItemSection(pageID, sectionID);
            queryResult.OnThen += (sectionItemList) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserSectionItemList>();
                var ret = parser.Parse(sectionItemList);
                toReturn.Fulfill(ret);
            };
            queryResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PageCollection, Error> GetPageStructure(string pageID)
        {
            // The page structure is fetched by page id on every call and parsed into a page
            // collection.
            var toReturn = new Promise<PageCollection, Error>();

            var queryResult = this.queries.GetPageStructure(pageID);
            queryResult.OnThen += (collection) =>
            {
                var parser = this.modelParserFactory.GetParser<Data.ModelParser.ModelParserPageCollection>();
                var ret = parser.Parse(collection);
                toReturn.Fulfill(ret);
            };
            queryResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }
        #endregion

        #region Private according UseGetPseudoGenre
        /// <summary>
        /// Shared by the top-artists and top-tracks methods. The requested data type selects both
        /// the default paging options and the channel property used as a cache. Any type other than
        /// Artist is treated as Track.
        /// </summary>
        private Promise<PaginatedList, Error> GetChannelTopInfo(string channelId, CommunicationDataType wantedData, PaginatedListOption? paginatedListOption = null)
        {
            var isTopArtists = wantedData == CommunicationDataType.Artist;
            // Caller options win. Otherwise the defaults depend on the type, for example Artist
            // takes the top-artists defaults.
            var option = paginatedListOption ?? (isTopArtists ? this.defaultValues.DefaultChannelTopArtistsPaginatedListOption : this.defaultValues.DefaultChannelTopTracksPaginatedListOption);
            // Options without DataOption are checked against an empty set of data options rather
            // than null.
            var dataOption = option.DataOption ?? new DataOption[0];

            var toReturn = new Promise<PaginatedList, Error>();
            // Like GetChannelHistory, the channel must already be stored, or the call fails before
            // any request.
            var channel = dataStorage.GetStorable<Channel>(channelId);

            if (channel != null)
            {
                var paginatedList = isTopArtists ? channel.TopArtists : channel.TopTracks;
                // The cached list is used only if it exists, has at least one result and is
                // current. Example: a TopTracks list with NbrResult 0 is fetched again even if it
                // is up to date.
                if (paginatedList != null && 0 < paginatedList.NbrResult && paginatedList.IsUpToDate(dataOption))
                {
                    toReturn.Fulfill(paginatedList);
                }
                else
                {
                    var queryParam = new QueryParam()
                    {
                        ChildType = isTopArtists ? CommunicationDataType.Artist : CommunicationDataType.Track,
                        PaginatedListOptions = option,
                        ParentId = channelId,
                        ParentType = CommunicationDataType.Channel
                    };

                    // One query parameter is sent, so the first list of the response is the
                    // requested one.
                    var getResult = queries.GetMetadataLists(new QueryParam[] { queryParam });
                    getResult.OnThen += (paginatedListCollection) =>
                    {
                        // Looked up again because the channel may have been removed while the
                        // request was pending.
                        var channelExistWhenRequestCompleted = dataStorage.GetStorable<Channel>(channelId);
                        if (channelExistWhenRequestCompleted != null)
                        {
                            var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();
                            var detail = parser.Parse(paginatedListCollection.Lists.First());

                            // The parsed list is written back onto the stored channel, so the next
                            // call with the same options can be answered from the cache check
                            // above.
                            if (isTopArtists)
                            {
                                channelExistWhenRequestCompleted.TopArtists = detail;
                            }
                            else
                            {
                                channelExistWhenRequestCompleted.TopTracks = detail;
                            }

                            toReturn.Fulfill(detail);
                        }
                        else
                        {
                            toReturn.Fail(new Error() { ErrorType = ErrorType.ExpectedDataNotFound, Message = "Channel was probably deleted" });
                        }
                    };
                    getResult.OnOtherwise += (error) =>
                    {
                        toReturn.Fail(error);
                    };
                }
            }
            else
            {
                toReturn.Fail(new Error()
                {
                    ErrorType = ErrorType.ExpectedDataNotFound,
                    Message = "RemoteQuery.GetChannelTopInfo the requested channel don't exist"
                });
            }

            return toReturn;
        }

        /// <summary>
        /// Serves both provider-list methods: the flag selects auto-detected operators, which use
        /// the IP and network name, or the plain provider list. Both results are parsed the same
        /// way.
        /// </summary>
        private Promise<ProviderListCollection, Error> GetGenericProviderList(IEnumerable<DataOption> dataOption, bool isAutoDetectedProviderRequest, string clientIp = null, string mobileNetworkName = null)
        {
            var toReturn = new Promise<ProviderListCollection, Error>();

            var getResult = isAutoDetectedProviderRequest ? queries.GetAutoDetectedOperators(dataOption, clientIp, mobileNetworkName) : queries.GetProviderList(dataOption);
            getResult.OnThen += (model) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserProviderListCollection>();
                toReturn.Fulfill(parser.Parse(model));
            };
            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <summary>
        /// Loads the liked items for the given pseudo genre. It requires a non-Free subscription
        /// plan and refreshes the stored list only when it is stale.
        /// </summary>
        private Promise<PseudoGenre, Error> GetMyChannels(IEnumerable<DataOption> dataOption, string pseudoId, LikeableType likeableType)
        {
            var toReturn = new Promise<PseudoGenre, Error>();

            if (this.subscriptionPlan.SubscriptionPlan != SubscriptionPlan.Free)
            {
                var storedPseudoGenre = this.dataStorage.GetStorable<PseudoGenre>(pseudoId);
                // The stored pseudo genre is dereferenced without a null check, so an entry for
                // this id is expected in storage.
                if (storedPseudoGenre.IsUpToDate(dataOption))
                    toReturn.Fulfill(storedPseudoGenre);
                else
                {
                    // The caller's data options are set on the default MyChannels paging options
                    // before they are sent.
                    var paginatedListOption = this.defaultValues.DefaultMyChannelsPaginatedListOption;
                    paginatedListOption.DataOption = dataOption;
                    // Only items of the given likeable type with Like status are requested as
                    // favorites.
                    var getResult = queries.GetFavorites(new LikeableType[] { likeableType }, LikeStatus.Like, paginatedListOption);
                    getResult.OnThen += (paginatedList) =>
                    {
                        // Read from storage again after the response, for the same reason given in
                        // the pseudo genre helper below.
                        var pseudo = this.dataStorage.GetStorable<PseudoGenre>(pseudoId);

                        // Local like states are synced from the returned list before it is parsed
                        // into the pseudo genre's list.
                        likeableStatusStore.SynchWithLocalValue(likeableType, LikeStatus.Like, paginatedList);
                        // Parsed into the stored pseudo genre's own list, and the pseudo genre
                        // itself is fulfilled rather than a new list.
                        this.modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>().Parse(pseudo.List, paginatedList);
                        toReturn.Fulfill(pseudo);
                    };

                    getResult.OnOtherwise += (error) =>
                    {
                        toReturn.Fail(error);
                    };
                }
            }
            else
            {
                // Free plans fail at once with UnexpectedSubscriptionPlan, and no request is sent.
                toReturn.Fail(new Error()
                {
                    ErrorType = ErrorType.UnexpectedSubscriptionPlan,
                    Message = "need to have a valid subscriptionPln",
                });
            }

            return toReturn;
        }

        private Promise<PseudoGenre, Error> GetMyHistory(IEnumerable<DataOption> dataOption)
        {
            // The requested data options are set on the default history paging options, so the
            // query carries the same options used for the freshness check.
            var paginatedListOption = this.defaultValues.DefaultMyHistoryPaginatedListOption;
            paginatedListOption.DataOption = dataOption;

            // The query is wrapped in a delegate so it runs only if the stored MyHistory pseudo
            // genre is stale.
            return GetPseudoGenre<PseudoGenre>(dataOption, "MyHistory", () => this.queries.GetProfileTuneHistory(paginatedListOption, true, false, subscriptionPlan.IsPremium()));
        }

        private Promise<PseudoGenre, Error> GetNewChannels(IEnumerable<DataOption> dataOption)
        {
            // Same preparation as the history loader, using the new-channels paging defaults.
            var paginatedListOption = this.defaultValues.DefaultNewChannelsPaginatedListOption;
            paginatedListOption.DataOption = dataOption;

            // Stored under the NewChannels id; the query runs only when that entry is stale.
            return GetPseudoGenre<PseudoGenre>(dataOption, "NewChannels", () => this.queries.GetNewChannels(paginatedListOption));
        }

        private Promise<PseudoGenre, Error> GetPseudoGenre<T>(IEnumerable<DataOption> dataOption,
                                                              string storableId,
                                                              Func<Promise<communicationModel.PaginatedList, Error>> getPaginatedList)
                                                              where T : PseudoGenre
        {
            // T only chooses the type used for the storage lookup; the promise is always typed as
            // the PseudoGenre base.
            var toReturn = new Promise<PseudoGenre, Error>();
            var pseudoGenre = dataStorage.GetStorable<T>(storableId);

            // The stored entry is not null-checked; a current one is returned without calling the
            // delegate.
            if (pseudoGenre.IsUpToDate(dataOption))
                toReturn.Fulfill(pseudoGenre);
            else
            {
                // The delegate is invoked only here, so the request is never sent for a current
                // entry.
                var queryResult = getPaginatedList();
                queryResult.OnThen += (paginatedList) =>
                {
                    // I refresh the pseudoGenre to be sure the reference was not cleared while waiting the answer.
                    // I don t returned paginatedList because when page list reach the tail, most of the time the result
                    // return everything in the list. and so, data storage NbrResult is updated, but not the returned list.
                    var updatingPseudoGenre2 = dataStorage.GetStorable<T>(storableId);
                    // Parses into the list of the freshly read pseudo genre rather than building a
                    // new list, so the stored entry is what gets updated.
                    modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>().Parse(updatingPseudoGenre2.List, paginatedList);

                    toReturn.Fulfill(updatingPseudoGenre2);
                };
                queryResult.OnOtherwise += (error) =>
                {
                    toReturn.Fail(error);
                };
            }

            return toReturn;
        }

        private Promise<PseudoGenre, Error> GetTopChannels(IEnumerable<DataOption> dataOption)
        {
            // The data options are set on the top-channels paging defaults, as in the other pseudo
            // genre loaders.
            var paginatedListOption = this.defaultValues.DefaultTopChannelsPaginatedListOption;
            paginatedListOption.DataOption = dataOption;

            // Uses TopChannels as the stored type under the MostPopular id, while the returned
            // promise is typed as PseudoGenre.
            return GetPseudoGenre<TopChannels>(dataOption, "MostPopular", () => this.queries.GetTopChannels(paginatedListOption));
        }
        #endregion

        /// <inheritdoc/>
        public Promise<StoreAccount, Error> GetStoreAccount(StoreType store)
        {
            // The store account is passed through as the communication model; no parser is
            // involved.
            var toReturn = new Promise<StoreAccount, Error>();
            var getResult = this.queries.GetStoreAccount(store);
            getResult.OnThen += content =>
            {
                toReturn.Fulfill(content);
            };
            getResult.OnOtherwise += error =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<StoreAvailableProducts, Error> GetStoreAvailableProducts()
        {
            // Like the store account, the products come back as the communication model without
            // parsing.
            var toReturn = new Promise<StoreAvailableProducts, Error>();
            var getResult = this.queries.GetStoreAvailableProducts();
            getResult.OnThen += content =>
            {
                toReturn.Fulfill(content);
            };
            getResult.OnOtherwise += error =>
            {
                toReturn.Fail(error);
            };

            return toReturn;
        }

        /// <inheritdoc/>
        public Promise<PaginatedList, Error> GetAllStandardChannels()
        {
            // Fetches every standard channel with the default paging options on each call; no
            // storage check is made.
            var toReturn = new Promise<PaginatedList, Error>();
            var getResult = this.queries.GetAllStandardChannels(this.defaultValues.DefaultAllStandardChannelsPaginatedListOption);
            getResult.OnThen += (communicationPaginatedList) =>
            {
                var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserPaginatedList>();
                var paginatedList = parser.Parse(communicationPaginatedList);
                toReturn.Fulfill(paginatedList);
            };

            getResult.OnOtherwise += (error) =>
            {
                toReturn.Fail(error);
            };
            return toReturn;
        }

        /// <summary>
        /// Fills a genre's channel list from the server and settles the given promise, which
        /// belongs to the calling GetGenre.
        /// </summary>
        private void HookGetGenre(Promise<Genre, Error> hookPromise, string genreId, IEnumerable<DataOption> dataOption)
        {
            var queryResult = queries.GetChannelsByGenre(genreId, dataOption);
            queryResult.OnThen += (channelCollection) =>
            {
                // Looked up again because the genre may have left storage while the request was
                // pending.
                var revalidatedGenre = dataStorage.GetStorable<Genre>(genreId);
                if (revalidatedGenre != null)
                {
                    var channels = new List<Channel>();

                    var parser = modelParserFactory.GetParser<Data.ModelParser.ModelParserChannel>();
                    foreach (var communicationChannel in channelCollection.Channels)
                    {
                        channels.Add(parser.Parse(communicationChannel));
                    }
                    // The genre's Collection is replaced as a whole with the parsed channels, in
                    // response order, rather than merged with the previous channels.
                    revalidatedGenre.Collection = channels.ToImmutableList();
                    hookPromise.Fulfill(revalidatedGenre);
                }
                else
                {
                    // A genre that vanished during the request fails with CouldNotFulfillRequest.
                    // A genre that was never found fails with ExpectedDataNotFound in GetGenre
                    // instead.
                    var error = new Error() { ErrorType = ErrorType.CouldNotFulfillRequest, Message = "Couldn't get the channel list, the genre was null." };
                    hookPromise.Fail(error);
                }
            };
            queryResult.OnOtherwise += (error) =>
            {
                hookPromise.Fail(error);
            };
        }
    }
}
