/*
 * Turns channel-filter categories and tags, channel lists, recommendations and service errors into
 * flat lists of CarItem for car browse screens. Each converter walks its source once and emits one
 * CarItem per entry. MediaIDHelper builds each MediaID from a parent path and the entry's id, so a
 * deeper level can be encoded under the level above it. Categories and tags become Navigation
 * items with a navigation type, while channels become Channel items with a description and icon
 * URL. The methods are static and keep no state, so they can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Resources;
using Communication.Galaxie;
using ChannelFilterCategory = Galaxie.Core.Data.Model.ChannelFilterCategory;
using Strings = Galaxie.Core.Resources.Strings;

namespace Galaxie.Core.Auto
{
    public static class CarDataConverter
    {
        /// <summary>
        /// Each category becomes a navigation entry under the fixed "explore" root, with its icon
        /// URL taken from MediaIDHelper; no description is set.
        /// </summary>
        public static IList<CarItem> ConvertChannelFilterCategoriesItems(
            ChannelFilterCategoryCollection categoryCollection)
        {
            // categoryCollection must not be null; an empty category sequence yields an empty
            // list.
            IEnumerable<ChannelFilterCategory> channelCategories = categoryCollection.ChannelFilterCategories;
            List<CarItem> result = new List<CarItem>();

            foreach (ChannelFilterCategory item in channelCategories)
            {
                result.Add(new CarItem()
                {
                    MediaID = MediaIDHelper.CreateBrowseCategoryMediaID("explore", item.Id),
                    Name = item.Name,
                    ImageUrl = MediaIDHelper.GetIconUrlFromFilterCategory(item),
                    Type = CarItemType.Navigation,
                    NavigationType = CarNavigationType.FilterCategory
                });
            }

            return result;
        }

        /// <summary>
        /// Every tag is placed under the given mediaId, so the path grows by one level: the parent
        /// id plus the tag id. Output order follows the input order, and the items carry no image
        /// or description.
        /// </summary>
        public static IList<CarItem> ConvertChannelFilterCategoryTags(string mediaId,
            IEnumerable<ChannelFilterTag> tags)
        {
            List<CarItem> result = new List<CarItem>();

            foreach (ChannelFilterTag tag in tags)
            {
                result.Add(new CarItem()
                {
                    MediaID = MediaIDHelper.CreateBrowseCategoryMediaID(mediaId, tag.Id),
                    Name = tag.Name,
                    Type = CarItemType.Navigation,
                    NavigationType = CarNavigationType.Filter
                });
            }

            return result;
        }

        /// <summary>
        /// Works like ConvertChannelFilterCategoryTags but lists the children of one tag, which
        /// allows tags to nest to any depth with the same mediaId scheme.
        /// </summary>
        public static IList<CarItem> ConvertChannelFilterChildCategoryTags(string mediaId,
            ChannelFilterTag parentTag)
        {
            // The capacity is set in advance because exactly one item is added per child.
            List<CarItem> result = new List<CarItem>(parentTag.Children.Count);

            foreach (ChannelFilterTag tag in parentTag.Children)
            {
                result.Add(new CarItem()
                {
                    MediaID = MediaIDHelper.CreateBrowseCategoryMediaID(mediaId, tag.Id),
                    Name = tag.Name,
                    Type = CarItemType.Navigation,
                    NavigationType = CarNavigationType.Filter
                });
            }

            return result;
        }

        public static CarItem ConvertErrorItem(Communication.Galaxie.Model.Error error)
        {
            string title;
            string message;

            // The two session errors share one title, and the two NAS errors share the no-internet
            // title, each with an empty message. NoContent gives a blank title and message. Any
            // other error type falls to the generic title and message.
            switch (error.ErrorType)
            {
                case ErrorType.SolvimexServiceUserIdOrDeviceSerialNumberCannotBeNull:
                    title = Strings.AndroidAutoNoValidSessionTitle;
                    message = "";
                    break;
                case ErrorType.SolvimexServiceSerialNumberCannotBeNull:
                    title = Strings.AndroidAutoNoValidSessionTitle;
                    message = "";
                    break;
                case ErrorType.DataServiceNoActiveNas:
                    title = Strings.AndroidAutoNoInternetConnectionTitle;
                    message = "";
                    break;
                case ErrorType.DataServiceNoNasFound:
                    title = Strings.AndroidAutoNoInternetConnectionTitle;
                    message = "";
                    break;
                case ErrorType.NoContent:
                    title = "";
                    message = "";
                    break;
                default:
                    title = Strings.AndroidAutoUnexpectedErrorTitle;
                    message = Strings.AndroidAutoUnexpectedErrorMessage;
                    break;
            }

            // A fixed MediaID "error" and type None mark the item as neither navigation nor
            // channel, and the title and message are carried in Name and Description.
            return new CarItem()
            {
                MediaID = "error",
                Name = title,
                Description = message,
                Type = CarItemType.None
            };
        }

        /// <summary>
        /// Flattens every exclusivity group into one list in order. A channel that appears in two
        /// groups therefore yields two items with the same MediaID under the fixed "Exclusivities"
        /// path.
        /// </summary>
        public static IList<CarItem> ConvertExclusivitiesItems(
            System.Collections.Immutable.IImmutableList<Exclusivities> exclusivities)
        {
            List<CarItem> result = new();

            // Null input gives an empty list.
            if (exclusivities != null)
            {
                foreach (Exclusivities exclusivity in exclusivities)
                {
                    foreach (Channel channel in exclusivity.Collection)
                    {
                        result.Add(new CarItem()
                        {
                            MediaID = MediaIDHelper.CreateMusicMediaID("Exclusivities", channel.Id),
                            Name = channel.Name,
                            Type = CarItemType.Channel,
                            Description = channel.ChannelDescription,
                            ImageUrl = MediaIDHelper.GetIconUrlFromChannel(channel)
                        });
                    }
                }
            }

            return result;
        }

        public static IList<CarItem> ConvertFilteredChannelsItems(string path,
            FilteredChannelCollection filteredChannelCollection)
        {
            List<CarItem> result = new List<CarItem>();

            // Every entry's Data is cast to Channel, and the cast throws InvalidCastException if
            // any entry holds another type.
            List<Channel> filteredChannels = filteredChannelCollection.FilteredChannels.Collection.Select(pli =>
                (Channel) pli.Data).ToList();

            foreach (Channel channel in filteredChannels)
            {
                result.Add(new CarItem()
                {
                    MediaID = MediaIDHelper.CreateMusicMediaID(path, channel.Id),
                    Name = channel.Name,
                    Type = CarItemType.Channel,
                    Description = channel.ChannelDescription,
                    ImageUrl = MediaIDHelper.GetIconUrlFromChannel(channel)
                });
            }

            return result;
        }

        public static IList<CarItem> ConvertPseudoCategoryItems(string mediaId, PseudoGenre pseudoGenre)
        {
            List<CarItem> result = new List<CarItem>();

            // Same cast pattern as ConvertFilteredChannelsItems, with each channel placed under
            // the given mediaId.
            List<Channel> channels = pseudoGenre.List.Collection.Select(pli => (Channel) pli.Data).ToList();

            foreach (Channel channel in channels)
            {
                result.Add(new CarItem()
                {
                    MediaID = MediaIDHelper.CreateMusicMediaID(mediaId, channel.Id),
                    Name = channel.Name,
                    Type = CarItemType.Channel,
                    Description = channel.ChannelDescription,
                    ImageUrl = MediaIDHelper.GetIconUrlFromChannel(channel)
                });
            }

            return result;
        }

        public static IList<CarItem> ConvertRecommendationsItems(PaginatedList recommendations)
        {
            List<CarItem> result = new List<CarItem>();

            // Select is lazy, so the RecommendationList cast runs during the loop below, one page
            // entry at a time.
            IEnumerable<RecommendationList> recommendationLists =
                recommendations.Collection.Select(item => (RecommendationList) item.Data);

            foreach (RecommendationList list in recommendationLists)
            {
                // Two-level flatten: every recommendation in every list becomes one Channel item
                // under the fixed "Recommendations" path, in list order.
                foreach (Recommendation recommendation in list.Collection)
                {
                    Channel channel = recommendation.Channel;
                    result.Add(new CarItem()
                    {
                        MediaID = MediaIDHelper.CreateMusicMediaID("Recommendations", channel.Id),
                        Name = channel.Name,
                        Type = CarItemType.Channel,
                        Description = channel.ChannelDescription,
                        ImageUrl = MediaIDHelper.GetIconUrlFromChannel(channel)
                    });
                }
            }

            return result;
        }
    }
}
