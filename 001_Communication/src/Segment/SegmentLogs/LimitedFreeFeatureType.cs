namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The free feature a limited-feature popup was about.
    /// </summary>
    public enum LimitedFreeFeatureType
    {
        Artist,
        ArtistCaution,
        BlockArtist,
        BlockTrack,
        BlockedArtists,
        BlockedTracks,
        Channel,
        ChannelFromOptions,
        FREE_FEATURE_TYPE_ARTIST_FOLLOWED,
        FREE_FEATURE_TYPE_BLOCKED_ARTIST,
        FREE_FEATURE_TYPE_BLOCKED_TRACK,
        FREE_FEATURE_TYPE_TRACKS_LIKED,
        LikeArtist,
        LikeChannel,
        LikeTrack,
        LikedArtists,
        LikedTracks,
        SKIP_FEATURE,
        Skip,
        SkipArtist,
        SkipTrack,
        SkippedArtists,
        SkippedTracks,
        Song,
        SongCaution,
        ThumbsUpArtist,
        ThumbsUpTrack,
        ThumbsUpedArtists,
        ThumbsUpedTracks
    }
}
