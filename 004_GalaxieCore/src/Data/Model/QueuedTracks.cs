using Galaxie.Core.Service;

namespace Galaxie.Core.Data.Model
{
    /// <summary>
    /// A lineup handed to the player carousel, with the tuned state it belongs to and whether the
    /// change is a move to the next track (animated).
    /// </summary>
    public class QueuedTracks
    {
        public QueuedTracks(TrackLineup trackLineup, TunedState tunedState, bool isAnimated)
        {
            TrackLineup = trackLineup;
            TunedState = tunedState;
            IsAnimated = isAnimated;
        }

        public bool IsAnimated { get; }

        public TrackLineup TrackLineup { get; }

        public TunedState TunedState { get; }
    }
}
