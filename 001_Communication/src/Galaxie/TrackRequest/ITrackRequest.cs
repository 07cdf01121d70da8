using System;
using System.Threading.Tasks;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.TrackRequest
{
    /// <summary>
    /// Disposable, so dispose of each request once its tracks have been read.
    /// </summary>
    public interface ITrackRequest: IDisposable
    {
        /// <summary>
        /// Defines the parameters of the request.
        /// </summary>
        string ChannelId { get; }
        /// <summary>
        /// Audio quality fixed when the request was created.
        /// </summary>
        AudioQuality AudioQuality { get; }
        
        /// <summary>
        /// This will asynchronously execute the Galaxie API call and return the result.
        /// </summary>
        /// <returns></returns>
        Task<TuneSession> GetTracks();
    }
}
