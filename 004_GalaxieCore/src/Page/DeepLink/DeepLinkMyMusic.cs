/*
 * Maps the second path segment of a my-music link to the channels, history or preferences page.
 * For preferences, an optional third segment picks one of four liked or blocked lists. Execute
 * returns to the main page, then navigates from the stored Page and MyPreferencesSubpage. The
 * preference lists use the profile that is current when Execute runs, not when Parse ran.
 */
using System;
using System.Collections.Generic;
using Communication.Galaxie;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Service;
using Stingray.UI.Logging;

namespace Galaxie.Core.Page.DeepLink
{
	public class DeepLinkMyMusic : DeepLinkAction
	{
		public const string COMMAND = "my-music";

		private readonly IProfileManager profileManager;

		public DeepLinkMyMusic(IProfileManager profileManager, ICommandManager commandManager) : base(commandManager)
		{
			this.profileManager = profileManager ?? throw new ArgumentNullException(nameof(profileManager));
		}

		public override DeepLinkActionType ActionType => DeepLinkActionType.MyMusic;
		public MyPreferencesSubpage MyPreferencesSubpage { get; private set; }
		public MyMusicPage Page { get; private set; }

		public override void Execute()
		{
			CommandManager.GoBackToMainPage();
			switch (Page)
			{
				case MyMusicPage.MyChannels:
					CommandManager.NavigateToMyChannels();
					break;

				case MyMusicPage.MyHistory:
					CommandManager.NavigateToMyHistory();
					break;

				case MyMusicPage.MyPreferences:
					// Each preference list gets a page key, the profile context and name, a data
					// type of Track or Artist, and a Like or Block status.
					var profile = profileManager.Profiles.CurrentProfile;
					switch (MyPreferencesSubpage)
					{
						// No subpage falls through to the liked-tracks list, so "my-preferences"
						// alone opens My Tracks.
						case MyPreferencesSubpage.None:
						case MyPreferencesSubpage.MyTracks:
							CommandManager.NavigateToLikeableList("page_my_tracks", LikeableListContext.Profile, profile.Name, DataType.Track, LikeStatus.Like);
							break;

						case MyPreferencesSubpage.MyArtists:
							CommandManager.NavigateToLikeableList("page_my_artists", LikeableListContext.Profile, profile.Name, DataType.Artist, LikeStatus.Like);
							break;

						case MyPreferencesSubpage.BlockedTracks:
							CommandManager.NavigateToLikeableList("page_blocked_tracks", LikeableListContext.Profile, profile.Name, DataType.Track, LikeStatus.Block);
							break;

						case MyPreferencesSubpage.BlockedArtists:
							CommandManager.NavigateToLikeableList("page_blocked_artists", LikeableListContext.Profile, profile.Name, DataType.Artist, LikeStatus.Block);
							break;
					}
					break;
			}
		}

		public override bool Parse(string[] segments, Dictionary<string, string> paramDict)
		{
			if (segments == null || segments.Length <= 1)
			{
				Logs.Error("DeepLinkMyMusic Parse failed", "galaxie_ui");
				return false;
			}

			var page = segments[1];
			switch (page)
			{
				case "my-channels":
					Page = MyMusicPage.MyChannels;
					break;

				case "my-history":
					Page = MyMusicPage.MyHistory;
					break;

				case "my-preferences":
					Page = MyMusicPage.MyPreferences;
					// The subpage is reset here so a value from an earlier parse cannot carry
					// over; an unknown third segment also leaves it None.
					MyPreferencesSubpage = MyPreferencesSubpage.None;
					if (segments.Length > 2)
					{
						switch (segments[2])
						{
							case "my-tracks":
								MyPreferencesSubpage = MyPreferencesSubpage.MyTracks;
								break;

							case "my-artists":
								MyPreferencesSubpage = MyPreferencesSubpage.MyArtists;
								break;

							case "blocked-tracks":
								MyPreferencesSubpage = MyPreferencesSubpage.BlockedTracks;
								break;

							case "blocked-artists":
								MyPreferencesSubpage = MyPreferencesSubpage.BlockedArtists;
								break;

							default:
								MyPreferencesSubpage = MyPreferencesSubpage.None;
								break;

						}
					}
					break;

				// Any other page segment fails without logging, while null or single-segment input
				// logs an error first.
				default:
					return false;
			}

			return true;
		}
	}
}
