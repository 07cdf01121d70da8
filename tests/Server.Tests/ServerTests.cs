using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using com.cyrodor.galaxie.api.proto;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using ProtoBuf;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// One server on a free port of 127.0.0.1 for all tests of the class.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public ServerFixture()
        {
            App = Program.Create(new[] { "--port=0" }, out var store);
            Store = store;
            App.Start();
            Client = new HttpClient { BaseAddress = new Uri(Program.Addresses(App)[0] + "/api/") };
        }

        public WebApplication App { get; }
        public Store Store { get; }
        public HttpClient Client { get; }

        public void Dispose()
        {
            Client.Dispose();
            App.StopAsync().Wait();
        }
    }

    public class ServerTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture server;

        public ServerTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Posts the message as the client does; the answer is the response message, or the
        /// ErrorResponse when the Protobuf-Class header says so.
        /// </summary>
        private async Task<object> Post<TResponse>(string path, IExtensible request)
        {
            var body = new MemoryStream();
            Serializer.NonGeneric.Serialize(body, request);
            var content = new ByteArrayContent(body.ToArray());
            content.Headers.ContentType = new MediaTypeHeaderValue("application/x-protobuf");
            using var response = await server.Client.PostAsync(path, content);
            Assert.True(response.IsSuccessStatusCode);
            var stream = await response.Content.ReadAsStreamAsync();
            if (response.Headers.TryGetValues("Protobuf-Class", out var values) && values.First() == "ErrorResponse")
            {
                return Serializer.Deserialize<ErrorResponse>(stream);
            }

            return Serializer.Deserialize<TResponse>(stream);
        }

        private async Task<T> Ok<T>(string path, IExtensible request)
        {
            var answer = await Post<T>(path, request);
            Assert.IsType<T>(answer);
            return (T)answer;
        }

        private static LoginRequest NewLogin() => new LoginRequest
        {
            language_code = "en",
            platform = GPlatform.Enum.ANDROID,
            device_id = Guid.NewGuid().ToString(),
            client_time = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss")
        };

        /// <summary>
        /// Each test signs in to a new account of its own, so likes and history don't mix.
        /// </summary>
        private async Task<string> LogIn()
        {
            var request = NewLogin();
            request.user_pass_create_parameters = new GUserPassCreateLoginParameters
            {
                email = Guid.NewGuid().ToString("N") + "@example.com",
                password = "secret1"
            };
            var response = await Ok<LoginResponse>("Login", request);
            return response.session.token;
        }

        [Fact]
        public async Task LoginIssuesATokenThatLaterCallsCarry()
        {
            var request = NewLogin();
            request.user_pass_parameters = new GUserPassLoginParameters { username = "demo@example.com", password = "demo1234" };
            var token = (await Ok<LoginResponse>("Login", request)).session.token;

            Assert.False(string.IsNullOrEmpty(token));
            var profiles = await Ok<GetProfileListResponse>("GetProfileList", new GetProfileListRequest { session_token = token });
            Assert.NotEmpty(profiles.profile_list.profile);
        }

        [Fact]
        public async Task WrongPasswordIsRefused()
        {
            var request = NewLogin();
            request.user_pass_parameters = new GUserPassLoginParameters { username = "demo@example.com", password = "nope" };

            var answer = Assert.IsType<ErrorResponse>(await Post<LoginResponse>("Login", request));
            Assert.Equal(GError.Type.Enum.ERROR_INVALID_CREDENTIALS, answer.error.type);
        }

        [Fact]
        public async Task UnknownTokenGetsTheErrorResponse()
        {
            var answer = await Post<GetProfileListResponse>("GetProfileList", new GetProfileListRequest { session_token = "unknown" });

            Assert.Equal(GError.Type.Enum.ERROR_INVALID_SESSION_TOKEN, Assert.IsType<ErrorResponse>(answer).error.type);
        }

        [Fact]
        public async Task ExpiredTokenIsRefusedButCanBeRefreshed()
        {
            var token = await LogIn();
            server.Store.Sessions[token].Expiry = DateTime.UtcNow.AddSeconds(-1);

            var answer = await Post<GetProfileListResponse>("GetProfileList", new GetProfileListRequest { session_token = token });
            Assert.Equal(GError.Type.Enum.ERROR_INVALID_SESSION_TOKEN, Assert.IsType<ErrorResponse>(answer).error.type);

            var refreshed = await Ok<LoginRefreshResponse>("LoginRefresh", new LoginRefreshRequest
            {
                session_token = token,
                client_time = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss")
            });
            Assert.NotEqual(token, refreshed.session.token);
            await Ok<GetProfileListResponse>("GetProfileList", new GetProfileListRequest { session_token = refreshed.session.token });
        }

        [Fact]
        public async Task UnknownPathGetsTheErrorResponse()
        {
            var answer = await Post<GetProfileListResponse>("NoSuchCall", new GetProfileListRequest { session_token = "x" });

            Assert.Equal(GError.Type.Enum.ERROR_UNIMPLEMENTED_FUNCTIONALITY, Assert.IsType<ErrorResponse>(answer).error.type);
        }

        [Fact]
        public async Task HomePageListsSectionsAndTheirItems()
        {
            var token = await LogIn();

            var page = await Ok<GetPageStructureResponse>("GetPageStructure",
                new GetPageStructureRequest { session_token = token, page_id = "MUSIC_HOMEPAGE" });
            Assert.Contains(page.section, s => s.item_type == "HERO_BANNER_ITEM");
            var channels = page.section.First(s => s.item_type == "CHANNEL_ITEM");
            var items = await Ok<GetItemSectionResponse>("GetItemSection",
                new GetItemSectionRequest { session_token = token, page_id = "MUSIC_HOMEPAGE", section_id = channels.section_id });
            Assert.All(items.section_item, i => Assert.NotNull(i.channel_item));
            Assert.NotEmpty(items.section_item);
        }

        [Fact]
        public async Task TuneGivesTheSongsInOrderAndNextContinuesFromThePosition()
        {
            var token = await LogIn();
            var channel = server.Store.Catalog.Channel("101");

            var tune = await Ok<TuneStationResponse>("TuneStation",
                new TuneStationRequest { session_token = token, channel_id = "101", num_next_items = 3 });
            Assert.Equal(channel.Songs.Take(3), tune.playlist.item.Select(i => i.song.id));
            Assert.Equal(new[] { "1", "2", "3" }, tune.playlist.item.Select(i => i.song_position));

            var next = await Ok<GetNextSongsResponse>("GetNextSongs", new GetNextSongsRequest
            {
                session_token = token,
                tuned_token = tune.tuned_token,
                song_position = tune.playlist.item[1].song_position,
                num_next_items = 3
            });
            Assert.Equal(channel.Songs.Skip(1).Take(3), next.playlist.item.Select(i => i.song.id));

            var history = await Ok<GetProfileTuneHistoryResponse>("GetProfileTuneHistory",
                new GetProfileTuneHistoryRequest { session_token = token, param = new GPaginatedListQueryParam() });
            Assert.Equal("101", history.list.item[0].channel.id);
        }

        [Fact]
        public async Task UnknownSongPositionIsRefused()
        {
            var token = await LogIn();
            var tune = await Ok<TuneStationResponse>("TuneStation", new TuneStationRequest { session_token = token, channel_id = "201" });

            var answer = await Post<GetNextSongsResponse>("GetNextSongs",
                new GetNextSongsRequest { session_token = token, tuned_token = tune.tuned_token, song_position = "99" });
            Assert.Equal(GError.Type.Enum.ERROR_SONG_POSITION_NOT_FOUND, Assert.IsType<ErrorResponse>(answer).error.type);
        }

        [Fact]
        public async Task LikedTrackIsReadBackByFavoritesAndBlockedOneIsNotTuned()
        {
            var token = await LogIn();
            await Ok<SetLikeStatusResponse>("SetLikeStatus", new SetLikeStatusRequest
            {
                session_token = token, id = "1003", likeable_type = GLikeableType.Enum.SONG, like_status = GLikeStatus.Enum.LIKED
            });
            var banned = await Ok<SetLikeStatusResponse>("SetLikeStatus", new SetLikeStatusRequest
            {
                session_token = token, id = "1001", likeable_type = GLikeableType.Enum.SONG, like_status = GLikeStatus.Enum.BANNED
            });
            Assert.Equal(1, banned.profile_favorites_summary.banned_song_count);

            var favorites = await Ok<GetFavoritesResponse>("GetFavorites", new GetFavoritesRequest
            {
                session_token = token, like_status = GLikeStatus.Enum.LIKED, likeable_type = { GLikeableType.Enum.SONG }
            });
            Assert.Equal(new[] { "1003" }, favorites.list.item.Select(i => i.song.id));

            var tune = await Ok<TuneStationResponse>("TuneStation", new TuneStationRequest { session_token = token, channel_id = "101" });
            Assert.DoesNotContain(tune.playlist.item, i => i.song.id == "1001");
        }

        [Fact]
        public async Task ListsArePagedByPageSize()
        {
            var token = await LogIn();

            var first = await Ok<GetAllStandardChannelsResponse>("GetAllStandardChannels",
                new GetAllStandardChannelsRequest { session_token = token, param = new GPaginatedListQueryParam { page_size = 3 } });
            Assert.Equal(3, first.list.item.Count);
            Assert.True(first.list.hasNextPage);

            var pages = await Ok<GetPaginatedListPagesResponse>("GetPaginatedListPages", new GetPaginatedListPagesRequest
            {
                session_token = token, action = GetPaginatedListPagesRequest.Action.Enum.NEXT, pagination_token = { first.list.token }
            });
            Assert.Equal(2, pages.list[0].current_page);
            Assert.Equal(server.Store.Catalog.Channels.OrderBy(c => c.Number).Skip(3).First().Id, pages.list[0].item[0].channel.id);
        }

        [Fact]
        public async Task SearchMatchesChannelArtistAndSongNames()
        {
            var token = await LogIn();

            var found = await Ok<SearchMetadataResponse>("SearchMetadata",
                new SearchMetadataRequest { session_token = token, search_text = "jazz", param = new GPaginatedListQueryParam() });
            Assert.Equal(new[] { "201", "202" }, found.list[0].item.Select(i => i.channel.id));

            found = await Ok<SearchMetadataResponse>("SearchMetadata",
                new SearchMetadataRequest { session_token = token, search_text = "neon", param = new GPaginatedListQueryParam() });
            Assert.Equal("a7", Assert.Single(found.list[1].item).artist.id);
        }

        [Fact]
        public async Task MixNeedsTwoChannelsToPlayAndIsListedAndTuned()
        {
            var token = await LogIn();
            var created = await Ok<CreateMixChannelResponse>("CreateMixChannel",
                new CreateMixChannelRequest { session_token = token, name = "Mine", mixed_channel_ids = { "101" } });
            var one = await Post<TuneStationResponse>("TuneStation",
                new TuneStationRequest { session_token = token, channel_id = created.mix_channel_info.mix_channel.id });
            Assert.Equal(GError.Type.Enum.ERROR_NOT_ENOUGH_CHANNELS, Assert.IsType<ErrorResponse>(one).error.type);

            await Ok<EditMixChannelResponse>("EditMixChannel", new EditMixChannelRequest
                { session_token = token, mix_channel_id = created.mix_channel_info.mix_channel.id, mixed_channel_ids = { "101", "201" } });
            var mixes = await Ok<GetMixChannelsResponse>("GetMixChannels", new GetMixChannelsRequest { session_token = token });
            Assert.Equal("Mine", Assert.Single(mixes.mix_channels).mix_channel.name);

            var tune = await Ok<TuneStationResponse>("TuneStation",
                new TuneStationRequest { session_token = token, channel_id = created.mix_channel_info.mix_channel.id });
            Assert.Equal(new[] { "1001", "1006", "1002" }, tune.playlist.item.Select(i => i.song.id));
        }

        [Fact]
        public async Task ProfilesAreCreatedSwitchedAndTheLastOneIsKept()
        {
            var token = await LogIn();
            var created = await Ok<CreateProfileResponse>("CreateProfile", new CreateProfileRequest { session_token = token });
            var second = created.profile_list.profile[1].profile_version_id;

            var switched = await Ok<SwitchProfileResponse>("SwitchProfile",
                new SwitchProfileRequest { session_token = token, profile_version_id = second });
            Assert.Equal(second.profile_id.id, switched.session.profile_list.current_user_profile_version_id.profile_id.id);

            var deleted = await Ok<DeleteProfileResponse>("DeleteProfile",
                new DeleteProfileRequest { session_token = token, profile_version_id = second });
            Assert.Equal(GResponseFlag.Enum.CURRENT_PROFILE_DELETED, deleted.session.response_flag);
            var last = deleted.session.profile_list.profile[0].profile_version_id;
            var refused = await Post<DeleteProfileResponse>("DeleteProfile",
                new DeleteProfileRequest { session_token = token, profile_version_id = last });
            Assert.Equal(GError.Type.Enum.ERROR_CALL_NOT_ALLOWED, Assert.IsType<ErrorResponse>(refused).error.type);
        }
    }
}
