/*
 * Adapts remote queries into CarItem lists for the car screens. Most methods wrap a remote promise
 * in a new one that is fulfilled with the CarDataConverter output and fails with the remote error
 * unchanged. Filter browsing keeps state: GetChannelFilterCategories caches the category
 * collection, and GetChannelFilterTags and GetFilteredChannels look categories and tags up in that
 * cache, so categories must be fetched first. Search resolves to the id of the first channel
 * found.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Galaxie.Core.ServerLogs;
using Stingray.UI.Logging;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using ChannelFilterCategoryCollection = Galaxie.Core.Data.Model.ChannelFilterCategoryCollection;
using ChannelFilterTag = Galaxie.Core.Data.Model.ChannelFilterTag;
using PaginatedList = Galaxie.Core.Data.Model.PaginatedList;

namespace Galaxie.Core.Auto
{
    public class CarRequestManager : ICarRequestManager
    {
        private readonly IChannelFilterManager channelFilterManager;
        private readonly IChannelFilterQuery channelFilterQuery;
        private readonly IRemoteQuery remoteQuery;

        /// <summary>
        /// This is null until a category fetch succeeds, and the tag and filter lookups dereference
        /// it.
        /// </summary>
        private ChannelFilterCategoryCollection channelFilterCategoryCollection;

        public CarRequestManager(IRemoteQuery remoteQuery, IChannelFilterQuery channelFilterQuery, ILogEvents logEvents)
        {
            this.remoteQuery = remoteQuery ?? throw new ArgumentNullException(nameof(remoteQuery));
            this.channelFilterQuery = channelFilterQuery ?? throw new ArgumentNullException(nameof(channelFilterQuery));
            // logEvents is not null-checked here; it only goes to the filter manager this class
            // creates.
            this.channelFilterManager = new ChannelFilterManager(logEvents);
        }

        public Promise<IList<CarItem>, Error> GetChannelFilterCategories()
        {
            var promise = new Promise<IList<CarItem>, Error>();

            var filers = this.channelFilterQuery.GetChannelFilterCategoryTags(null, ChannelFilterType.Regular);
            filers.OnThen += (collection) =>
            {
                // Each successful fetch overwrites the cache that later tag and filter lookups
                // read.
                this.channelFilterCategoryCollection = collection;
                promise.Fulfill(CarDataConverter.ConvertChannelFilterCategoriesItems(collection));
            };

            filers.OnOtherwise += (error) =>
            {
                promise.Fail(error);
            };

            return promise;
        }

        /// <summary>
        /// Answered from the cache without a remote call. An unknown category id fails at once with
        /// a blank Error.
        /// </summary>
        public Promise<IList<CarItem>, Error> GetChannelFilterTags(string mediaID)
        {
            var promise = new Promise<IList<CarItem>, Error>();

            var categoryId = MediaIDHelper.ExtractCategoryId(mediaID);
            foreach (var channelFilterCategory in this.channelFilterCategoryCollection.ChannelFilterCategories)
            {
                if (channelFilterCategory.Id == categoryId)
                {
                    promise.Fulfill(CarDataConverter.ConvertChannelFilterCategoryTags(mediaID,
                        channelFilterCategory.ChannelFilterTags));
                    return promise;
                }
            }

            promise.Fail(new Error());
            return promise;
        }

        public Promise<IList<CarItem>, Error> GetExclusivities()
        {
            var promise = new Promise<IList<CarItem>, Error>();

            var exclusivities = this.remoteQuery.GetExclusivities();
            exclusivities.OnThen += list =>
            {
                promise.Fulfill(CarDataConverter.ConvertExclusivitiesItems(list));
            };
            exclusivities.OnOtherwise += error =>
            {
                promise.Fail(error);
            };

            return promise;
        }

        /// <summary>
        /// The last element of the media id's hierarchy is taken as the filter id and looked up in
        /// the cache. A tag with children yields its child tags unless SameAsParent holds for the
        /// media id; otherwise the channels for that single tag are requested.
        /// </summary>
        public Promise<IList<CarItem>, Error> GetFilteredChannels(string mediaID)
        {
            var promise = new Promise<IList<CarItem>, Error>();

            var hierarchy = MediaIDHelper.GetHierarchy(mediaID);
            string categoryId = MediaIDHelper.ExtractCategoryId(mediaID);
            // A null hierarchy gives a null filterId, which matches no tag, so the promise fails.
            string filterId = hierarchy?.Last();

            var filterTag = this.FindChannelFilterTag(categoryId, filterId);
            if (filterTag != null)
            {
                if (filterTag.HasChildren() && !MediaIDHelper.SameAsParent(mediaID))
                {
                    promise.Fulfill(CarDataConverter.ConvertChannelFilterChildCategoryTags(mediaID, filterTag));
                }
                else
                {
                    ImmutableList<ChannelFilterTag> tags = ImmutableList.Create(filterTag);
                    List<string> strings = new List<string>()
                    {
                        filterId
                    };
                    // The filter manager is given the selected tag before the channel query is
                    // issued.
                    channelFilterManager.SetTags(tags);
                    
                    var filters = this.channelFilterQuery.GetFilteredChannels(strings, ChannelFilterType.Regular);
                    filters.OnThen += collection =>
                    {
                        promise.Fulfill(CarDataConverter.ConvertFilteredChannelsItems(mediaID, collection));
                    };
                    filters.OnOtherwise += error =>
                    {
                        promise.Fail(error);
                    };
                }
            }
            else
            {
                promise.Fail(new Error());
            }

            return promise;
        }

        public Promise<IList<CarItem>, Error> GetMostPopular()
        {
            // Each pseudo-category getter differs only in the category key sent to the remote
            // query and the converter.
            return this.GetPseudoItems("MostPopular");
        }

        public Promise<IList<CarItem>, Error> GetMyChannels()
        {
            return this.GetPseudoItems("MyChannels");
        }

        public Promise<IList<CarItem>, Error> GetMyHistory()
        {
            return this.GetPseudoItems("MyHistory");
        }

        public Promise<IList<CarItem>, Error> GetNewReleases()
        {
            // NewReleases maps to the "NewChannels" key.
            return this.GetPseudoItems("NewChannels");
        }

        public Promise<IList<CarItem>, Error> GetRecommendations()
        {
            Promise<IList<CarItem>, Error> promise = new Promise<IList<CarItem>, Error>();
            Stingray.UI.Utils.Promise<PaginatedList, Error> recommendations = this.remoteQuery.GetRecommendations();

            recommendations.OnThen += list =>
            {
                promise.Fulfill(CarDataConverter.ConvertRecommendationsItems(list));
            };
            
            recommendations.OnOtherwise += error =>
            {
                promise.Fail(error);
            };

            return promise;
        }

        /// <summary>
        /// Searches channels only, with prefix matching, and resolves to the id of the first
        /// CHANNEL item across all result pages. Results with no channel fail with a blank Error.
        /// </summary>
        public Promise<string, Error> Search(string searchText)
        {
            var promise = new Promise<string, Error>();

            List<SearchItemType> searchItemTypes = new List<SearchItemType>()
            {
                SearchItemType.Channel
            };
            
            List<SearchDataMatcherType> searchDataMatcherTypes = new List<SearchDataMatcherType>()
            {
                SearchDataMatcherType.PREFIX
            };
            
            var searchResult = 
                this.remoteQuery.GetSearchResult(searchText, searchItemTypes, searchDataMatcherTypes);
            
            searchResult.OnThen += (searchResultCollection) =>
            {
                foreach (var paginatedList in searchResultCollection.Collection)
                {
                    foreach (var item in paginatedList.Collection)
                    {
                        if (item.DataType == DataType.CHANNEL)
                        {
                            var channel = (Channel) item.Data;
                            Logs.Debug("GalaxieAutoManager.OnSearchResult: Playing: " + channel.Name, "galaxie_auto");
                            promise.Fulfill(channel.Id);
                            // The return leaves the handler so the promise is not also failed
                            // after it has been fulfilled.
                            return;
                        }
                    }
                }

                promise.Fail(new Error());
            };
            searchResult.OnOtherwise += error =>
            {
                // The flag is true when the error is NOT_SIGNIN or INVALID_TOKEN, and such errors
                // are replaced with a CAR_SIGNIN error; any other error passes through.
                bool notSignInError = error.ErrorType == ErrorType.NOT_SIGNIN ||
                                      error.ErrorType == ErrorType.INVALID_TOKEN;

                promise.Fail(notSignInError
                    ? new Error() {ErrorType = ErrorType.CAR_SIGNIN}
                    : error);
            };

            return promise;
        }

        /// <summary>
        /// Searches only the first category whose id matches, and within it each tag and then that
        /// tag's direct children, one level deep. It returns the first id match and null otherwise.
        /// </summary>
        private ChannelFilterTag FindChannelFilterTag(string categoryId, string filterId)
        {
            foreach (var channelFilterCategory in channelFilterCategoryCollection.ChannelFilterCategories)
            {
                if (channelFilterCategory.Id == categoryId)
                {
                    foreach (var tag in channelFilterCategory.ChannelFilterTags)
                    {
                        if (tag.Id == filterId)
                        {
                            return tag;
                        }

                        foreach (var child in tag.Children)
                        {
                            if (child.Id == filterId)
                            {
                                return child;
                            }
                        }
                    }

                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// The same key is sent to the remote pseudo query and passed to the converter along with
        /// the result.
        /// </summary>
        private Promise<IList<CarItem>, Error> GetPseudoItems(string categoryType)
        {
            var promise = new Promise<IList<CarItem>, Error>();
            var remote = this.remoteQuery.GetPseudo(categoryType);

            remote.OnThen += (genre) =>
            {
                promise.Fulfill(CarDataConverter.ConvertPseudoCategoryItems(categoryType, genre));
            };
            remote.OnOtherwise += (error) =>
            {
                promise.Fail(error);
            };

            return promise;
        }
    }
}
