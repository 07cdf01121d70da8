// Stands in for the backend's discovery calls: the channel filter (genres as tags), channels by
// tags, smart-tuner suggestions, metadata lists (artists, songs, channels, related channels),
// the carousel, meta-channel options and the device-transfer token.
using System.Collections.Generic;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public const int MaxSelectedTags = 3;

        public GetCategoryTagsResponse GetCategoryTags(GetCategoryTagsRequest request)
        {
            var category = new GVibeCategory { id = "GENRE", name = "Genres", description = "Pick the styles you like" };
            foreach (var genre in Catalog.Genres)
            {
                category.vibe_tag.Add(new GVibeTag { id = genre.Id, name = genre.Name });
            }

            category.image.AddRange(BuildImages(Catalog.Genres[0].Image, new[]
            {
                GDataOption.Enum.VIBE_CATEGORY_ICON_SMALL, GDataOption.Enum.VIBE_CATEGORY_ICON_MEDIUM, GDataOption.Enum.VIBE_CATEGORY_ICON_LARGE
            }));
            var response = new GetCategoryTagsResponse { can_select_more_tag = request.current_selected_tag_id.Count < MaxSelectedTags };
            response.category.Add(category);
            return response;
        }

        /// <summary>
        /// Channels of the chosen genres; other channels follow when suggestions are asked.
        /// </summary>
        public GetChannelsByTagsResponse GetChannelsByTags(GetChannelsByTagsRequest request)
        {
            var matches = Catalog.Channels.Where(c => request.tag_id.Contains(c.GenreId)).OrderBy(c => c.Number).ToList();
            var channels = request.add_suggestion_channels
                ? matches.Concat(Catalog.Channels.Except(matches).OrderBy(c => c.Number)).ToList()
                : matches;
            return new GetChannelsByTagsResponse
            {
                list = Paged("tags", channels.Select(c => ChannelItem(BuildChannel(c))), request.param),
                can_select_more_tag = request.tag_id.Count < MaxSelectedTags,
                perfect_match_count = matches.Count
            };
        }

        /// <summary>
        /// The seed itself first (the app's tuner starts at position 0, the tuned channel), then the channels of
        /// the seed's genre, then the others; blocked channels left out. A mix of the profile: the mix, then its channels.
        /// </summary>
        public SmartTunerChannelsResponse SmartTunerChannels(SmartTunerChannelsRequest request)
        {
            var response = new SmartTunerChannelsResponse();
            if (request.seed_channel_id.StartsWith(MixPrefix))
            {
                var mix = FindMix(request.seed_channel_id);
                response.smart_tuner_channels.Add(BuildMixChannel(mix));
                response.smart_tuner_channels.AddRange(mix.ChannelIds.Select(id => BuildChannel(Catalog.Channel(id))));
                return response;
            }

            var seed = FindChannel(request.seed_channel_id);
            response.smart_tuner_channels.AddRange(Catalog.Channels
                .Where(c => c.Id == seed.Id || !IsBanned(Profile, GLikeableType.Enum.CHANNEL, c.Id))
                .OrderBy(c => c.Id == seed.Id ? 0 : c.GenreId == seed.GenreId ? 1 : 2).ThenBy(c => c.Number)
                .Select(BuildChannel));
            return response;
        }

        private IEnumerable<GPaginatedListItem> MetadataList(GMetadataListQuery query)
        {
            var parent = query.parent_id;
            switch (query.parent_type)
            {
                case GMetadataListQuery.Type.Enum.CHANNEL when query.child_type == GMetadataListQuery.Type.Enum.ARTIST:
                    return FindChannel(parent).Songs.Select(Catalog.Song).GroupBy(s => s.ArtistId).Select(g => ArtistItem(g.Key, g.First().Artist));
                case GMetadataListQuery.Type.Enum.CHANNEL when query.child_type == GMetadataListQuery.Type.Enum.SONG:
                    return FindChannel(parent).Songs.Select(id => SongItem(Catalog.Song(id)));
                case GMetadataListQuery.Type.Enum.CHANNEL when query.child_type == GMetadataListQuery.Type.Enum.RELATED:
                    var channel = FindChannel(parent);
                    return Catalog.Channels.Where(c => c.GenreId == channel.GenreId && c.Id != channel.Id).Select(c => ChannelItem(BuildChannel(c)));
                case GMetadataListQuery.Type.Enum.ARTIST when query.child_type == GMetadataListQuery.Type.Enum.SONG:
                    return Catalog.Songs.Where(s => s.ArtistId == parent).Select(SongItem);
                case GMetadataListQuery.Type.Enum.ARTIST when query.child_type == GMetadataListQuery.Type.Enum.CHANNEL:
                    return Catalog.Channels.Where(c => c.Songs.Any(id => Catalog.Song(id)?.ArtistId == parent)).Select(c => ChannelItem(BuildChannel(c)));
                case GMetadataListQuery.Type.Enum.GENRE when query.child_type == GMetadataListQuery.Type.Enum.CHANNEL:
                    return Catalog.Channels.Where(c => c.GenreId == parent).Select(c => ChannelItem(BuildChannel(c)));
                default:
                    throw Error(GError.Type.Enum.ERROR_UNIMPLEMENTED_FUNCTIONALITY,
                        $"No {query.child_type} list of a {query.parent_type}");
            }
        }

        public GetMetadataListsResponse GetMetadataLists(GetMetadataListsRequest request)
        {
            var response = new GetMetadataListsResponse();
            foreach (var query in request.query)
            {
                response.list.Add(Paged(query.parent_type + "-" + query.parent_id + "-" + query.child_type, MetadataList(query), query.param));
            }

            return response;
        }

        /// <summary>
        /// The carousel shows the hero banners of the home page.
        /// </summary>
        public GetCarouselItemsResponse GetCarouselItems(GetCarouselItemsRequest request)
        {
            var response = new GetCarouselItemsResponse();
            foreach (var banner in Catalog.Pages.Values.SelectMany(p => p.Sections).Where(s => s.ItemType == "HERO_BANNER_ITEM").SelectMany(s => s.Items))
            {
                response.carousel_items.Add(new GCarouselItem
                {
                    carousel_image = new GCarouselImage { id = banner.Id, image_url = banner.Image, link_url = banner.Url }
                });
            }

            return response;
        }

        /// <summary>
        /// Keeps the profile's choice of option per category of a meta channel; a category or
        /// option the channel does not have is refused, and nothing is kept then.
        /// </summary>
        public SaveMetaChannelOptionsSelectionResponse SaveMetaChannelOptionsSelection(SaveMetaChannelOptionsSelectionRequest request)
        {
            var channel = FindChannel(request.channel_id);
            foreach (var selection in request.selection)
            {
                var category = channel.Meta.FirstOrDefault(c => c.Id == selection.category_id);
                if (category == null || category.Options.All(o => o.Id != selection.option_id))
                {
                    throw Error(GError.Type.Enum.ERROR_INVALID_CATEGORY_OPTION, "Channel " + request.channel_id + " has no option " + selection.option_id + " in " + selection.category_id);
                }
            }

            foreach (var selection in request.selection)
            {
                Profile.MetaSelections[channel.Id + "/" + selection.category_id] = selection.option_id;
            }

            return new SaveMetaChannelOptionsSelectionResponse { meta_channel_info = BuildChannel(channel) };
        }

        /// <summary>
        /// A token naming the channel last tuned, for another device to continue it.
        /// </summary>
        public GetDeviceTransferChannelIdTokenResponse GetDeviceTransferChannelIdToken(GetDeviceTransferChannelIdTokenRequest request)
        {
            var last = Profile.History.OrderByDescending(h => h.Start).FirstOrDefault()
                ?? throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Nothing was tuned yet");
            var token = Store.NewToken();
            store.TransferTokens[token] = last.ChannelId;
            return new GetDeviceTransferChannelIdTokenResponse { token = token };
        }

        public GuestUpgradeToUserPassResponse GuestUpgradeToUserPass(GuestUpgradeToUserPassRequest request)
        {
            var account = Session.Account;
            if (account.Email != null)
            {
                throw Error(GError.Type.Enum.ERROR_CALL_NOT_ALLOWED, "The account already has an email");
            }

            CheckNewUser(request.user_name, request.password);
            account.Email = request.user_name;
            account.Password = request.password;
            account.GuestId = null;
            account.AgreementsApproved |= request.accept_terms;
            return new GuestUpgradeToUserPassResponse { session = BuildSession(Session) };
        }

        public GuestUpgradeToFacebookResponse GuestUpgradeToFacebook(GuestUpgradeToFacebookRequest request) =>
            throw Error(GError.Type.Enum.ERROR_FACEBOOK_COMMUNICATION, "Facebook sign-in is not available");

        public GuestUpgradeToAppleResponse GuestUpgradeToApple(GuestUpgradeToAppleRequest request) =>
            throw Error(GError.Type.Enum.ERROR_APPLE_COMMUNICATION, "Apple sign-in is not available");

        public StartStingrayTrialResponse StartStingrayTrial(StartStingrayTrialRequest request) =>
            throw Error(GError.Type.Enum.ERROR_CANNOT_START_TRIAL, "No trial can be started here");

        public LogNavigationEventBeforeSessionResponse LogNavigationEventBeforeSession(LogNavigationEventBeforeSessionRequest request)
        {
            store.EventLogs.Add("navigation events from device " + request.device_id);
            return new LogNavigationEventBeforeSessionResponse { success = true };
        }
    }
}
