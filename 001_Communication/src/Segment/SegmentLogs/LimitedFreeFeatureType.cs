/*
 * Lists the free features a limited-feature popup can name, plus extra names that share the value
 * of an earlier member.
 */
namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// The free feature a limited-feature popup was about.
    /// </summary>
    public enum LimitedFreeFeatureType
    {
        BlockArtist,
        BlockTrack,
        BlockedArtists,
        BlockedTracks,
        Channel,
        LikeArtist,
        LikeChannel,
        LikeTrack,
        LikedArtists,
        LikedTracks,
        Skip,
        SkipArtist,
        SkipTrack,
        SkippedArtists,
        SkippedTracks,
        ThumbsUpArtist,
        ThumbsUpTrack,
        ThumbsUpedArtists,
        ThumbsUpedTracks,
        /// <summary>
        /// Each alias takes its target's value, so Artist equals BlockArtist (0) and SongCaution
        /// equals LikeTrack (7); the two names compare equal, and Enum.ToString may return either
        /// name for that value.
        /// </summary>
        FREE_FEATURE_TYPE_ARTIST_FOLLOWED = LikedArtists,
        FREE_FEATURE_TYPE_BLOCKED_ARTIST = BlockedArtists,
        FREE_FEATURE_TYPE_BLOCKED_TRACK = BlockedTracks,
        FREE_FEATURE_TYPE_TRACKS_LIKED = LikedTracks,
        SKIP_FEATURE = Skip,
        ChannelFromOptions = LikeChannel,
        Artist = BlockArtist,
        ArtistCaution = LikeArtist,
        Song = BlockTrack,
        SongCaution = LikeTrack
    }
}
