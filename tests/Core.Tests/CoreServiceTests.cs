/*
 * Tests resolve the core's services from a fresh CoreApp, which each test disposes at its end.
 * They run calls that must happen on the UI thread through app.OnUi, wrapping account and query
 * calls in CoreApp.Wait so the test can await their completion. They then check both the service's
 * state and the server's Store, whose accounts, sessions and profiles show what actually reached
 * the server. The lineup tests build a channel and its tracks with the Lineup helper and call
 * SetChannel before AddTracksToLineup.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Communication.Galaxie;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Account;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.DeepLink;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Galaxie.Core.Setup;
using Xunit;

namespace Core.Tests
{
	/// <summary>
	/// The core's services through the app's composition root and the backend stand-in: the session
	/// start and refresh, a like on a channel, and the lineup's next track with the free-tier skip
	/// rules.
	/// </summary>
	public class CoreServiceTests
	{
		[Fact]
		public async Task SessionStartsAsGuestThenRefreshRenewsTheSameAccountsSession()
		{
			using var app = new CoreApp();
			// The count is taken before init so the later check of exactly one more account shows
			// that the guest init created one account and the refresh created none.
			var accountsBefore = app.Store.Accounts.Count;
			var init = await app.OnUi(() => app.Get<IGalaxieSessionInitializer>().InitGalaxieSession());
			Assert.Equal(InitSessionResult.ResultType.Success, init.Result);
			Assert.True(app.Get<IAccount>().IsLoggedIn);
			var getSession = app.Get<IGetSession>();
			var firstToken = getSession.SessionToken;
			// The account object is read from the server's session under the first token, so
			// Assert.Same can later show that the new token's session points at that same account.
			var account = app.Store.Sessions[firstToken].Account;

			await app.OnUi(() => CoreApp.Wait(app.Get<IAccountManager>().RefreshSession("test")));

			var newToken = getSession.SessionToken;
			Assert.NotEqual(firstToken, newToken);
			Assert.Same(account, app.Store.Sessions[newToken].Account);
			Assert.Equal(accountsBefore + 1, app.Store.Accounts.Count);
		}

		[Fact]
		public async Task SecondInitWithAStoredSessionRefreshesInsteadOfOpeningAnotherGuest()
		{
			using var app = new CoreApp();
			var accountsBefore = app.Store.Accounts.Count;
			var init = app.Get<IGalaxieSessionInitializer>();
			await app.OnUi(() => init.InitGalaxieSession());
			// Reset lets the second InitGalaxieSession run the init again. The account count
			// staying at one more than before shows that the stored session was refreshed rather
			// than a second guest opened.
			init.Reset();

			var again = await app.OnUi(() => init.InitGalaxieSession());

			Assert.Equal(InitSessionResult.ResultType.Success, again.Result);
			Assert.Equal(accountsBefore + 1, app.Store.Accounts.Count);
		}

		[Fact]
		public async Task InitReportsAnErrorWhenTheServerIsUnreachableAndTheNextCallTriesAgain()
		{
			using var app = new CoreApp();
			var init = app.Get<IGalaxieSessionInitializer>();
			// The server is stopped before any call, so the first init cannot reach it.
			app.StopServer();

			var first = await app.OnUi(() => init.InitGalaxieSession());
			// The second call is started without awaiting it. NotSame then shows that the failed
			// result is not handed back again and that the init is attempted anew.
			var second = app.OnUi(() => init.InitGalaxieSession());

			Assert.Equal(InitSessionResult.ResultType.Error, first.Result);
			Assert.NotNull(first.Error);
			Assert.False(app.Get<IAccount>().IsLoggedIn);
			Assert.NotSame(first, await second);
		}

		[Fact]
		public async Task SignedInUserLikingAChannelUpdatesTheModelAndTheProfile()
		{
			using var app = new CoreApp();
			await app.OnUi(() => app.Get<IGalaxieSessionInitializer>().InitGalaxieSession());
			// The sign-in comes after the guest init, so the like below belongs to a signed-in
			// account.
			await app.OnUi(() => CoreApp.Wait(app.Get<IAccountManager>().LogOn("demo@example.com", "demo1234")));
			var channel = await app.OnUi(() => CoreApp.Wait(app.Get<IRemoteQuery>().GetChannel("101")));

			// The like is checked on two sides: the local channel model and the profile stored on
			// the server.
			await app.OnUi(() => CoreApp.Wait(app.Get<IFavoriteManager>().SetLikeStatus(channel, LikeStatus.Like, LikeStatusChangedFrom.Arrow, null)));

			Assert.Equal(LikeStatus.Like, channel.LikeStatus);
			var profile = app.Store.Sessions[app.Get<IGetSession>().SessionToken].Profile;
			Assert.Contains(profile.Likes.Values, like => like.Id == "101");
		}

		[Fact]
		public void NextTrackIsTheSecondOfTheLineupAndOtherChannelsTracksAreDropped()
		{
			using var app = new CoreApp();
			var lineup = app.Get<ILineupManager>();
			var (channel, tracks) = Lineup("c1", "t1", "t2", "t3");
			lineup.SetChannel(channel, TunedState.Tuned);
			lineup.AddTracksToLineup(channel, tracks);
			// These tracks belong to a channel that is not tuned, so they must not appear in the
			// lineup.
			lineup.AddTracksToLineup(new Channel { Id = "other" }, Lineup("other", "x").Item2);

			// With t1, t2, t3 queued, one advance makes t1 the previous track and t2 the current
			// one, and leaves t2, t3 in Tracks.
			lineup.AdvanceToNextTrack(TrackEndReason.Skip);

			Assert.Equal("t2", lineup.CurrentTrack.Id);
			Assert.Equal("t1", lineup.TrackLineup.PreviousTrack.Id);
			Assert.Equal(new[] { "t2", "t3" }, lineup.TrackLineup.Tracks.Select(t => t.Id));
		}

		[Fact]
		public void SkipMovesToTheNextTrackOnlyWhileTheSkipFeatureAllowsIt()
		{
			using var app = new CoreApp();
			app.FillLineupByHand();
			var lineup = app.Get<ILineupManager>();
			var commands = app.Get<IPlayerCommands>();
			var (channel, tracks) = Lineup("c1", "t1", "t2");
			lineup.SetChannel(channel, TunedState.Tuned);
			lineup.AddTracksToLineup(channel, tracks);

			// No SONG_SKIP feature is present yet, so Skip returns false and the current track
			// stays t1.
			Assert.False(commands.Skip(SkipReason.SKIP_BUTTON));
			Assert.Equal("t1", lineup.CurrentTrack.Id);

			app.Get<IFeatureService>().UpdateFeatures(new List<Feature> { new Feature { Name = "SONG_SKIP" } });
			Assert.True(commands.Skip(SkipReason.SKIP_BUTTON));
			Assert.Equal("t2", lineup.CurrentTrack.Id);
		}

		[Fact]
		public void FreeTierSkipLimitStopsSkippingAndShowsTheLimitedFeatureDialog()
		{
			using var app = new CoreApp();
			app.FillLineupByHand();
			app.Get<IFeatureService>().UpdateFeatures(new List<Feature> { new Feature { Name = "SONG_SKIP" }, new Feature { Name = "BLOCK_SKIP_ACTION" } });
			// With a limit of one skip, the first Skip moves t1 to t2, and the second is refused,
			// leaving t2 current and recording the skip dialog in app.Dialogs.Shown.
			app.Get<ISkipCounter>().MaxNumberOfSkip = 1;
			var lineup = app.Get<ILineupManager>();
			var commands = app.Get<IPlayerCommands>();
			var (channel, tracks) = Lineup("c1", "t1", "t2", "t3");
			lineup.SetChannel(channel, TunedState.Tuned);
			lineup.AddTracksToLineup(channel, tracks);

			Assert.True(commands.Skip(SkipReason.SKIP_BUTTON));
			Assert.False(commands.Skip(SkipReason.SKIP_BUTTON));

			Assert.Equal("t2", lineup.CurrentTrack.Id);
			Assert.Contains(LimitedFreeFeatureType.SKIP_FEATURE, app.Dialogs.Shown);
		}

		[Fact]
		public async Task EveryLinkOfTheHomePageIsADeepLinkTheAppOpens()
		{
			using var app = new CoreApp();
			await app.OnUi(() => CoreApp.Wait(app.Get<ILogin>().LogOnGuestMode("guest-links")));
			var query = app.Get<IRemoteQuery>();
			var page = await app.OnUi(() => CoreApp.Wait(query.GetPageStructure("MUSIC_HOMEPAGE")));
			var links = new List<string>();
			foreach (var section in page.Collection)
			{
				links.Add(section.UrlLink);
				var items = await app.OnUi(() => CoreApp.Wait(query.GetItemSection("MUSIC_HOMEPAGE", section.SectionID)));
				// Each item contributes its hero banner's link if it has one, otherwise its link
				// item's, or null when it has neither.
				links.AddRange(items.Collection.Select(i => i.HeroBanner?.UrlLink ?? i.LinkItem?.UrlLink));
			}
			// Sections or items without a link leave null or empty entries, which are removed
			// here.
			links.RemoveAll(string.IsNullOrEmpty);

			// Only parsed here, not run, so the command manager and the tuner (which need the Android
			// side) are proxies that do nothing.
			var deepLinks = new DeepLinkManager(System.Reflection.DispatchProxy.Create<Galaxie.Core.Command.ICommandManager, NoCommands>(),
				app.Get<Galaxie.Core.ServerLogs.ILogEvents>(), System.Reflection.DispatchProxy.Create<IPlayerTuner, NoCommands>(), query, app.Get<IProfileManager>(),
				app.Get<Stingray.UI.Device.IDeviceId>(), app.Get<IFeatureService>());
			var actions = links.Select(deepLinks.HandleUrl).ToList();

			// The nine links expected are the non-empty links of the home page's sections and
			// items.
			Assert.Equal(9, actions.Count);
			Assert.All(actions, a => Assert.NotEqual(DeepLinkActionType.Unknown, a.ActionType));
			// The first entry is the first section's own link, which must parse as a link to
			// channel 101.
			Assert.Equal("101", Assert.IsType<DeepLinkChannel>(actions[0]).Id);
		}

		[Fact]
		public void NetworkTestSettingsStartOffAndAChangeIsKeptAndAnnounced()
		{
			using var app = new CoreApp();
			var settings = app.Get<Communication.Galaxie.Model.INetworkTestsSettings>();
			Assert.Equal((false, false, Communication.Galaxie.Model.VastFileTypesList.Unknown),
				(settings.DFPTimeoutEnabled, settings.VastTimeoutEnabled, settings.VastFileType));
			var updates = 0;
			// Each property set below should raise OnSettingsUpdated once, so the two assignments
			// give 2.
			settings.OnSettingsUpdated = () => updates++;

			settings.VastFileType = Communication.Galaxie.Model.VastFileTypesList.Empty;
			settings.DFPTimeoutEnabled = true;

			// A second instance built over the same user preference shows that the values were
			// stored, not only held by the first object.
			var reread = new NetworkTestsSettings(app.Get<Stingray.UI.Core.API.Utils.IUserPreference>());
			Assert.Equal((true, Communication.Galaxie.Model.VastFileTypesList.Empty), (reread.DFPTimeoutEnabled, reread.VastFileType));
			Assert.EndsWith("/vast/empty.xml", reread.GetUrlForVastFile());
			Assert.Equal(2, updates);
		}

		public class NoCommands : System.Reflection.DispatchProxy
		{
			/// <summary>
			/// Every method called through the proxy returns null, so the deep-link manager can
			/// hold these services without their doing anything.
			/// </summary>
			protected override object Invoke(System.Reflection.MethodInfo method, object[] args) => null;
		}

		private static (Channel, IList<TunableTrack>) Lineup(string channelId, params string[] trackIds)
		{
			var channel = new Channel { Id = channelId };
			// Each track gets its index in the list as a string ("0", "1", …) and a zero TimeSpan.
			var tracks = trackIds.Select((id, i) => TunableTrack.CreateTunableTrack(new Track { Id = id }, i.ToString(), TimeSpan.Zero)).ToList();
			return (channel, tracks);
		}
	}
}
