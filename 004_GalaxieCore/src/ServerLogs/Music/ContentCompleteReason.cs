namespace Galaxie.Core.ServerLogs.Music
{
    /// <summary>
    /// Why a track stopped playing, as sent in music logs.
    /// </summary>
    public enum ContentCompleteReason
    {
        Completed,
        Stopped,
        Skipped,
        BannedArtist,
        BannedTrack,
        Error,
        // Read by the ad completion mapping in MusicLogManager; ToContentCompleteReason never gives them.
        Thumb,
        PoorConnection
    }
}
