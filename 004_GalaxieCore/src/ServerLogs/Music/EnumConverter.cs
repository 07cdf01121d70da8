/*
 * Extension methods that translate a track's end reason into the logging layer's completion
 * reason, and that completion reason into an optional skip reason. Chaining them turns one track
 * end into a completion reason and, when the end counts as a skip, a skip reason.
 */
using Communication.Segment.SegmentLogs;
using AudioEndReason = Galaxie.Core.Data.Model.TrackEndReason;

namespace Galaxie.Core.ServerLogs.Music
{
    public static class EnumConverter
    {
        public static ContentCompleteReason ToContentCompleteReason(this AudioEndReason reason)
        {
            switch (reason)
            {
                case AudioEndReason.Stop:
                    return ContentCompleteReason.Stopped;
                case AudioEndReason.Completed:
                    return ContentCompleteReason.Completed;
                case AudioEndReason.Skip:
                    return ContentCompleteReason.Skipped;
                case AudioEndReason.BanSong:
                    return ContentCompleteReason.BannedTrack;
                case AudioEndReason.BanArtist:
                    return ContentCompleteReason.BannedArtist;
                case AudioEndReason.Error:
                    return ContentCompleteReason.Error;
                // A track that ends by casting to Chromecast is logged as completed, not as
                // stopped or skipped.
                case AudioEndReason.Chromecast:
                    return ContentCompleteReason.Completed;
                // Any end reason not listed falls back to Stopped.
                default:
                    return ContentCompleteReason.Stopped;
            }
        }

        /// <summary>
        /// Null means the track end was not a skip. For example, Stop gives Stopped, which gives
        /// null, while BanSong gives BannedTrack, which gives BanTrack.
        /// </summary>
        public static AudioSkipReason? ToAudioSkipReason(this ContentCompleteReason reason)
        {
            switch (reason)
            {
                case ContentCompleteReason.Completed:
                    return null;
                case ContentCompleteReason.Stopped:
                    return null;
                case ContentCompleteReason.Skipped:
                    return AudioSkipReason.Skipped;
                case ContentCompleteReason.BannedArtist:
                    return AudioSkipReason.BanArtist;
                case ContentCompleteReason.BannedTrack:
                    return AudioSkipReason.BanTrack;
                case ContentCompleteReason.Error:
                    return AudioSkipReason.PlaybackError;
                // Completion reasons not listed produce no skip reason.
                default:
                    return null;
            }
        }
    }
}
