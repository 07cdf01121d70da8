/*
 * Runs the VAST parser, the cast device manager, the royalties manager, the string table and the
 * channel track fetcher against in-memory fakes. FakeHttp serves VAST documents by exact URL and
 * counts every request. FakeCastRouter records the ids asked for and lets a test raise device and
 * session events by hand. FakeLineup and FakePlayer drive the RoyaltiesManager purely through
 * events, while FakeLogQuery keeps each batch it is given. Only the channel fetcher test starts
 * the whole CoreApp, logging on as guest and taking each lineup from a blocking collection with a
 * timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Galaxie.Request.Parameters;
using Galaxie.Core.Ads;
using Galaxie.Core.Ads.Vast;
using Galaxie.Core.Ads.Vast.Tracker;
using Galaxie.Core.Cast;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Royalties;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Galaxie.Core.TrackFetcher;
using Stingray.Chromecast.Context;
using Stingray.UI.Core.API.Utils.Time;
using Stingray.UI.Network;
using Stingray.UI.Utils;
using Xunit;
using Channel = Galaxie.Core.Data.Model.Channel;
using IHttpClientFactory = Stingray.UI.Network.IHttpClientFactory;
using Track = Galaxie.Core.Data.Model.Track;
using TrackLineup = Galaxie.Core.Data.Model.TrackLineup;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Core.Tests
{
	/// <summary>
	/// Audio ads: the VAST parser reading ad documents (inline ads, wrapper chains, documents
	/// without an ad); choosing a cast device; the royalty play logs; the channel track fetcher
	/// against the backend stand-in; and the app's string table.
	/// </summary>
	public class MediaTests
	{
		/// <summary>
		/// Two media files: audio/mp4 at 64 is listed first and audio/mpeg at 128 second. The start
		/// tracking URL is padded with a newline and spaces. There are two companions, 728x90 and
		/// 300x250, and only the second has creativeView tracking and a click-through. The tests
		/// below read each of these parts.
		/// </summary>
		private const string InlineAd =
			"<VAST version=\"4.0\" xmlns=\"http://www.iab.com/VAST\"><Ad id=\"1\"><InLine>" +
			"<Error><![CDATA[http://ads.test/error?code=[ERRORCODE]]]></Error>" +
			"<Impression><![CDATA[http://ads.test/impression]]></Impression>" +
			"<Creatives><Creative><Linear><Duration>00:00:30</Duration>" +
			"<TrackingEvents><Tracking event=\"start\">\n  http://ads.test/start  \n</Tracking>" +
			"<Tracking event=\"complete\">http://ads.test/complete</Tracking></TrackingEvents>" +
			"<MediaFiles>" +
			"<MediaFile id=\"m4\" delivery=\"progressive\" type=\"audio/mp4\" bitrate=\"64\">http://ads.test/ad.m4a</MediaFile>" +
			"<MediaFile id=\"mp3\" delivery=\"progressive\" type=\"audio/mpeg\" bitrate=\"128\">http://ads.test/ad.mp3</MediaFile>" +
			"</MediaFiles></Linear>" +
			"<CompanionAds>" +
			"<Companion width=\"728\" height=\"90\"><StaticResource>http://ads.test/wide.png</StaticResource></Companion>" +
			"<Companion width=\"300\" height=\"250\"><StaticResource>http://ads.test/box.png</StaticResource>" +
			"<TrackingEvents><Tracking event=\"creativeView\">http://ads.test/view</Tracking></TrackingEvents>" +
			"<CompanionClickThrough>http://ads.test/click</CompanionClickThrough></Companion>" +
			"</CompanionAds></Creative></Creatives></InLine></Ad></VAST>";

		/// <summary>
		/// Its VASTAdTagURI is the URL the inline document is served under, and it adds its own
		/// impression and midpoint tracking. The loop test swaps that URL for the wrapper's own.
		/// </summary>
		private const string WrapperAd =
			"<VAST version=\"4.0\"><Ad><Wrapper>" +
			"<Impression>http://ads.test/wrapper-impression</Impression>" +
			"<VASTAdTagURI>http://ads.test/inline.xml</VASTAdTagURI>" +
			"<Creatives><Creative><Linear><TrackingEvents>" +
			"<Tracking event=\"midpoint\">http://ads.test/wrapper-mid</Tracking>" +
			"</TrackingEvents></Linear></Creative></Creatives></Wrapper></Ad></VAST>";

		[Fact]
		public async Task InlineAdGivesPreferredMediaFileDurationTrackingAndSquarestCompanion()
		{
			// The parse must choose the audio/mpeg file even though it is listed second, and must
			// trim the whitespace around the start URL.
			VastAd ad = await Parse("http://ads.test/inline.xml", ("http://ads.test/inline.xml", InlineAd));

			Assert.Equal(0, ad.ErrorCode);
			Assert.Equal("http://ads.test/ad.mp3", ad.MediaFile.Value);
			Assert.Equal("audio/mpeg", ad.MediaFile.Type);
			Assert.Equal(128, ad.MediaFile.Bitrate);
			Assert.Equal(TimeSpan.FromSeconds(30), ad.Duration);

			AdTracking tracking = Assert.Single(ad.AdTrackingList);
			Assert.Equal(new[] { "http://ads.test/impression" }, tracking.Impression);
			Assert.Equal(new[] { "http://ads.test/start" }, tracking.EventLink[(int)AdTrackingEvent.Start]);
			Assert.Equal(new[] { "http://ads.test/complete" }, tracking.EventLink[(int)AdTrackingEvent.Completed]);

			// Worked ratio: 728/90 is about 8.1 and 300/250 is 1.2, so the 300-wide box is the
			// squarest. Its creativeView URL is expected as the companion's tracking URL.
			Assert.Equal(300, ad.CompanionAdInfo.Width);
			Assert.Equal("http://ads.test/box.png", ad.CompanionAdInfo.StaticResource);
			Assert.Equal("http://ads.test/view", ad.CompanionAdInfo.TrackingEventUrl);
		}

		[Fact]
		public async Task WrapperIsFollowedAndItsTrackingComesOnTopOfTheInlineOne()
		{
			// Two documents are served: the wrapper first, then the inline one, which the parser
			// must fetch by following the wrapper's tag URI.
			VastAd ad = await Parse("http://ads.test/wrapper.xml",
				("http://ads.test/wrapper.xml", WrapperAd), ("http://ads.test/inline.xml", InlineAd));

			Assert.Equal(0, ad.ErrorCode);
			Assert.Equal("http://ads.test/ad.mp3", ad.MediaFile.Value);
			// One AdTracking per document visited. Peek must give the wrapper's entry, with its
			// own impression and midpoint URLs.
			Assert.Equal(2, ad.AdTrackingList.Count);
			AdTracking wrapper = ad.AdTrackingList.Peek();
			Assert.Equal(new[] { "http://ads.test/wrapper-impression" }, wrapper.Impression);
			Assert.Equal(new[] { "http://ads.test/wrapper-mid" }, wrapper.EventLink[(int)AdTrackingEvent.MidPoint]);
		}

		[Fact]
		public async Task DocumentWithoutAdOrUnreachableGivesNoAdError303()
		{
			VastAd empty = await Parse("http://ads.test/empty.xml", ("http://ads.test/empty.xml", "<VAST version=\"4.0\"/>"));
			// No document is registered for this URL, so FakeHttp answers 404. The parser must
			// report that with the same 303 as a document holding no Ad.
			VastAd missing = await Parse("http://ads.test/missing.xml");

			Assert.Equal(303, empty.ErrorCode);
			Assert.Null(empty.MediaFile);
			Assert.Equal(303, missing.ErrorCode);
		}

		[Fact]
		public async Task InlineAdWithoutLinearCreativeGivesError403()
		{
			// Cuts from the start of Linear up to CompanionAds. The Creative keeps only its
			// companions, leaving the ad with no media file.
			string companionOnly = InlineAd.Remove(InlineAd.IndexOf("<Linear>", StringComparison.Ordinal),
				InlineAd.IndexOf("<CompanionAds>", StringComparison.Ordinal) - InlineAd.IndexOf("<Linear>", StringComparison.Ordinal));

			VastAd ad = await Parse("http://ads.test/inline.xml", ("http://ads.test/inline.xml", companionOnly));

			Assert.Null(ad.MediaFile);
			Assert.Equal(403, ad.ErrorCode);
		}

		[Fact]
		public async Task WrapperThatPointsToItselfStopsAfterFiveRedirects()
		{
			// The wrapper's tag URI becomes its own URL, so every fetch returns the same wrapper.
			var server = new FakeHttp(("http://ads.test/loop.xml", WrapperAd.Replace("http://ads.test/inline.xml", "http://ads.test/loop.xml")));
			using var parser = new VastParser(new SameMacro(), server);

			VastAd ad = await parser.TryParse("http://ads.test/loop.xml", CancellationToken.None);

			Assert.Equal(303, ad.ErrorCode);
			// Six requests means the first fetch plus five redirects. After these the parser gives
			// up with 303 rather than looping on.
			Assert.Equal(6, server.Requests);
		}

		[Fact]
		public void StringsAreReadFromTheEmbeddedResourceAndFormatWithTheirArguments()
		{
			Assert.Equal("en", Strings.LanguageCode);
			// Both entries are format strings. The liked toast takes the My Channels title as its
			// argument; the subscribe title takes the cycle count and then the price.
			Assert.Equal("Added to My Channels", string.Format(Strings.ToastChannelLiked, Strings.MyChannelsTitle));
			Assert.Equal("Free for 3 periods, then $4.99",
				string.Format(Strings.SubscribeTitleTextWithIntroductoryPriceFreeAndCycles, 3, "$4.99"));
		}

		[Fact]
		public void CastDeviceAskedForDuringASessionIsConnectedWhenThatSessionEnds()
		{
			var router = new FakeCastRouter(Device("tv"), Device("kitchen"));
			using var manager = new CastDeviceManager(router);

			// The first Connect reaches the router at once. A second Connect while a session is up
			// is only held, and the state stays Connected.
			manager.Connect("tv");
			router.SessionStarted();
			manager.Connect("kitchen");

			Assert.Equal(new[] { "tv" }, router.Connected);
			Assert.Equal(CastState.Connected, manager.CastState);

			// Ending the session makes the manager connect the held kitchen device and report
			// Connecting.
			router.SessionEnded();

			Assert.Equal(new[] { "tv", "kitchen" }, router.Connected);
			Assert.Equal(CastState.Connecting, manager.CastState);
			Assert.Equal("kitchen", manager.SelectedDevice.Id);
		}

		[Fact]
		public void FailedCastSessionClearsTheSelection()
		{
			var router = new FakeCastRouter(Device("tv"));
			using var manager = new CastDeviceManager(router);

			manager.Connect("tv");
			// A failed session start drops the pending device, so SelectedDevice becomes null and
			// the state NotConnected.
			router.SessionFailed();

			Assert.Null(manager.SelectedDevice);
			Assert.Equal(CastState.NotConnected, manager.CastState);

			// A device no longer listed leaves the manager idle, so the next pick connects at once.
			manager.Connect("gone");
			Assert.Equal(CastState.NotConnected, manager.CastState);
			manager.Connect("tv");
			Assert.Equal(new[] { "tv", "tv" }, router.Connected);
		}

		[Fact]
		public void CastDeviceUpdateKeepsItsPlaceAndRemovalDropsIt()
		{
			var router = new FakeCastRouter(Device("tv"), Device("kitchen"));
			using var manager = new CastDeviceManager(router);

			// Updating tv renames it in place, car is appended, and kitchen is removed, which
			// leaves tv then car.
			router.Update(new CastDeviceItem { Id = "tv", Name = "Living room" });
			router.Add(Device("car"));
			router.Remove(Device("kitchen"));

			Assert.Equal(new[] { "tv", "car" }, manager.Devices.Select(d => d.Id));
			Assert.Equal("Living room", manager.Devices[0].Name);
			Assert.Equal(1, manager.GetDeviceIndex("car"));
			Assert.Equal(-1, manager.GetDeviceIndex("kitchen"));
		}

		[Fact]
		public void RoyaltiesLogTuneStartWithFirstSongThenTheSkippedSongWithTheTimeHeardThenTuneStopOnce()
		{
			var lineup = new FakeLineup();
			var player = new FakePlayer();
			var log = new FakeLogQuery();
			// Not stored: the test acts only through the lineup and player fakes and reads what
			// reaches the log. The fixed clock and quality keep the logged values the same on
			// every run.
			new RoyaltiesManager(player, lineup, log, new FixedClock(), new FixedQuality());

			lineup.Tune(TunedState.Tuned);
			TunableTrack first = Song("a", 200, "token1");
			lineup.Play(first);
			// 120.4 seconds heard. The skip must log 120 as DurationPlayed against a SongDuration
			// of 200.
			player.Time(TimeSpan.FromSeconds(120.4));
			first.EndReason = TrackEndReason.Skip;
			lineup.Play(Song("b", 180, "token2"));
			lineup.Tune(TunedState.NotTuned);
			// NotTuned is raised a second time, yet only one TuneStop batch may follow.
			lineup.Tune(TunedState.NotTuned);

			// Three batches: first the tune start with the first song's start; then a's skip
			// together with b's start; then the tune stop alone, carrying b's token.
			Assert.Equal(3, log.Batches.Count);
			Assert.IsType<TuneStartLogEvent>(log.Batches[0][0]);
			Assert.Equal("token1", log.Batches[0][0].TunedToken);
			var start = Assert.IsType<SongPlayLogEvent>(log.Batches[0][1]);
			// The start event for a already carries 200, the song's full length, as
			// DurationPlayed.
			Assert.Equal(("a", 200, PlayoutAction.Play), (start.SongId, start.DurationPlayed, start.PlayoutAction));

			var skipped = Assert.IsType<SongPlayLogEvent>(log.Batches[1][0]);
			Assert.Equal(("a", 120, 200, NextTrackAction.RateSkip, PlayoutAction.PlayOrStop),
				(skipped.SongId, skipped.DurationPlayed, skipped.SongDuration, skipped.NextSongActionType, skipped.PlayoutAction));
			Assert.Equal("b", ((SongPlayLogEvent)log.Batches[1][1]).SongId);

			var stop = Assert.IsType<TuneStopLogEvent>(Assert.Single(log.Batches[2]));
			Assert.Equal("token2", stop.TunedToken);
		}

		[Fact]
		public void RoyaltiesCountASongHeardToWithinASecondOfItsEndAsFullyHeard()
		{
			var lineup = new FakeLineup();
			var player = new FakePlayer();
			var log = new FakeLogQuery();
			new RoyaltiesManager(player, lineup, log, new FixedClock(), new FixedQuality());

			TunableTrack song = Song("a", 200, "t");
			lineup.Play(song);
			// 199 of 200 seconds heard, one second short of the end, yet the log must show 200
			// played.
			player.Time(TimeSpan.FromSeconds(199));
			song.EndReason = TrackEndReason.Completed;
			// Playing nothing ends playback. Batch 0 is not checked here; the completion must
			// arrive alone in batch 1, with action Stop and no next-track action.
			lineup.Play(null);

			var completed = Assert.IsType<SongPlayLogEvent>(Assert.Single(log.Batches[1]));
			Assert.Equal((200, NextTrackAction.None, PlayoutAction.Stop),
				(completed.DurationPlayed, completed.NextSongActionType, completed.PlayoutAction));
		}

		[Fact]
		public async Task ChannelFetcherBringsTheTunedChannelsSongsInOrderAndTheNextFetchGoesOnWithoutRepeats()
		{
			using var app = new CoreApp();
			// Logs on in guest mode through app.OnUi and waits for the result before any fetcher
			// is made.
			await app.OnUi(() => CoreApp.Wait(app.Get<ILogin>().LogOnGuestMode("guest-tracks")));
			var received = new BlockingCollection<IList<TunableTrack>>();
			var fetcher = await app.OnUi(() =>
			{
				var channelFetcher = app.Get<ITrackFetcherFactory>().CreateChannelFetcher();
				channelFetcher.OnTrackReceived += (sender, tracks) => received.Add(tracks);
				// An error is queued as null, so that Next fails on it at once rather than waiting
				// out the timeout.
				channelFetcher.OnTrackFetchError += (sender, error) => received.Add(null);
				channelFetcher.Channel = new Channel { Id = "101" };
				// Asks for three songs of channel 101.
				channelFetcher.Fetch(3);
				return Task.FromResult(channelFetcher);
			});

			var first = Next(received);
			await app.OnUi(() => { fetcher.Fetch(2); return Task.FromResult(0); });
			// What is left of the first lineup goes out at once; the rest comes with the next one.
			var second = Next(received).ToList();
			// Lists are taken until at least two tracks are in hand, however the server splits
			// them.
			while (second.Count < 2)
				second.AddRange(Next(received));

			// The guest's plan has audio ads: the ad slot the server puts before the third song comes before it.
			Assert.Equal(new[] { "1001", "1002", "audio-ad", "1003" }, first.Select(t => t.Id));
			Assert.Equal(new[] { "1004", "1005" }, second.Select(t => t.Id));
			// Every track, the ad slot included, must carry a tuned token.
			Assert.All(first.Concat(second), track => Assert.False(string.IsNullOrEmpty(track.TunedToken)));
			// Disposed through app.OnUi, like every other call made on the fetcher.
			await app.OnUi(() => { fetcher.Dispose(); return Task.FromResult(0); });
		}

		/// <summary>
		/// Each call builds a parser over only the given documents and disposes it once the parse
		/// ends.
		/// </summary>
		private static async Task<VastAd> Parse(string url, params (string Url, string Body)[] documents)
		{
			using var parser = new VastParser(new SameMacro(), new FakeHttp(documents));
			return await parser.TryParse(url, CancellationToken.None);
		}

		private static CastDeviceItem Device(string id) => new CastDeviceItem { Id = id, Name = id };

		/// <summary>
		/// Cast routes known from the start; the test raises the route and session events.
		/// </summary>
		private sealed class FakeCastRouter : IChromecastManager
		{
			/// <summary>
			/// Returned by GetChromecastDevices. Add, Remove and Update only raise events and never
			/// change this array.
			/// </summary>
			private readonly CastDeviceItem[] devices;

			public FakeCastRouter(params CastDeviceItem[] devices)
			{
				this.devices = devices;
			}

			public event Action<CastDeviceItem> OnDeviceAdded;
			public event Action<CastDeviceItem> OnDeviceRemoved;
			public event Action<CastDeviceItem> OnDeviceUpdated;
			public event Action OnSessionEnded;
			public event Action OnSessionStarted;
			public event Action OnSessionStartedFailed;

			public List<string> Connected { get; } = new List<string>();

			public void Add(CastDeviceItem device) => OnDeviceAdded?.Invoke(device);
			public void Remove(CastDeviceItem device) => OnDeviceRemoved?.Invoke(device);
			public void Update(CastDeviceItem device) => OnDeviceUpdated?.Invoke(device);
			public void SessionEnded() => OnSessionEnded?.Invoke();
			public void SessionStarted() => OnSessionStarted?.Invoke();
			public void SessionFailed() => OnSessionStartedFailed?.Invoke();

			/// <summary>
			/// Only records the id, so tests can check which devices were asked for and in what
			/// order. Sessions start or fail only when a test raises them.
			/// </summary>
			public void Connect(string routeId) => Connected.Add(routeId);

			public void Disconnect()
			{
			}

			public IList<CastDeviceItem> GetChromecastDevices() => devices.ToList();

			public void StartDiscovery()
			{
			}

			public void StopDiscovery()
			{
			}
		}

		private sealed class SameMacro : IAdsMacroService
		{
			/// <summary>
			/// Returns URLs exactly as written, so markers such as [ERRORCODE] are left in place.
			/// </summary>
			public string ApplyMacro(string value) => value;

			public void Dispose()
			{
			}
		}

		/// <summary>
		/// Answers GET requests from a fixed set of documents, 404 for any other URL.
		/// </summary>
		private sealed class FakeHttp : HttpMessageHandler, IHttpClientFactory, IHttpClientReusableHolder
		{
			private readonly Dictionary<string, string> documents;

			public FakeHttp(params (string Url, string Body)[] documents)
			{
				// Keyed by the exact URL text. A duplicate URL among the documents would make
				// ToDictionary throw.
				this.documents = documents.ToDictionary(d => d.Url, d => d.Body);
			}

			public int Requests { get; private set; }

			public void SetupClient<TKey>(DefaultHttpClientSetup setup)
			{
			}

			public IHttpClientReusableHolder CreateReusableHolder<TKey>() => this;

			/// <summary>
			/// Passing false stops the client from disposing this handler. One FakeHttp can then
			/// serve many clients and keep a single request count.
			/// </summary>
			public HttpClient GetHttpClient() => new HttpClient(this, false);

			public void ReplaceClient(HttpClient brokenClient)
			{
			}

			protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
			{
				// Counted before the lookup, so 404 answers count too. The loop test's count of
				// six relies on this.
				Requests++;
				return Task.FromResult(documents.TryGetValue(request.RequestUri.ToString(), out var body)
					? new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(body) }
					: new HttpResponseMessage(HttpStatusCode.NotFound));
			}
		}
	

		/// <summary>
		/// Builds a song from the given id, its length in seconds and its tuned token.
		/// </summary>
		private static TunableTrack Song(string id, int seconds, string token) =>
			new TunableTrack { Track = new Track { Id = id, Duration = TimeSpan.FromSeconds(seconds) }, TunedToken = token };

		private sealed class FakeLogQuery : ILogQuery
		{
			/// <summary>
			/// One entry per LogPlayEvents call, in call order, so tests can check which events
			/// were sent together.
			/// </summary>
			public List<List<IPlayLogEvent>> Batches { get; } = new List<List<IPlayLogEvent>>();

			/// <summary>
			/// Throws, so any navigation logging by the code under test fails the test.
			/// </summary>
			public Promise<StingrayVoid, Error> LogNavigationEvent(IEnumerable<LogItem> logItems) => throw new NotSupportedException();

			public Promise<StingrayVoid, Error> LogPlayEvents(IEnumerable<IPlayLogEvent> playLogEvents)
			{
				Batches.Add(playLogEvents.ToList());
				return new Promise<StingrayVoid, Error>();
			}
		}

		private sealed class FixedClock : ISystemTimeProvider
		{
			/// <summary>
			/// Fixed times make every logged time stamp identical on each run.
			/// </summary>
			public DateTime Now() => new DateTime(2026, 1, 1, 12, 0, 0);
			public DateTime UtcNow() => new DateTime(2026, 1, 1, 12, 0, 0, DateTimeKind.Utc);
		}

		private sealed class FixedQuality : IAudioQualityManager
		{
			/// <summary>
			/// Always High, whatever the setters are given. CurrentAudioQualityUpdated is never
			/// raised.
			/// </summary>
			public AudioQuality CurrentAudioQuality => AudioQuality.High;
			public AudioQuality CellularAudioQuality { get; set; }
			public AudioQuality WifiAudioQuality { get; set; }
			public event Action<AudioQuality> CurrentAudioQualityUpdated;
			public void Dispose() { }
		}

		private sealed class FakePlayer : IPlayerInfo
		{
			public event PropertyChangedEventHandler PropertyChanged;
			public TimeSpan CurrentDuration => TimeSpan.Zero;
			public TimeSpan CurrentTime { get; private set; }
			/// <summary>
			/// Always null, so the current track can only be known from FakeLineup.
			/// </summary>
			public TunableTrack CurrentTrack => null;
			public bool IsBuffering => false;

			/// <summary>
			/// The only way CurrentTime changes. The PropertyChanged event it raises is how
			/// listeners learn the new time.
			/// </summary>
			public void Time(TimeSpan time)
			{
				CurrentTime = time;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentTime)));
			}

			public void Dispose() { }
		}

		/// <summary>
		/// Only what the royalties read: the current track, the tune state and the listening mode.
		/// </summary>
		private sealed class FakeLineup : ILineupManager
		{
			public event PropertyChangedEventHandler PropertyChanged;
			public event EventHandler<TrackLineup> AdvanceTrack;
			public event Action<TrackLineup> TrackLineupUpdated;
			public event Action<TunedState> TunedStateChanged;

			public ListeningMode CurrentListeningMode => ListeningMode.Music;
			public TunableTrack CurrentTrack { get; private set; }
			public bool IsPlaying => CurrentTrack != null;
			public TrackLineup TrackLineup => null;
			public Channel TunedChannel => null;
			public TunedState TunedState { get; private set; }

			/// <summary>
			/// Raises PropertyChanged for CurrentTrack on every call, even for null, which is how a
			/// test ends playback.
			/// </summary>
			public void Play(TunableTrack track)
			{
				CurrentTrack = track;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CurrentTrack)));
			}

			/// <summary>
			/// Raises TunedStateChanged even when the state is unchanged, which the double NotTuned
			/// call in the royalties test needs.
			/// </summary>
			public void Tune(TunedState state)
			{
				TunedState = state;
				TunedStateChanged?.Invoke(state);
			}

			/// <summary>
			/// These remaining members throw, so any use of them by the code under test fails the
			/// test.
			/// </summary>
			public bool IsLikeableCurrentlyPlaying(ISetLikeable likeable) => throw new NotSupportedException();
			public void AddTracksToLineup(Channel channel, IList<TunableTrack> tracks) => throw new NotSupportedException();
			public void AdvanceToNextTrack(TrackEndReason reason) => throw new NotSupportedException();
			public void RemoveChannel() => throw new NotSupportedException();
			public void ResetTrackLineup() => throw new NotSupportedException();
			public void SendUpdateForTrackLineup() => throw new NotSupportedException();
			public void SetChannel(Channel channel, TunedState state) => throw new NotSupportedException();
			public void SetState(TunedState state) => throw new NotSupportedException();
			public void SwitchListeningMode(ListeningMode targetListeningMode) => throw new NotSupportedException();
		}
	

		private static IList<TunableTrack> Next(BlockingCollection<IList<TunableTrack>> received)
		{
			// Waits up to 20 seconds for the next lineup. A null entry means the fetcher reported
			// an error.
			Assert.True(received.TryTake(out var tracks, TimeSpan.FromSeconds(20)), "no tracks arrived");
			Assert.NotNull(tracks);
			return tracks;
		}
	
	}
}
