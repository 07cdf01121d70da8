// The list pages, reached as a user does (taps from home) or through the app's own command manager: channel filter,
// search, channel lists, my music, recommendations, exclusivities and web radios. Each test returns to home.
using System;
using System.Linq;
using com.cyrodor.galaxie.api.proto;
using Communication.Galaxie;
using Device.Tests;
using Galaxie.Core.Constant;
using Xunit;

namespace ListPages.Tests
{
	[Collection(RunningApp.Collection)]
	[TestCaseOrderer("Device.Tests.DeclarationOrder", "ListPages.Tests")]
	public class ListPagesTests
	{
		private const string SearchField = "Search channels, artists or tracks";
		private readonly RunningApp app;

		public ListPagesTests(RunningApp app)
		{
			this.app = app;
			Assert.True(app.HomeShown, "the home page after login: " + app.ScreenText);
		}

		/// <summary>The profile of the app's session on the server.</summary>
		private Server.Profile Profile => app.LiveSession.Profile;

		private void See(string line) => Assert.True(app.Shows(line), line + ": " + app.ScreenText);

		private void Home()
		{
			app.Navigate(c => c.GoBackToMainPage());
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Back]") && app.Device.Screen().Contains("[Settings]")), app.ScreenText);
			app.Settle();
		}

		[Fact]
		public void HomeGenresOpensTheFilterAndAGenreMixesItsChannels()
		{
			app.Tap("Genres");
			See("Every channel, for every vibe.");
			app.Settle();
			app.Tap("Genres");
			app.Tap("Jazz");
			See("Smooth Jazz 201");
			See("Jazz Lounge 202");
			Assert.DoesNotContain("Classic Rock 101", app.Device.Screen());
			Home();
		}

		// Jobs 15 and 23: Back from the filter opened from home (no mixer below it) returns home.
		[Fact]
		public void BackFromTheFilterOpenedFromHomeReturnsHome()
		{
			app.Tap("Genres");
			See("Every channel, for every vibe.");
			app.Settle();
			app.Device.Back();
			Assert.True(app.Until(() => !app.Device.Screen().Contains("[Back]") && app.Device.Screen().Contains("[Settings]")), app.ScreenText);
		}

		[Fact]
		public void SearchShowsTheChannelsAndArtistsTheServerFinds()
		{
			app.Tap("Search");
			Assert.True(app.Until(() => app.Device.Type(SearchField + " jazz")), app.ScreenText);
			See("Smooth Jazz 201");
			See("Jazz Lounge 202");
			Assert.True(app.Device.Type(SearchField + " neon harbor"));
			See("Artists 1 results");
			app.Tap("Neon Harbor");
			app.Tap("Related channels");
			See("Synthwave 301");
			See("Chill Electronic 302");
			Home();
		}

		[Fact]
		public void MostPopularSeeAllShowsTheTopChannels()
		{
			app.Tap("Most popular See all");
			See("Most popular");
			See("Classical Masterpieces 401");
			Assert.DoesNotContain("Indie Rock 102", app.Device.Screen());
			Home();
		}

		[Fact]
		public void NewReleasesShowTheNewChannels()
		{
			app.Navigate(c => c.NavigateToNewReleases());
			See("Piano Nights 402");
			Assert.DoesNotContain("Classic Rock 101", app.Device.Screen());
			Home();
		}

		[Fact]
		public void AGenreShowsItsChannels()
		{
			app.Navigate(c => c.NavigateToCategory("Classical", "4"));
			See("Classical Masterpieces 401");
			See("Piano Nights 402");
			Assert.DoesNotContain("Smooth Jazz 201", app.Device.Screen());
			Home();
		}

		[Fact]
		public void RecommendationsViewAllShowsTheWholeGroup()
		{
			// Nothing liked or played yet: the server recommends its most popular channels.
			app.Navigate(c => c.NavigateToRecommendations());
			See("Recommended vibes");
			See("Classic Rock 101");
			Assert.DoesNotContain("Classical Masterpieces 401", app.Device.Screen());
			Assert.True(app.Device.Tap("View all"), app.ScreenText);
			See("Classical Masterpieces 401");
			Home();
		}

		[Fact]
		public void MyChannelsShowsTheLikedChannels()
		{
			Like(GLikeableType.Enum.CHANNEL, "302");
			app.Navigate(c => c.NavigateToMyChannels());
			See("[Chill Electronic.Soft pulses to work by.]");
			Home();
		}

		[Fact]
		public void MyArtistsShowsTheLikedArtists()
		{
			Like(GLikeableType.Enum.ARTIST, "a2");
			var name = Profile.Name;
			app.Navigate(c => c.NavigateToLikeableList("page_my_artists", LikeableListContext.Profile, name, DataType.Artist, LikeStatus.Like));
			See("[Velvet Foundry]");
			Home();
		}

		[Fact]
		public void APlayedChannelIsInMyHistoryWithItsPlayedTracks()
		{
			int played = Profile.History.Count;
			app.Tap("Classic Rock");
			Assert.True(app.Until(() => Profile.History.Count > played), "no tune: " + app.ScreenText);
			var tune = Profile.History.Last();
			// The app reports the first song's start (LogPlayEvents), then the user stops it.
			Assert.True(app.Until(() => tune.SongIds.Count > 0), "no play reported: " + app.ScreenText);
			app.Device.Tap("Stop");
			app.Device.Back();
			app.Settle();
			app.Navigate(c => c.NavigateToMyHistory());
			See("My History");
			See("Classic Rock 101");
			// Its played tracks are the one played, not the next ones the tune handed out (Broken Amp, Stone Garden).
			app.Navigate(c => c.NavigateToHistoryDetail("Classic Rock", tune.Id));
			See("Highway Lights");
			Assert.DoesNotContain("Broken Amp", app.Device.Screen());
			Home();
		}

		[Fact]
		public void ALongListeningShowsItsNextPageOnScroll()
		{
			// Thirty plays of Classic Rock's five songs: a first page of 25, the rest on the next page.
			var tune = new Server.HistoryEntry { Id = "long-listen", EventType = (int)GEventType.Enum.TUNE_STATION, ChannelId = "101", Start = DateTime.UtcNow.AddHours(-2), End = DateTime.UtcNow.AddHours(-1) };
			for (int i = 0; i < 30; i++)
				tune.SongIds.Add(app.Store.Catalog.Channel("101").Songs[i % 5]);
			var profile = Profile;
			lock (app.Store.Sync)
				profile.History.Add(tune);
			int Plays() => app.Device.Screen().Count(line => line == "Highway Lights");
			app.Navigate(c => c.NavigateToHistoryDetail("Classic Rock", tune.Id));
			Assert.True(app.Until(() => Plays() == 5), app.ScreenText);
			app.Device.Scroll();
			Assert.True(app.Until(() => Plays() == 6), app.ScreenText);
			Home();
		}

		[Fact]
		public void ThePlayingChannelIsAddedToTheDefaultMix()
		{
			// The app made its default mix at start (GetChannelMixes found none: CreateChannelMix).
			Assert.True(app.Until(() => Profile.Mixes.Count == 1), "no default mix");
			var mix = Profile.Mixes[0];
			app.Tap("Classic Rock");
			app.Tap("Options");
			app.Tap("Channel");
			app.Tap("Add to My Mix");
			Assert.True(app.Until(() => mix.ChannelIds.Contains("101")), "mix " + mix.Name + ": " + string.Join(",", mix.ChannelIds));
			app.Device.Tap("Stop");
			app.Device.Back();
			Home();
		}

		[Fact]
		public void TheMixEditPageShowsItsChannelsAndClearEmptiesIt()
		{
			var mix = Profile.Mixes[0];
			// The mix as the app knows it (its channel menu passes the mix channel): its id and name.
			var channel = new Galaxie.Core.Data.Model.Channel();
			typeof(Galaxie.Core.Data.Model.Channel).GetProperty("Id").SetValue(channel, mix.Id);
			typeof(Galaxie.Core.Data.Model.Channel).GetProperty("Name").SetValue(channel, mix.Name);
			app.Navigate(c => c.NavigateToEditChannelMix(channel));
			See("Edit " + mix.Name);
			See("Classic Rock 101");
			app.Tap("Clear");
			app.Tap("Yes");
			Assert.True(app.Until(() => mix.ChannelIds.Count == 0), "mix: " + string.Join(",", mix.ChannelIds));
			// Played (a link to it), the emptied mix is refused by the server (ERROR_NOT_ENOUGH_CHANNELS) and the app says so.
			Assert.True(app.Device.OpenLink("https://music.streaming.example/app/channel/my-mix/" + mix.Id));
			See("This mix is empty");
			See("Add channels to this mix to play it.");
			app.Tap("OK");
			Home();
		}

		[Fact]
		public void MyTracksShowsTheLikedTracks()
		{
			Like(GLikeableType.Enum.SONG, "1003");
			var name = Profile.Name;
			app.Navigate(c => c.NavigateToLikeableList("page_my_tracks", LikeableListContext.Profile, name, DataType.Track, LikeStatus.Like));
			See("Stone GardenH, Velvet Foundry, Iron Bloom");
			Home();
		}

		[Fact]
		public void ExclusivitiesShowEachOfferWithItsChannels()
		{
			app.Navigate(c => c.NavigateToExclusivities());
			See("Only here");
			See("[Chill Electronic.Soft pulses to work by.]");
			See("Piano Nights 402");
			Home();
		}

		[Fact]
		public void WebRadiosSeeAllListsTheStationsAndATapPlaysOne()
		{
			app.Tap("Web radios See all");
			See("Radio stations");
			app.Tap("Alpine Radio.Geneva");
			// The player takes the station (its stream link from the section's data) and plays it.
			See("Radio");
			See("[Stop]");
			app.Device.Tap("Stop");
			app.Device.Back();
			Home();
		}

		/// <summary>A like made elsewhere (another device of the account), kept by the server.</summary>
		private void Like(GLikeableType.Enum type, string id)
		{
			var profile = Profile;
			lock (app.Store.Sync)
			{
				profile.Likes[(int)type + ":" + id] = new Server.LikeEntry { Type = (int)type, Id = id, Status = (int)GLikeStatus.Enum.LIKED, At = DateTime.UtcNow };
			}
		}
	}
}
