// Stands in for the backend's catalog calls: genres, channels and channel lists, the home page
// (sections, hero banners, links), search over channel, artist and song names, paging of lists
// by page number and size, share texts and the skip limit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using com.cyrodor.galaxie.api.proto;

namespace Server
{
    public partial class Handlers
    {
        public const int DefaultPageSize = 25;
        public const int SkipWindowMinutes = 60;
        public const string MixPrefix = "mix-";

        private static string Time(DateTime time) => time.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);

        private GLikeStatus.Enum LikeStatusOf(GLikeableType.Enum type, string id)
        {
            var profile = Session?.Profile;
            if (profile != null && profile.Likes.TryGetValue(LikeKey((int)type, id), out var like))
            {
                return (GLikeStatus.Enum)like.Status;
            }

            return GLikeStatus.Enum.UNSPECIFIED;
        }

        private static string LikeKey(int type, string id) => type + ":" + id;

        private static readonly GDataOption.Enum[] ChannelImageOptions =
        {
            GDataOption.Enum.CHANNEL_ICON_SMALL, GDataOption.Enum.CHANNEL_ICON_MEDIUM, GDataOption.Enum.CHANNEL_ICON_LARGE,
            GDataOption.Enum.CHANNEL_ICON_LARGE_WIDE
        };

        private static readonly GDataOption.Enum[] GenreImageOptions =
        {
            GDataOption.Enum.GENRE_ICON_SMALL, GDataOption.Enum.GENRE_ICON_MEDIUM, GDataOption.Enum.GENRE_ICON_LARGE,
            GDataOption.Enum.GENRE_ICON_LABEL_SMALL, GDataOption.Enum.GENRE_ICON_LABEL_MEDIUM, GDataOption.Enum.GENRE_ICON_LABEL_LARGE
        };

        private static readonly GDataOption.Enum[] AlbumImageOptions =
        {
            GDataOption.Enum.ALBUM_COVER_SMALL, GDataOption.Enum.ALBUM_COVER_MEDIUM, GDataOption.Enum.ALBUM_COVER_LARGE
        };

        /// <summary>
        /// The catalog keeps one picture per entity; the app looks images up by their data option
        /// (size and kind), so the picture is sent once under each option of the entity's kind.
        /// </summary>
        private static IEnumerable<GImage> BuildImages(string uri, IEnumerable<GDataOption.Enum> options) =>
            options.Select(option => new GImage { uri = uri, data_option = option });

        /// <summary>An album's cover lies beside the channel pictures, under the album id.</summary>
        private static string AlbumCoverUri(string albumId) => "https://images.musicservice.example/albums/" + albumId + ".png";

        private GChannel BuildChannel(ChannelData channel)
        {
            var genre = Catalog.Genre(channel.GenreId);
            var gChannel = new GChannel
            {
                id = channel.Id,
                name = channel.Name,
                number = channel.Number.ToString(),
                description = channel.Description,
                like_status = LikeStatusOf(GLikeableType.Enum.CHANNEL, channel.Id)
            };
            if (genre != null)
            {
                gChannel.genre_id = genre.Id;
            }

            gChannel.resource = new GResource { name = channel.Name, version = "1" };
            gChannel.resource.resource_images.AddRange(BuildImages(channel.Image, ChannelImageOptions));
            if (channel.Meta.Count > 0)
            {
                gChannel.meta_channel_info = BuildMetaChannelInfo(channel);
            }

            return gChannel;
        }

        /// <summary>A meta channel's categories, each with the profile's choice (else the category's default).</summary>
        private GMetaChannelInfo BuildMetaChannelInfo(ChannelData channel)
        {
            var info = new GMetaChannelInfo();
            foreach (var category in channel.Meta)
            {
                var gCategory = new GMetaChannelCategory { id = category.Id, localized_label = category.Label };
                gCategory.category_options.AddRange(category.Options.Select(BuildMetaOption));
                int selected = Session?.Profile != null && Session.Profile.MetaSelections.TryGetValue(channel.Id + "/" + category.Id, out var chosen)
                    ? chosen : category.Default;
                gCategory.selected_category_options = BuildMetaOption(category.Options.First(o => o.Id == selected));
                info.meta_channel_categories.Add(gCategory);
            }

            return info;
        }

        private static GMetaChannelCategoryOption BuildMetaOption(MetaOptionData option) => new GMetaChannelCategoryOption
        {
            id = option.Id,
            localized_label = option.Label,
            localized_description = option.Description ?? ""
        };

        private GArtist BuildArtist(string id, string name) => new GArtist
        {
            id = id,
            name = name,
            like_status = LikeStatusOf(GLikeableType.Enum.ARTIST, id)
        };

        private GSong BuildSong(SongData song)
        {
            var gSong = new GSong
            {
                id = song.Id,
                title = song.Title,
                duration_sec = song.Duration,
                artist_display_with_names = song.Artist,
                artist_display_with_ids = song.ArtistId,
                like_status = LikeStatusOf(GLikeableType.Enum.SONG, song.Id),
                album = new GAlbum { id = song.AlbumId, title = song.Album }
            };
            gSong.album.cover.AddRange(BuildImages(AlbumCoverUri(song.AlbumId), AlbumImageOptions));
            gSong.artist.Add(BuildArtist(song.ArtistId, song.Artist));
            return gSong;
        }

        private GPaginatedListItem ChannelItem(GChannel channel) =>
            new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.CHANNEL, channel = channel };

        private GPaginatedListItem SongItem(SongData song) =>
            new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.TRACK, song = BuildSong(song) };

        private GPaginatedListItem ArtistItem(string id, string name) =>
            new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.ARTIST, artist = BuildArtist(id, name) };

        private ChannelData FindChannel(string id) => Catalog.Channel(id)
            ?? throw new ApiError(GError.Type.Enum.ERROR_INVALID_CHANNEL_ID, "Unknown channel " + id) { ChannelId = id };

        /// <summary>
        /// Catalog channels in number order, then the profile's mixes.
        /// </summary>
        private IEnumerable<GChannel> AllChannels() =>
            Catalog.Channels.OrderBy(c => c.Number).Select(BuildChannel);

        /// <summary>
        /// Keeps the whole list under a token and answers its first (or start_page) page; the
        /// other pages come through GetPaginatedListPages.
        /// </summary>
        private GPaginatedList Paged(string listId, IEnumerable<GPaginatedListItem> items, GPaginatedListQueryParam param)
        {
            var all = items.ToList();
            if (param != null && param.max_items_to_get > 0)
            {
                all = all.Take(param.max_items_to_get).ToList();
            }

            var paged = store.NewPagedList(listId, all.Cast<object>().ToList(),
                param != null && param.page_size > 0 ? param.page_size : DefaultPageSize);
            var page = param != null && param.start_page > 0 ? Math.Min(param.start_page, paged.PageCount) : 1;
            return BuildPage(paged, page);
        }

        private static GPaginatedList BuildPage(PagedList paged, int page)
        {
            var list = new GPaginatedList
            {
                id = paged.Id,
                token = paged.Token + ":" + page,
                number_of_results = paged.Items.Count,
                current_page = page,
                hasPreviousPage = page > 1,
                hasNextPage = page < paged.PageCount
            };
            foreach (var item in paged.Items.Skip((page - 1) * paged.PageSize).Take(paged.PageSize))
            {
                list.item.Add((GPaginatedListItem)item);
            }

            return list;
        }

        public GetPaginatedListPagesResponse GetPaginatedListPages(GetPaginatedListPagesRequest request)
        {
            var response = new GetPaginatedListPagesResponse();
            foreach (var token in request.pagination_token)
            {
                var parts = token.Split(':');
                if (parts.Length != 2 || !store.PagedLists.TryGetValue(parts[0], out var paged)
                    || !int.TryParse(parts[1], out var page))
                {
                    throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown pagination token");
                }

                switch (request.action)
                {
                    case GetPaginatedListPagesRequest.Action.Enum.NEXT:
                        page++;
                        break;
                    case GetPaginatedListPagesRequest.Action.Enum.PREVIOUS:
                        page--;
                        break;
                }

                if (page < 1 || page > paged.PageCount)
                {
                    throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "No such page");
                }

                response.list.Add(BuildPage(paged, page));
            }

            return response;
        }

        public GetGenresResponse GetGenres(GetGenresRequest request)
        {
            var response = new GetGenresResponse();
            foreach (var genre in Catalog.Genres)
            {
                var gGenre = new GGenre
                {
                    id = genre.Id,
                    name = genre.Name,
                    vibe_code = genre.VibeCode,
                    resource = new GResource { name = genre.Name, version = "1" }
                };
                gGenre.resource.resource_images.AddRange(BuildImages(genre.Image, GenreImageOptions));
                gGenre.channel.AddRange(Catalog.Channels.Where(c => c.GenreId == genre.Id).OrderBy(c => c.Number).Select(BuildChannel));
                response.genre.Add(gGenre);
            }

            return response;
        }

        public GetChannelsByGenreResponse GetChannelsByGenre(GetChannelsByGenreRequest request)
        {
            if (Catalog.Genre(request.genre_id) == null)
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown genre " + request.genre_id);
            }

            var response = new GetChannelsByGenreResponse();
            response.channel.AddRange(Catalog.Channels.Where(c => c.GenreId == request.genre_id).OrderBy(c => c.Number).Select(BuildChannel));
            return response;
        }

        public GetAllStandardChannelsResponse GetAllStandardChannels(GetAllStandardChannelsRequest request) =>
            new GetAllStandardChannelsResponse { list = Paged("all", AllChannels().Select(ChannelItem), request.param) };

        public GetChannelByIdResponse GetChannelById(GetChannelByIdRequest request)
        {
            var response = new GetChannelByIdResponse();
            foreach (var id in request.channel_id)
            {
                response.channel.Add(id.StartsWith(MixPrefix) ? BuildMixChannel(FindMix(id)) : BuildChannel(FindChannel(id)));
            }

            return response;
        }

        private IEnumerable<GPaginatedListItem> ChannelList(string listId) =>
            Catalog.Channels.Where(c => c.Lists.Contains(listId)).OrderBy(c => c.Number).Select(c => ChannelItem(BuildChannel(c)));

        public GetChannelsByChannelListIdResponse GetChannelsByChannelListId(GetChannelsByChannelListIdRequest request)
        {
            var items = ChannelList(request.channel_list_id).ToList();
            if (items.Count == 0 && Catalog.Genre(request.channel_list_id) != null)
            {
                items = Catalog.Channels.Where(c => c.GenreId == request.channel_list_id).OrderBy(c => c.Number)
                    .Select(c => ChannelItem(BuildChannel(c))).ToList();
            }

            return new GetChannelsByChannelListIdResponse { item = Paged(request.channel_list_id, items, request.param) };
        }

        public GetTopChannelsResponse GetTopChannels(GetTopChannelsRequest request) =>
            new GetTopChannelsResponse { list = Paged("top", ChannelList("top"), request.param) };

        public GetNewChannelsResponse GetNewChannels(GetNewChannelsRequest request) =>
            new GetNewChannelsResponse { list = Paged("new", ChannelList("new"), request.param) };

        /// <summary>
        /// One list per genre the profile liked or tuned, of that genre's channels it has not
        /// liked, blocked or tuned yet; the top channels when it has no such history.
        /// </summary>
        public GetRecommendationsResponse GetRecommendations(GetRecommendationsRequest request)
        {
            var profile = Profile;
            var knownChannels = profile.Likes.Values.Where(l => l.Type == (int)GLikeableType.Enum.CHANNEL).Select(l => l.Id)
                .Concat(profile.History.Select(h => h.ChannelId)).ToList();
            var groups = knownChannels.Select(id => Catalog.Channel(id)?.GenreId).Where(g => g != null).Distinct()
                .Select(genreId => (Criteria: "Because you listen to " + Catalog.Genre(genreId).Name,
                    Channels: Catalog.Channels.Where(c => c.GenreId == genreId && !knownChannels.Contains(c.Id)).ToList()))
                .Where(g => g.Channels.Count > 0).ToList();
            if (groups.Count == 0)
            {
                groups.Add(("Most popular", Catalog.Channels.Where(c => c.Lists.Contains("top") && !knownChannels.Contains(c.Id)).ToList()));
            }

            var items = groups.Select(g =>
            {
                var list = new GRecommendationList { displayed_criteria = new GRecommendationCriteria { display_string = g.Criteria } };
                list.recommendations.AddRange(g.Channels.OrderBy(c => c.Number).Select(c => new GRecommendation { channel = BuildChannel(c) }));
                return new GPaginatedListItem { type = GPaginatedListItem.Type.Enum.RECOMMENDATION_LIST, recommendation_list = list };
            });
            return new GetRecommendationsResponse { list = Paged("recommendations", items, request.param) };
        }

        /// <summary>
        /// The exclusive offers of the catalog, each with its channels (channels.json "exclusivity").
        /// </summary>
        public GetExclusivitiesResponse GetExclusivities(GetExclusivitiesRequest request)
        {
            var response = new GetExclusivitiesResponse();
            foreach (var offer in Catalog.Channels.Where(c => !string.IsNullOrEmpty(c.Exclusivity)).OrderBy(c => c.Number).GroupBy(c => c.Exclusivity))
            {
                var exclusivity = new GExclusivity { id = offer.Key, name = offer.Key };
                exclusivity.channels.AddRange(offer.Select(BuildChannel));
                response.exclusivities.Add(exclusivity);
            }

            return response;
        }

        public GetPageStructureResponse GetPageStructure(GetPageStructureRequest request)
        {
            if (!Catalog.Pages.TryGetValue(request.page_id, out var page))
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown page " + request.page_id);
            }

            var response = new GetPageStructureResponse { label = page.Label };
            foreach (var section in page.Sections)
            {
                response.section.Add(new GSection
                {
                    section_id = section.Id,
                    label = section.Label,
                    item_type = section.ItemType,
                    link_label = section.LinkLabel ?? "",
                    url_link = section.Url ?? "",
                    // A section with a link label always offers its link ("See all").
                    is_force_always_visible = !string.IsNullOrEmpty(section.LinkLabel),
                    is_scrollable = section.ItemType != "HERO_BANNER_ITEM" || section.Items.Count > 1
                });
            }

            return response;
        }

        public GetItemSectionResponse GetItemSection(GetItemSectionRequest request)
        {
            if (!Catalog.Pages.TryGetValue(request.page_id, out var page))
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown page " + request.page_id);
            }

            var section = page.Sections.FirstOrDefault(s => s.Id == request.section_id)
                ?? throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown section " + request.section_id);
            var response = new GetItemSectionResponse();
            foreach (var channelId in section.Channels)
            {
                response.section_item.Add(new GSectionItem { item_type = section.ItemType, channel_item = BuildChannel(FindChannel(channelId)) });
            }

            foreach (var item in section.Items)
            {
                var sectionItem = new GSectionItem { item_type = section.ItemType };
                if (section.ItemType == "HERO_BANNER_ITEM")
                {
                    sectionItem.hero_banner_item = new GHeroBannerItem
                    {
                        section_item_id = item.Id,
                        label = item.Label,
                        url_link = item.Url,
                        url_image = item.Image
                    };
                }
                else
                {
                    sectionItem.link_item = new GLinkItem
                    {
                        section_item_id = item.Id,
                        label = item.Label,
                        sub_label = item.SubLabel ?? "",
                        url_link = item.Url,
                        url_image = item.Image
                    };
                }

                response.section_item.Add(sectionItem);
            }

            return response;
        }

        /// <summary>
        /// One list per asked kind (channels, artists, songs; all three when none is asked), in
        /// the asked order, of the names containing the search text.
        /// </summary>
        public SearchMetadataResponse SearchMetadata(SearchMetadataRequest request)
        {
            var text = (request.search_text ?? "").Trim();
            if (text.Length == 0)
            {
                throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Empty search");
            }

            bool Matches(string name) => name.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
            var kinds = request.asset_type.Count > 0
                ? request.asset_type
                : new List<GSearchAssetType.Enum> { GSearchAssetType.Enum.CHANNEL, GSearchAssetType.Enum.ARTIST, GSearchAssetType.Enum.SONG };
            var response = new SearchMetadataResponse();
            foreach (var kind in kinds)
            {
                IEnumerable<GPaginatedListItem> items;
                switch (kind)
                {
                    case GSearchAssetType.Enum.CHANNEL:
                        items = Catalog.Channels.Where(c => Matches(c.Name)).OrderBy(c => c.Number).Select(c => ChannelItem(BuildChannel(c)));
                        break;
                    case GSearchAssetType.Enum.ARTIST:
                        items = Catalog.Songs.Where(s => Matches(s.Artist)).GroupBy(s => s.ArtistId).Select(g => ArtistItem(g.Key, g.First().Artist));
                        break;
                    case GSearchAssetType.Enum.SONG:
                        items = Catalog.Songs.Where(s => Matches(s.Title)).Select(SongItem);
                        break;
                    default:
                        items = Enumerable.Empty<GPaginatedListItem>();
                        break;
                }

                response.list.Add(Paged("search-" + kind, items, request.param));
            }

            return response;
        }

        public GetShareTextResponse GetShareText(GetShareTextRequest request)
        {
            var channel = FindChannel(request.channel_id);
            return new GetShareTextResponse
            {
                share_text = "I'm listening to " + channel.Name + " - " + channel.Description,
                url = "https://share.musicservice.example/channel/" + channel.Id
            };
        }

        public GetSkipLimitConfigurationResponse GetSkipLimitConfiguration(GetSkipLimitConfigurationRequest request) =>
            new GetSkipLimitConfigurationResponse
            {
                is_limited_per_channel = true,
                limit = IsPremium(Session.Account) ? 0 : FreeSkipsPerHour,
                duration_min = SkipWindowMinutes
            };

        public GetSongsResponse GetSongs(GetSongsRequest request)
        {
            var response = new GetSongsResponse();
            foreach (var id in request.song_id)
            {
                var song = Catalog.Song(id) ?? throw Error(GError.Type.Enum.ERROR_BAD_PARAMETER, "Unknown song " + id);
                response.song.Add(BuildSong(song));
            }

            return response;
        }

        /// <summary>
        /// The songs this profile was given on the channel, newest first.
        /// </summary>
        public GetChannelHistoryResponse GetChannelHistory(GetChannelHistoryRequest request)
        {
            var songs = Profile.History.Where(h => h.ChannelId == request.channel_id)
                .OrderByDescending(h => h.Start)
                .SelectMany(h => Enumerable.Reverse(h.SongIds))
                .Select(id => SongItem(Catalog.Song(id)));
            return new GetChannelHistoryResponse { list = Paged("history-" + request.channel_id, songs, request.param) };
        }
    }
}
