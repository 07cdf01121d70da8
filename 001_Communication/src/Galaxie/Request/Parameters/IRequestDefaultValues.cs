using System.Collections.Generic;

namespace Communication.Galaxie.Request.Parameters
{
    /// <summary>
    /// Default paging and data options that callers use when they supply none of their own.
    /// </summary>
    public interface IRequestDefaultValues
    {
        /// <summary>
        /// Default Pagination options for GetAllStandardChannels
        /// </summary>
        PaginatedListOption DefaultAllStandardChannelsPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options for My Artists
        /// </summary>
        PaginatedListOption DefaultArtistsChannelPaginatedListOption { get; }

        /// <summary>
        /// Default Pagination options for Channel filter list
        /// </summary>
        PaginatedListOption DefaultChannelFilterPaginatedListOption { get; }

        /// <summary>
        /// Default Pagination options for GetChannelHistory
        /// </summary>
        PaginatedListOption DefaultChannelHistoryPaginatedListOption { get; }

        /// <summary>
        /// Default Pagination options for list of channels
        /// </summary>
        PaginatedListOption DefaultChannelsPaginatedListOption { get; }

        /// <summary>
        /// Default Pagination options for the Channel Artist list
        /// </summary>
        PaginatedListOption DefaultChannelTopArtistsPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options for the Channel Tracks list
        /// </summary>
        PaginatedListOption DefaultChannelTopTracksPaginatedListOption { get; }

        /// <summary>
        /// Default data options to provide song data dependencies for a song.
        /// </summary>
        IEnumerable<DataOption> DefaultGetSongsOption { get; }
        
        /// <summary>
        /// Default Pagination options 
        /// </summary>
        PaginatedListOption DefaultMyArtistsPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options 
        /// </summary>
        PaginatedListOption DefaultMyChannelsPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options 
        /// </summary>
        PaginatedListOption DefaultMyHistoryDetailPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options 
        /// </summary>
        PaginatedListOption DefaultMyHistoryPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options 
        /// </summary>
        PaginatedListOption DefaultMyTracksPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options for GetMyNewChannels
        /// </summary>
        PaginatedListOption DefaultNewChannelsPaginatedListOption { get; }
        
        /// <summary>
        /// Default Pagination options 
        /// </summary>
        PaginatedListOption DefaultPaginatedListOption { get; }

        /// <summary>
        /// Default Pagination options for my Recommendations
        /// </summary>
        PaginatedListOption DefaultRecommendationsPaginatedListOption { get; }

        /// <summary>
        /// Default Pagination options for search
        /// </summary>
        PaginatedListOption DefaultSearchPaginatedListOption { get; }

        /// <summary>
        /// Default Pagination options for GetMyTopChannels
        /// </summary>
        PaginatedListOption DefaultTopChannelsPaginatedListOption { get; }

        /// <summary>
        /// Default data options for GetFeatures
        /// </summary>
        IEnumerable<DataOption> GetCategoriesDataOption { get; }

        /// <summary>
        /// Default data options for GetChannel
        /// </summary>
        IEnumerable<DataOption> GetChannelInfoDataOption { get; }

        /// <summary>
        /// Default data options for channel lists
        /// </summary>
        IEnumerable<DataOption> GetDefaultChannelsDataOption { get; }

        /// <summary>
        /// Default data options for exclusivities
        /// </summary>
        IEnumerable<DataOption> GetExclusivitiesDataOption { get; }

        /// <summary>
        /// Default data options for GetGenres
        /// </summary>
        IEnumerable<DataOption> GetGenreDataOption { get; }

        /// <summary>
        /// Default data options for GetMyArtists
        /// </summary>
        IEnumerable<DataOption> GetMyArtistsDataOption { get; }
        
        /// <summary>
        /// Default data options for GetMyTracks
        /// </summary>
        IEnumerable<DataOption> GetMyTracksDataOption { get; }

        /// <summary>
        /// Default data option for GetNextTrack
        /// </summary>
        IEnumerable<DataOption> GetNextTrackDataOption { get; }

        /// <summary>
        /// Default data options for GetProvider
        /// </summary>
        IEnumerable<DataOption> GetAutoDetectedProviderDataOption { get; }

        /// <summary>
        /// Default data options for GetProvider
        /// </summary>
        IEnumerable<DataOption> GetProviderDataOption { get; }
        
        /// <summary>
        /// Default data option for GetWhatsPlaying
        /// </summary>
        IEnumerable<DataOption> WhatsPlayingDataOption { get; }


        /// <summary>
        /// Default data option for TuneStation
        /// </summary>
        IEnumerable<DataOption> TuneStationDataOption { get; }

    }
}
