using Communication.Galaxie.Model;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.Ads
{
    /// <summary>
    /// Builds the placeholder track that stands for an ad message in a lineup.
    /// </summary>
    public interface IAdTrackFactory
    {
        TunableTrack GetAdTrack(MessagingTrack message);
    }
}
