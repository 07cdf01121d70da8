/*
 * Check of whether a given likeable item is currently playing.
 */
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public interface IPlayingStatusProvider
    {
        bool IsLikeableCurrentlyPlaying(ISetLikeable likeable);
    }
}
