namespace Communication.Segment.SegmentLogs
{
    /// <summary>
    /// Why a track was skipped.
    /// </summary>
    public enum AudioSkipReason
    {
        Skipped,
        BanTrack,
        BanArtist,
        PlaybackError
    }
}
