using System;
using System.Collections.Generic;
using Communication.Galaxie.Model;

namespace Communication.Galaxie.TrackRequest
{
    /// <summary>
    /// Disposable; only builds requests, which run when GetTracks is called.
    /// </summary>
    public interface ITrackRequestFactory: IDisposable
    {
        /// <summary>
        /// Creates a request to tune into a station. The user must be logged on BEFORE
        /// calling this method.
        /// 
        /// This will not execute the request or block the current thread. It simply builds the
        /// request object that will execute the API call. When ready to make the API call, use the
        /// TrackRequest object.
        /// </summary>
        /// <param name="channelId"></param>
        /// <param name="audioQuality"></param>
        /// <param name="tuneDataOptions"></param>
        /// <param name="nextDataOptions"></param>
        /// <returns></returns>
        ITrackRequest CreateTrackRequest(string channelId, AudioQuality audioQuality, IEnumerable<DataOption> tuneDataOptions, IEnumerable<DataOption> nextDataOptions);
    }
}
