// Jobs 15-22 through the running app (RunningApp): the home page, tuning a channel from its tile, the player's
// controls, likes, the channel options menu and share, the channel info pages and a free tune's preroll and audio ads,
// each reached by taps from home; with the account linked to a TV provider (premium), the smart tuner and skip; last,
// casting to the receiver in reach.
using System;
using System.Collections.Generic;
using System.Linq;
using Device;
using Device.Tests;
using Galaxie.Core.Ads;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Core.API.Service;
using Xunit;

namespace PlayerPages.Tests
{
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "PlayerPages.Tests")]
	[Collection(RunningApp.Collection)]
	public class PlayerPageTests
	{
		private readonly RunningApp app;

		public PlayerPageTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + app.ScreenText);
		}

		/// <summary>The profile of the app's live session on the server.</summary>
		private Server.Profile Profile => app.LiveSession.Profile;

		private bool Tuned(string channelId)
		{
			lock (app.Store.Sync)
				return app.Store.TuneSessions.Values.Any(t => t.ChannelId == channelId);
		}

		private int TuneCount(string channelId)
		{
			lock (app.Store.Sync)
				return app.Store.TuneSessions.Values.Count(t => t.ChannelId == channelId);
		}

		/// <summary>The channel the player shows (the line under "Player").</summary>
		private string PlayerChannel
		{
			get
			{
				var screen = app.Device.Screen();
				int player = screen.IndexOf("Player");
				return player >= 0 && player + 1 < screen.Count ? screen[player + 1] : null;
			}
		}

		/// <summary>Taps a text that is not a button itself (a row of a list).</summary>
		private void TapText(string text)
		{
			Assert.True(app.Shows(text), text + " is not on the screen: " + app.ScreenText);
			app.Settle();
			Assert.True(app.Device.Tap(text), "tap " + text + ": " + app.ScreenText);
		}

		// Job 15: the home page shows the sections the server's page structure names, and a hero banner's link tunes its channel.
		[Fact]
		public void HomeShowsTheServersSectionsAndABannerTunesItsChannel()
		{
			foreach (var line in new[] { "[Most popular See all]", "[New channels See all]", "Explore", "[Smooth Jazz]", "[Piano Nights]", "[My music]" })
				Assert.True(app.Shows(line), line + ": " + app.ScreenText);
			app.Tap("New: Synthwave");
			Assert.True(app.Until(() => Tuned("301")), "no tune session for 301");
			Assert.True(app.Shows("Synthwave 301"), app.ScreenText);
		}

		// Job 16: a tap on a channel tile tunes it (TuneStation) and the player shows the tracks the server gave.
		[Fact]
		public void TapOnAChannelTileTunesItAndShowsItsTracks()
		{
			app.Tap("Smooth Jazz");
			Assert.True(app.Until(() => Tuned("201")), "no tune session for 201");
			Assert.True(app.Shows("Smooth Jazz 201"), app.ScreenText);
			Assert.True(app.Shows("Blue Smoke"), app.ScreenText);
		}

		// Job 17: another channel opens the full player; stop, then play tunes the channel again (a new tune session);
		// the stop button comes back, and Back minimizes the player. A swipe up on the mini player opens it full, a
		// swipe down minimizes it.
		[Fact]
		public void StopThenPlayTunesTheChannelAgain()
		{
			app.Tap("Classic Rock");
			Assert.True(app.Until(() => Tuned("101")), "no tune session for 101");
			Assert.True(app.Shows("Collapse the player"), app.ScreenText);
			int tunes = TuneCount("101");
			app.Tap("Stop");
			Assert.True(app.Shows("[Play]"), app.ScreenText);
			app.Tap("Play");
			Assert.True(app.Until(() => TuneCount("101") > tunes), "play sent no TuneStation");
			Assert.True(app.Shows("[Stop]"), app.ScreenText);
			app.Device.Back();
			Assert.True(app.Shows("Expand the player"), app.ScreenText);
			Assert.True(app.Device.Swipe("Classic Rock 101 up"), app.ScreenText);
			Assert.True(app.Shows("Collapse the player"), app.ScreenText);
			Assert.True(app.Device.Swipe("Classic Rock 101 down"), app.ScreenText);
			Assert.True(app.Shows("Expand the player"), app.ScreenText);
		}

		// Job 17: opening another page minimizes the player; a tap on the tile of the playing channel expands it, and Back
		// minimizes it again on the home page.
		[Fact]
		public void AnotherPageMinimizesThePlayerAndThePlayingTileExpandsIt()
		{
			app.Tap("Settings");
			Assert.True(app.Shows("Expand the player"), app.ScreenText);
			app.Device.Back();
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Account management]")), app.ScreenText);
			app.Tap("Classic Rock");
			Assert.True(app.Shows("Collapse the player"), app.ScreenText);
			app.Device.Back();
			Assert.True(app.Shows("Expand the player") && app.Shows("[Settings]"), app.ScreenText);
		}

		// Job 19: the player's like menu adds the channel to My Channels (SetLikeStatus: the profile's likes), then removes it.
		[Fact]
		public void LikeMenuAddsTheChannelToMyChannelsAndRemovesIt()
		{
			Assert.True(app.Shows("Classic Rock 101"), app.ScreenText);
			app.Tap("Like");
			app.Tap("Add to My Channels");
			Assert.True(app.Until(() => Profile.Likes.Values.Any(l => l.Id == "101" && l.Status == (int)com.cyrodor.galaxie.api.proto.GLikeStatus.Enum.LIKED)), "no like of 101");
			app.Tap("Like");
			app.Tap("Remove from My Channels");
			Assert.True(app.Until(() => Profile.Likes.Values.All(l => l.Id != "101")), "101 still liked");
		}

		// Job 19, a rule: a guest may not like a track; the app offers an account (a titled dialog) instead of sending SetLikeStatus.
		[Fact]
		public void AGuestLikingATrackIsOfferedAnAccount()
		{
			app.Tap("Like");
			app.Tap("Add to My Tracks");
			Assert.True(app.Shows("[Create a free account]"), app.ScreenText);
			Assert.True(app.Shows("LIKE TRACK") && app.Shows("Upgrade to like tracks."), app.ScreenText);
			Assert.DoesNotContain(Profile.Likes.Values, l => l.Id == "1001");
			app.Device.Back();
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Create a free account]")), app.ScreenText);
		}

		// Job 20: the channel options menu (cover overlay, Channel) shares the channel with the server's share link.
		[Fact]
		public void ChannelMenuSharesTheChannelWithTheServersLink()
		{
			app.Tap("Options");
			app.Tap("Channel");
			app.Tap("Share channel");
			Assert.True(app.Until(() => app.Device.Host.StartedActivities.Any(i => i.Action == "android.intent.action.SEND"
				&& i.GetStringExtra("android.intent.extra.TEXT") == "https://share.musicservice.example/channel/101")), "no share of 101");
			app.Tap("Options");
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Channel]")), app.ScreenText);
		}

		// Job 21: the channel menu opens the channel info: the channel's name and number in the header, its description
		// and top artists from the server; back returns.
		[Fact]
		public void ChannelMenuOpensTheChannelInfoWithDescriptionAndArtists()
		{
			app.Tap("Options");
			app.Tap("Channel");
			app.Tap("Channel info");
			Assert.True(app.Shows("Guitar anthems from the long roads."), app.ScreenText);
			var screen = app.Device.Screen();
			Assert.Equal("Classic Rock 101", screen[screen.IndexOf("[Back]") + 1]);
			Assert.True(app.Shows("[Velvet Foundry]"), app.ScreenText);
			app.Device.Back();
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Description]") && app.Device.Screen().Contains("[Settings]")), app.ScreenText);
			app.Tap("Options");
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Channel]")), app.ScreenText);
		}

		// Job 22: a meta channel's info page has a fine-tune page; choosing an option of a category saves it for the profile.
		[Fact]
		public void FineTuneOfAMetaChannelSavesTheChosenOption()
		{
			app.Tap("Classical Masterpieces");
			Assert.True(app.Until(() => Tuned("401")), "no tune session for 401");
			Assert.True(app.Shows("Morning Suite"), app.ScreenText);
			app.Settle();
			app.Tap("Options");
			app.Tap("Channel");
			app.Tap("Channel info");
			Assert.True(app.Shows("[Fine-tune]"), app.ScreenText);
			TapText("Era");
			TapText("Baroque");
			Assert.True(app.Until(() => Profile.MetaSelections.TryGetValue("401/era", out var option) && option == 2), "no era saved");
			Assert.True(app.Shows("[Fine-tune]") && app.Device.Screen().Contains("Baroque"), app.ScreenText);
			app.Device.Back();
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Fine-tune]")), app.ScreenText);
			app.Tap("Options");
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Channel]")), app.ScreenText);
		}

		// Job 50: on the free plan a tune after the first asks the preroll ad (the ad tag of the app configuration the
		// server gave); the ad SDK has none, and the channel is tuned and plays.
		[Fact]
		public void AFreeTuneAsksAPrerollAndPlaysOnWithoutAnAd()
		{
			var states = new List<ImaManagerState>();
			DeviceHost.OnUiThread(() => ServiceLocator.GetService<IImaManager>().OnStateChanged += states.Add);
			app.Tap("Piano Nights");
			Assert.True(app.Until(() => states.Contains(ImaManagerState.Error) && states.Contains(ImaManagerState.Finished)), "ad states: " + string.Join(", ", states));
			Assert.True(app.Until(() => Tuned("402")), "no tune session for 402");
			Assert.True(app.Shows("Piano Nights 402"), app.ScreenText);
		}

		// Jobs 16, 47, 48: a channel plays song after song by itself: the player reads each song's length from its media;
		// at its end the app reports the time played (LogPlayEvents) and asks the next songs (GetNextSongs), and the
		// player moves on. Piano Nights (tuned by the test before) starts with two short songs (8 s, 9 s).
		// Job 50: the free plan's audio ad slot before the third song: the app asks its audio ad, finds none (the ad
		// hosts reach nothing), plays the slot's message (reported as a message) and goes on with the song. Jobs 47, 50:
		// played again, the channel's next ad slot is stopped by [Stop]; playback stops and the app goes on.
		[Fact]
		public void AChannelPlaysSongAfterSongByItself()
		{
			var ads = new List<TunableTrack>();
			ILineupManager lineup = null;
			DeviceHost.OnUiThread(() =>
			{
				lineup = ServiceLocator.GetService<ILineupManager>();
				lineup.PropertyChanged += (sender, e) =>
				{
					if (e.PropertyName == nameof(ILineupManager.CurrentTrack) && lineup.CurrentTrack?.IsAds == true)
						ads.Add(lineup.CurrentTrack);
				};
			});
			Assert.True(app.Until(() => Played("1018") == 8 && Played("1019") == 9), "no end of 1018 and 1019: " + app.ScreenText);
			Assert.True(app.Until(() => { lock (app.Store.Sync) return app.Store.PlayEvents.Any(e => e.is_messaging && e.song_id == "audio-ad"); }), "no message played: " + app.ScreenText);
			Assert.True(ads.Count == 1 && ads[0].AudioAdErrorDetails?.StartsWith("AudioAdLoader") == true, "the ad slot: " + string.Join(", ", ads.Select(a => a.AudioAdErrorDetails)));
			// Each end asked the songs from the next position on (TuneStation gave positions 1-3); the carousel shows them.
			Assert.True(app.Until(() => { lock (app.Store.Sync) return app.Store.TuneSessions.Values.Last(t => t.ChannelId == "402").LastPosition == 5; }), "no next songs asked");
			Assert.True(app.Shows("Open Fields"), app.ScreenText);
			app.Tap("Stop");
			app.Tap("Play");
			Assert.True(app.Until(() => ads.Count == 2 && lineup.CurrentTrack?.IsAds == true), "no second ad slot: " + app.ScreenText);
			app.Tap("Stop");
			Assert.True(app.Shows("[Play]") && !lineup.IsPlaying, app.ScreenText);
		}

		/// <summary>The seconds played of the song that ended (the app's Stop event), as the app told the server.</summary>
		private int? Played(string songId)
		{
			lock (app.Store.Sync)
				return app.Store.PlayEvents.LastOrDefault(e => e.song_id == songId && (int)e.playout_action == (int)Communication.Galaxie.PlayoutAction.Stop)?.duration_played_sec;
		}

		// Job 18: tuning a channel as a premium account fetches its smart tuner channels (the seed is saved in the
		// profile, UpdateProfile); the player's smart tune button tunes the next one, a channel of the same genre, and
		// opens the tuner's dial (the setting "Show the smart tuner" is on). Turning the dial (a swipe to the left on the
		// channel's card) tunes the next channel of the tuner, a swipe to the right the previous one; the dial's close
		// button closes it.
		[Fact]
		public void SmartTuneButtonOfAPremiumPlayerTunesTheNextSimilarChannel()
		{
			app.LinkToProvider("op-summit");
			app.Tap("Smooth Jazz");
			Assert.True(app.Until(() => Tuned("201")), "no tune session for 201");
			Assert.True(app.Until(() => Profile.Settings.TryGetValue("lastSeedChannel", out var seed) && seed == "201"), "no seed saved");
			app.Tap("Smart tune");
			Assert.True(app.Until(() => Tuned("202")), "no tune session for 202: " + app.ScreenText);
			Assert.True(app.Shows("Jazz Lounge 202") && app.Shows("Related channels"), app.ScreenText);
			app.Settle();
			int rock = TuneCount("101"), lounge = TuneCount("202");
			Assert.True(app.Device.Swipe("Jazz Lounge 202 left"), app.ScreenText);
			Assert.True(app.Until(() => TuneCount("101") == rock + 1), "no tune session for 101: " + app.ScreenText);
			Assert.True(app.Until(() => PlayerChannel == "Classic Rock 101"), app.ScreenText);
			app.Settle();
			Assert.True(app.Device.Swipe("Classic Rock 101 right"), app.ScreenText);
			Assert.True(app.Until(() => TuneCount("202") == lounge + 1), "no tune session for 202 again: " + app.ScreenText);
			Assert.True(app.Until(() => PlayerChannel == "Jazz Lounge 202"), app.ScreenText);
			app.Tap("Close the channel tuner");
			Assert.True(app.Until(() => !app.Device.Screen().Contains("Related channels")), app.ScreenText);
		}

		// Job 17: a premium player's skip button skips the track; the app tells the server in its play events (a
		// song ended by a skip), which counts it in the profile's skips; a premium account has no limit, so Skip stays.
		[Fact]
		public void SkipButtonOfAPremiumPlayerSkipsTheTrackOnTheServer()
		{
			Assert.True(app.Shows("Jazz Lounge 202"), app.ScreenText);
			app.Tap("Skip");
			Assert.True(app.Until(() => Profile.Skips.TryGetValue("202", out var skips) && skips.Count == 1), "no skip of 202");
			Assert.True(app.Shows("[Skip]"), app.ScreenText);
		}

		// Job 35: a premium account picks the maximum audio quality while a channel plays; the app retunes the channel
		// (its toast names the quality; a new TuneStation, whose songs it plays at the new quality) and plays on.
		[Fact]
		public void AudioQualityPickedWhileAChannelPlaysKeepsItPlaying()
		{
			int tunes = TuneCount("202");
			app.Tap("Settings");
			app.Tap("Audio quality");
			app.Tap("Maximum");
			Assert.True(app.Shows("Maximum: 320 Kbps, about 150 of data per hour."), app.ScreenText);
			app.Device.Back();
			app.Device.Back();
			Assert.True(app.Shows("Jazz Lounge 202") && app.Shows("[Stop]"), app.ScreenText);
			Assert.True(app.Until(() => TuneCount("202") == tunes + 1), "no TuneStation after the quality change");
			Assert.True(app.Until(() => { lock (app.Store.Sync) return app.Store.PlayEvents.Any(e => e.tuned_token == app.Store.TuneSessions.Values.Last(t => t.ChannelId == "202").Token
				&& e.audio_quality == com.cyrodor.galaxie.api.proto.GAudioQuality.Enum.ULTRA); }), "no song played at the new quality");
		}

		// Job 44: the cast popup lists the receiver in reach; choosing it casts the playing channel, the player shows the
		// track the receiver plays (its Info), a skip moves the receiver to its next track, and Stop reaches it.
		[Fact]
		public void ChoosingTheReceiverCastsThePlayingChannelAndSkipAndStopReachIt()
		{
			var receiver = LocalNetwork.CastReceiver.InReach[0];
			Assert.True(app.Shows("Jazz Lounge 202"), app.ScreenText);
			app.Tap("button_cast");
			TapText("Living Room TV");
			Assert.True(app.Until(() => receiver.IsPlaying && receiver.ChannelId == "202" && receiver.SessionToken == app.LiveSession.Token), string.Join(" ", receiver.Commands));
			Assert.True(app.Shows("Quiet Keys"), app.ScreenText);
			app.Tap("Skip");
			Assert.True(app.Until(() => receiver.Skips == 1) && app.Shows("Slow Bloom"), app.ScreenText);
			app.Tap("Stop");
			Assert.True(app.Until(() => !receiver.IsPlaying && receiver.Commands.Last() == "Stop"), string.Join(" ", receiver.Commands));
			app.Tap("button_cast_connected");
			TapText("Disconnect");
			Assert.True(app.Shows("[button_cast]") && receiver.AppId == null, app.ScreenText);
		}
	}
}
