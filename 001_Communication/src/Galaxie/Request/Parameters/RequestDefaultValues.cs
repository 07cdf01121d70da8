/*
 * Holds the default data options and paging options for requests. A few base option lists are
 * built once per instance. The constructor then assigns those same lists to several paging
 * defaults, so one list object backs more than one default. Getters expose the stored fields
 * directly. The exception is the channel and genre data option getters, which call ToArray and so
 * return a fresh array on each call.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Communication.Galaxie.Request.Parameters
{
	public class RequestDefaultValues : IRequestDefaultValues, IDisposable
	{
		/// <summary>
		/// The base channel list has eight entries. The constructor assigns this same List instance
		/// as DataOption of six paging defaults and copies it for search and genre, so a change
		/// here reaches the six defaults but not the copies.
		/// </summary>
		private readonly List<DataOption> dataOptionDefaultChannel = new List<DataOption> { DataOption.ChannelDescription, DataOption.ChannelIconMedium, DataOption.ChannelIconLarge, DataOption.ChannelLikeStatus, DataOption.ChannelSmartStatus, DataOption.ChannelProgrammer, DataOption.ProgrammerPicBorderLarge, DataOption.VibeChannelTags };
		/// <summary>
		/// Has no initializer because the constructor builds it from dataOptionDefaultChannel.
		/// </summary>
		private readonly List<DataOption> dataOptionDefaultGenre;
		/// <summary>
		/// This array is shared, not copied, by three paging defaults and by the GetSongs,
		/// MyTracks, NextTrack and WhatsPlaying getters.
		/// </summary>
		private readonly DataOption[] dataOptionDefaultTrack = { DataOption.TrackAlbum, DataOption.TrackArtists, DataOption.TrackLikeStatus, DataOption.ArtistLikeStatus, DataOption.AlbumCoverSmall, DataOption.AlbumCoverLarge };
		private readonly DataOption[] dataOptionGetCategories = { DataOption.GenreIconMedium };
		private readonly DataOption[] dataOptionGetMyArtists = { DataOption.ArtistPicMedium, DataOption.ArtistLikeStatus };
		private readonly DataOption[] dataOptionGetAutoDetectedProvider = { DataOption.PreauthorizedOfferLarge, DataOption.ProviderLogoWhiteMedium };
		private readonly DataOption[] dataOptionGetProvider = { DataOption.ProviderLogoColorMedium, DataOption.ProviderLogoWhiteMedium, DataOption.ProviderBackgroundLarge, DataOption.PreauthorizedOfferLarge, DataOption.ProviderSplashScreenLarge };
		/// <summary>
		/// Track options come first, then channel options. Unlike dataOptionDefaultChannel, it
		/// includes ChannelArtistsDescription and ChannelGenre and leaves out VibeChannelTags.
		/// </summary>
		private readonly List<DataOption> dataOptionTuneStation = new List<DataOption> { DataOption.TrackAlbum, DataOption.TrackArtists, DataOption.TrackLikeStatus, DataOption.ArtistLikeStatus, DataOption.AlbumCoverSmall, DataOption.AlbumCoverLarge, DataOption.ChannelArtistsDescription, DataOption.ChannelDescription, DataOption.ChannelGenre, DataOption.ChannelIconMedium, DataOption.ChannelIconLarge, DataOption.ChannelLikeStatus, DataOption.ChannelSmartStatus, DataOption.ChannelProgrammer, DataOption.ProgrammerPicBorderLarge };

		/// <summary>
		/// The paging defaults differ only in MaxItem, PageSize, sort order, sort criteria and data
		/// options. For example, the top and new channel defaults match the general channel default
		/// except for MaxItem 25 instead of 0.
		/// </summary>
		private readonly PaginatedListOption defaultAllStandardChannelsPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Ascending, SortCriteria = SortCriteria.NaturalOrder };
		private readonly PaginatedListOption defaultArtistsChannelPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Ascending, SortCriteria = SortCriteria.NaturalOrder };
		private readonly PaginatedListOption defaultChannelHistoryPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.DateAdded };
		private readonly PaginatedListOption defaultChannelsPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };
		/// <summary>
		/// This is the only paging default whose data options are given inline, as a literal array,
		/// so it needs no constructor step.
		/// </summary>
		private readonly PaginatedListOption defaultChannelTopArtistsPaginatedListOption = new PaginatedListOption { MaxItem = 10, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.Popularity, DataOption = new [] { DataOption.ArtistPicMedium, DataOption.ArtistLikeStatus } };
		private readonly PaginatedListOption defaultChannelTopTracksPaginatedListOption = new PaginatedListOption { MaxItem = 10, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.Popularity };
		/// <summary>
		/// The MyArtists, MyChannels and MyTracks defaults use PageSize 0. They, like the new and
		/// top channel defaults, get no data options in this class.
		/// </summary>
		private readonly PaginatedListOption defaultMyArtistsPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 0, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.DateAdded };
		private readonly PaginatedListOption defaultMyChannelsPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 0, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.DateAdded };
		private readonly PaginatedListOption defaultMyHistoryDetailPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.DateAdded };
		private readonly PaginatedListOption defaultMyHistoryPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };
		private readonly PaginatedListOption defaultMyTracksPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 0, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.DateAdded };
		private readonly PaginatedListOption defaultNewChannelsPaginatedListOption = new PaginatedListOption { MaxItem = 25, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };
		private readonly PaginatedListOption defaultPaginatedListOption;
		private readonly PaginatedListOption defaultRecommendationsPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };
		private readonly PaginatedListOption defaultSearchPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };
		private readonly PaginatedListOption defaultTopChannelsPaginatedListOption = new PaginatedListOption { MaxItem = 25, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };
		private readonly PaginatedListOption defaultChannelFilterPaginatedListOption = new PaginatedListOption { MaxItem = 0, PageSize = 25, SortOrder = SortOrder.Descending, SortCriteria = SortCriteria.NaturalOrder };

		/// <summary>
		/// The shared lists are linked into the paging defaults here because C# field initializers
		/// cannot refer to other instance fields such as dataOptionDefaultChannel.
		/// </summary>
		public RequestDefaultValues()
		{
			defaultAllStandardChannelsPaginatedListOption.DataOption = dataOptionDefaultChannel;
			defaultArtistsChannelPaginatedListOption.DataOption = dataOptionDefaultChannel;
			defaultChannelHistoryPaginatedListOption.DataOption = dataOptionDefaultTrack;
			defaultChannelsPaginatedListOption.DataOption = dataOptionDefaultChannel;
			defaultChannelTopTracksPaginatedListOption.DataOption = dataOptionDefaultTrack;
			defaultMyHistoryDetailPaginatedListOption.DataOption = dataOptionDefaultTrack;
			defaultMyHistoryPaginatedListOption.DataOption = dataOptionDefaultChannel;
			defaultRecommendationsPaginatedListOption.DataOption = dataOptionDefaultChannel;
			defaultChannelFilterPaginatedListOption.DataOption = dataOptionDefaultChannel;

			// new List copies the eight channel entries, then the collection initializer calls Add
			// twice, giving ten entries. VibeChannelTags is already in the copy, so it appears
			// twice. The copy is separate, so later changes to dataOptionDefaultChannel do not
			// reach it.
			defaultSearchPaginatedListOption.DataOption = new List<DataOption>(dataOptionDefaultChannel) { DataOption.ArtistLikeStatus, DataOption.VibeChannelTags };
			// Built the same way: the eight copied entries plus GenreChannels and VibeChannelTags,
			// ten in all, with VibeChannelTags appearing twice.
			dataOptionDefaultGenre = new List<DataOption>(dataOptionDefaultChannel) { DataOption.GenreChannels, DataOption.VibeChannelTags };
		}

		public PaginatedListOption DefaultAllStandardChannelsPaginatedListOption => defaultAllStandardChannelsPaginatedListOption;

		public PaginatedListOption DefaultArtistsChannelPaginatedListOption => defaultArtistsChannelPaginatedListOption;

		public PaginatedListOption DefaultChannelHistoryPaginatedListOption => defaultChannelHistoryPaginatedListOption;

		public PaginatedListOption DefaultChannelsPaginatedListOption => defaultChannelsPaginatedListOption;

		public PaginatedListOption DefaultChannelTopArtistsPaginatedListOption => defaultChannelTopArtistsPaginatedListOption;

		public PaginatedListOption DefaultChannelTopTracksPaginatedListOption => defaultChannelTopTracksPaginatedListOption;

		/// <summary>
		/// Returns the shared track array itself, so a caller that casts it back to an array and
		/// writes to it changes the defaults for every user of the array.
		/// </summary>
		public IEnumerable<DataOption> DefaultGetSongsOption => dataOptionDefaultTrack;

		public PaginatedListOption DefaultMyArtistsPaginatedListOption => defaultMyArtistsPaginatedListOption;

		public PaginatedListOption DefaultMyChannelsPaginatedListOption => defaultMyChannelsPaginatedListOption;

		public PaginatedListOption DefaultMyHistoryDetailPaginatedListOption => defaultMyHistoryDetailPaginatedListOption;

		public PaginatedListOption DefaultMyHistoryPaginatedListOption => defaultMyHistoryPaginatedListOption;

		public PaginatedListOption DefaultMyTracksPaginatedListOption => defaultMyTracksPaginatedListOption;

		public PaginatedListOption DefaultNewChannelsPaginatedListOption => defaultNewChannelsPaginatedListOption;

		public PaginatedListOption DefaultPaginatedListOption => defaultPaginatedListOption;

		public PaginatedListOption DefaultRecommendationsPaginatedListOption => defaultRecommendationsPaginatedListOption;

		public PaginatedListOption DefaultSearchPaginatedListOption => defaultSearchPaginatedListOption;

		public PaginatedListOption DefaultTopChannelsPaginatedListOption => defaultTopChannelsPaginatedListOption;

		public PaginatedListOption DefaultChannelFilterPaginatedListOption => defaultChannelFilterPaginatedListOption;

		public IEnumerable<DataOption> GetCategoriesDataOption => dataOptionGetCategories;

		/// <summary>
		/// ToArray gives each caller its own snapshot of the channel list, so changes to the result
		/// never reach the stored defaults.
		/// </summary>
		public IEnumerable<DataOption> GetChannelInfoDataOption => dataOptionDefaultChannel.ToArray();

		public IEnumerable<DataOption> GetDefaultChannelsDataOption => dataOptionDefaultChannel.ToArray();

		/// <summary>
		/// Exclusivities and genre requests both get copies of the same ten-entry genre list.
		/// </summary>
		public IEnumerable<DataOption> GetExclusivitiesDataOption => dataOptionDefaultGenre.ToArray();

		public IEnumerable<DataOption> GetGenreDataOption => dataOptionDefaultGenre.ToArray();

		public IEnumerable<DataOption> GetMyArtistsDataOption => dataOptionGetMyArtists;

		public IEnumerable<DataOption> GetMyTracksDataOption => dataOptionDefaultTrack;

		public IEnumerable<DataOption> GetNextTrackDataOption => dataOptionDefaultTrack;

		public IEnumerable<DataOption> GetAutoDetectedProviderDataOption => dataOptionGetAutoDetectedProvider;

		public IEnumerable<DataOption> GetProviderDataOption => dataOptionGetProvider;

		public IEnumerable<DataOption> TuneStationDataOption => dataOptionTuneStation;

		public IEnumerable<DataOption> WhatsPlayingDataOption => dataOptionDefaultTrack;
        
		/// <summary>
		/// Adds the item only when Contains finds no equal entry, so repeated calls leave one copy
		/// of each option.
		/// </summary>
		private static void AddDataOption(ICollection<DataOption> list, DataOption item)
		{
			if (!list.Contains(item))
			{
				list.Add(item);
			}
		}

		/// <summary>
		/// Uses the dispose pattern: it calls Dispose(true), then tells the GC not to run a
		/// finalizer.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Has nothing to release in this class; derived classes can override it and receive
		/// disposing as true from Dispose().
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
