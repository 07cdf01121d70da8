using System;
using System.Linq;
using System.Threading.Tasks;
using Communication.AppServer.ServerLogs;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Exceptions;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Communication.Segment.SegmentLogs;
using MobileAPI.Api;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Communication.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so no state carries over: a like or a queued log
    /// from one test is never seen by another.
    /// </summary>
    public class CommunicationTests : IDisposable
    {
        /// <summary>
        /// The first page of 25 channels in natural order, with descriptions and small icons,
        /// shared by the tests that list channels.
        /// </summary>
        private static readonly PaginatedListOption ALL_CHANNELS = new PaginatedListOption
        {
            PageSize = 25,
            SortOrder = SortOrder.Ascending,
            SortCriteria = SortCriteria.NaturalOrder,
            DataOption = new[] { DataOption.ChannelDescription, DataOption.ChannelIconSmall }
        };

        private readonly Backend backend = new Backend();

        public void Dispose()
        {
            backend.Dispose();
        }

        [Fact]
        public async Task LogsOnAndTunesAChannel()
        {
            // A device logon needs no credentials; it gives a guest account (see the plan test at
            // the end).
            var session = await Backend.Wait(backend.Sessions.LogOnUserDevice());
            Assert.True(session.IsValid());
            Assert.False(session.IsExpired());
            Assert.True(backend.Sessions.IsSessionValid);

            var channels = await Backend.Wait(backend.Queries.GetAllStandardChannels(ALL_CHANNELS));
            // A page item may hold other data than a channel; First throws if the page holds no
            // channel at all.
            var channel = channels.Items.Select(item => item.Data).OfType<Channel>().First();
            Assert.False(string.IsNullOrEmpty(channel.Name));

            var tracks = backend.Tracks.CreateTrackRequest(channel.Id, AudioQuality.Normal,
                new[] { DataOption.TrackArtists, DataOption.TrackAlbum }, new[] { DataOption.TrackArtists });
            var tuned = await tracks.GetTracks();
            Assert.False(string.IsNullOrEmpty(tuned.Token));
            // At least two next tracks are needed because the continuation check below reads index
            // 1.
            Assert.True(tuned.TrackLineup.NextTracks.Count > 1);
            Assert.All(tuned.TrackLineup.NextTracks, track => Assert.False(string.IsNullOrEmpty(track.Link)));

            // The second call continues the tuned channel from its second track.
            var next = await tracks.GetTracks();
            Assert.Equal(tuned.TrackLineup.NextTracks[1].Position, next.TrackLineup.NextTracks[0].Position);
            Assert.Equal(tuned.TrackLineup.NextTracks[1].Id, next.TrackLineup.NextTracks[0].Id);
        }

        [Fact]
        public async Task AServerErrorReachesTheCallerAsItsErrorType()
        {
            // Backend.Wait turns the refused promise into an ErrorException that carries the
            // server's error.
            var failure = await Assert.ThrowsAsync<ErrorException>(() => Backend.Wait(backend.Sessions.LogOnUser("demo@example.com", "wrong password")));

            Assert.Equal(ErrorType.InvalidCredentials, failure.Error.ErrorType);
            // A failed logon leaves no valid session, and the error also goes to the error
            // notifier.
            Assert.False(backend.Sessions.IsSessionValid);
            Assert.Contains(failure.Error, backend.Errors.Notified);
        }

        [Fact]
        public async Task AnExpiredSessionIsRefreshedBeforeTheNextRequest()
        {
            var session = await Backend.Wait(backend.Sessions.LogOnUser("demo@example.com", "demo1234"));
            var firstToken = session.Token;
            // After the session is marked expired, the next query has to log on again before it is
            // sent, so the token must change.
            backend.Sessions.ExpireSessionForTest();

            await Backend.Wait(backend.Queries.GetAllStandardChannels(ALL_CHANNELS));

            Assert.NotEqual(firstToken, backend.Sessions.SessionToken);
            Assert.True(backend.Sessions.IsSessionValid);
        }

        [Fact]
        public async Task TuningWithoutASessionFailsAndNothingIsTuned()
        {
            // No logon comes first. GetTracks is awaited directly, not through Backend.Wait, so
            // the failure arrives as a GalaxieRequestException.
            var tracks = backend.Tracks.CreateTrackRequest("101", AudioQuality.Normal, null, null);

            var failure = await Assert.ThrowsAsync<GalaxieRequestException>(() => tracks.GetTracks());

            Assert.Equal(ErrorType.NoValidSession, failure.Error.ErrorType);
        }

        [Fact]
        public async Task AnalyticsEventsCarryTheSessionAnalyticsData()
        {
            await Backend.Wait(backend.Sessions.LogOnUserDevice());
            // Identified may hold null ids; the logon must record at least one real one.
            Assert.NotEmpty(backend.Analytics.Identified.Where(id => id != null));

            // The logon above supplies the session's analytics data, so the event is tracked
            // exactly once.
            SegmentUtils.TrackIfAnalyticsDataIsValid(backend.SegmentLogger, new LogSongSkipped(SkipReason.Manual));

            var tracked = Assert.Single(backend.Analytics.Tracked);
            Assert.Equal("Song Skipped", tracked.Name);
            var names = tracked.Properties.Select(property => property.Name).ToList();
            // The event's own property comes first, followed by the session's properties such as
            // account_id.
            Assert.Equal("skip_reason", names[0]);
            Assert.Contains("account_id", names);
        }

        [Fact]
        public async Task TheErrorLoggerPostsToItsServerWithoutSecrets()
        {
            // Log sends in the background, so the test polls the server's store for the body
            // afterwards.
            backend.PhoenixLogger.Log(new LogErrorInfo
            {
                CorrelationID = "c-1",
                ErrorType = LogErrorType.HttpRequestFailed,
                Message = "request failed",
                RequestPath = "Login",
                RequestData = new { username = "demo@example.com", password = "secret", language_code = "en" }
            });

            string log = null;
            // The loop polls up to 100 times at 100 ms, about 10 seconds in all. It reads under
            // store.Sync, the lock the server's /logs handler holds while adding a body.
            for (var i = 0; i < 100 && log == null; i++)
            {
                await Task.Delay(100);
                lock (backend.Store.Sync)
                {
                    log = backend.Store.ErrorLogs.FirstOrDefault(body => body.Contains("c-1"));
                }
            }

            Assert.NotNull(log);
            Assert.Contains("request failed", log);
            Assert.Contains("language_code", log);
            // The password and username values must be left out of the body, while other request
            // fields such as language_code stay.
            Assert.DoesNotContain("secret", log);
            Assert.DoesNotContain("demo@example.com", log);
        }
    

        [Fact]
        public async Task TheBatchLogPostsQueuedEventsToItsServer()
        {
            await Backend.Wait(backend.Sessions.LogOnUserDevice());
            // The cast to the concrete class reaches its CallQueuer and Configuration, which the
            // interface does not expose.
            var api = backend.AppServer.GetApi<IBatchLogDataLakeApiWithQueue, BatchLogDataLakeApi>();

            api.QueueLog(new LogAppOpened(true, false, "music://channel/101"));
            // This sends the queue right away, so exactly one batch has to be stored once it
            // returns.
            await ((BatchLogDataLakeApi)api).CallQueuer.SendPendingAsync();
            Assert.Equal(backend.Config.OsVersion, ((BatchLogDataLakeApi)api).Configuration.DefaultHeaders["app-osVersion"]);

            lock (backend.Store.Sync)
            {
                // The same lock guards BatchLogs as the server's handler that fills it.
                var batch = Assert.Single(backend.Store.BatchLogs);
                Assert.Contains("app_opened", batch);
                Assert.Contains("music://channel/101", batch);
            }
        }

        [Fact]
        public async Task EveryHomePageSectionHasItemsAndChannelIconsComeBySize()
        {
            await Backend.Wait(backend.Sessions.LogOnUserDevice());

            var page = await Backend.Wait(backend.Queries.GetPageStructure("MUSIC_HOMEPAGE"));
            Assert.NotEmpty(page.SectionList);
            foreach (var section in page.SectionList)
            {
                // Each section is fetched by its id, and every section must hold items.
                var items = await Backend.Wait(backend.Queries.GetItemSection("MUSIC_HOMEPAGE", section.SectionID));
                Assert.NotEmpty(items.SectionItems);
                foreach (var channel in items.SectionItems.Select(item => item.Channel).Where(channel => channel != null))
                {
                    // A channel item must carry the large icon with a URI.
                    Assert.Contains(channel.Icons.Images, image => image.Id == DataOption.ChannelIconLarge && image.Uri != null);
                }
            }
        }

        [Fact]
        public async Task ALikedTrackIsAmongTheLikedFavorites()
        {
            await Backend.Wait(backend.Sessions.LogOnUserDevice());
            var option = new PaginatedListOption { PageSize = 25, DataOption = new[] { DataOption.TrackAlbum, DataOption.AlbumCoverLarge } };

            // Because each test has a new backend, track 1002 is the only liked track, which is
            // what Assert.Single relies on.
            await Backend.Wait(backend.Queries.SetLikeStatus(LikeableType.Track, "1002", LikeStatus.Liked, "101", true));
            var favorites = await Backend.Wait(backend.Queries.GetFavorites(new[] { LikeableType.Track }, LikeStatus.Liked, option));

            var track = Assert.Single(favorites.Items.Select(item => item.Data).OfType<Track>());
            Assert.Equal("1002", track.Id);
            Assert.Equal(LikeStatus.Liked, track.LikeStatus);
            // Covers are keyed by data option, and the large one was requested in the option
            // above.
            Assert.True(track.Album.Covers.ContainsKey(DataOption.AlbumCoverLarge));
        }
    

        [Fact]
        public async Task ASessionCarriesTheFeaturesAndSubscriptionOfItsAccountsPlan()
        {
            var guest = await Backend.Wait(backend.Sessions.LogOnUserDevice());
            var guestFeatures = guest.Features.Features.Select(feature => feature.Name).ToList();
            Assert.Equal(SubscriptionPlan.Guest, guest.Account.SubscriptionPlan);
            Assert.Equal(SubscriptionType.Guest, guest.Account.SubscriptionType);
            Assert.Contains("SONG_SKIP", guestFeatures);
            Assert.Contains("BLOCK_SKIP_ACTION", guestFeatures);
            Assert.Contains("ADS_AUDIO", guestFeatures);
            // The subscription_price feature carries a map whose bucket_name for a guest is
            // "standard".
            var price = Assert.Single(guest.Features.Features, feature => feature.Name == "subscription_price");
            Assert.Equal("standard", price.MapEntry["bucket_name"]);

            // Linking a provider makes the account premium: skips are no longer limited, no ads.
            var linked = await Backend.Wait(backend.Sessions.LinkProviderPairingCode("111111"));
            var linkedFeatures = linked.Features.Features.Select(feature => feature.Name).ToList();
            Assert.Equal(SubscriptionPlan.Premium, linked.Account.SubscriptionPlan);
            Assert.Equal(SubscriptionType.OperatorAccount, linked.Account.SubscriptionType);
            Assert.False(linked.Account.Infinite);
            // SONG_SKIP stays; only the limiting BLOCK_SKIP_ACTION and the audio ads go.
            Assert.Contains("SONG_SKIP", linkedFeatures);
            Assert.DoesNotContain("BLOCK_SKIP_ACTION", linkedFeatures);
            Assert.DoesNotContain("ADS_AUDIO", linkedFeatures);
        }
    }
}
