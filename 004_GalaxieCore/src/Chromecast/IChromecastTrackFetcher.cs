using Galaxie.Core.TrackFetcher;

namespace Galaxie.Core.Chromecast
{
    /// <summary>
    /// Track fetcher fed by the cast receiver's track lists.
    /// </summary>
    public interface IChromecastTrackFetcher : ITrackFetcher
    {
    }
}
