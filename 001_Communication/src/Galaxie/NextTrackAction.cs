namespace Communication.Galaxie
{
    /// <summary>
    /// When querrying for the next track use one of the provided action.
    /// The server state is different according to an action used over an other,
    /// which may impact the playout of a track.
    /// </summary>
    public enum NextTrackAction
    {
        /// <summary>
        /// Each action leaves the server in a different state for the following track, so send the
        /// one that matches what the user did.
        /// </summary>
        Next = 0,       // First trackInfo request per user/channel combination. System time calculated by server
        Skip,           // Track was skipped.
        BanTrack,       // User likes/banned current track.
        BanArtist,      // User likes/banned current artist.
        BanAlbum,		// User likes/banned current album.
        SkipError,      // Server returned response that track is not available.
        /// <summary>
        /// Unlike Skip, this does not count against the hourly or daily skip limits, per its
        /// comment.
        /// </summary>
        SkipNotPlayed,  // track was skipped (NotPlayed because skipped within first 3 seconds, does not decrement hourly or daily limits)
        SmartTune,      // Used for channel definitions set to use SMARTTUNE_STARTS. This will pull tracks based on channel id and supplied songId,
        None = 8,
        PlayError = 9,
        RateSkip = 10,
        RateSkipArtist = 11,
        RateSkipSong = 12
    };
}
