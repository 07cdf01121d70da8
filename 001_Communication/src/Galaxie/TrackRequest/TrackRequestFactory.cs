/*
 * Creates TrackRequest instances that share the factory's request manager and time provider. Each
 * instance is initialized for one channel, audio quality and option sets before it is returned, so
 * GetTracks can be called on it straight away.
 */
using System;
using System.Collections.Generic;
using Stingray.UI.Core.API.Utils.Time;

namespace Communication.Galaxie.TrackRequest
{
    internal class TrackRequestFactory : ITrackRequestFactory
    {
        private readonly IRequestManager requestManager;
        private readonly ISystemTimeProvider timeProvider;

        public TrackRequestFactory(IRequestManager requestManager, ISystemTimeProvider timeProvider)
        {
            this.requestManager = requestManager ?? throw new ArgumentNullException(nameof(requestManager));
            this.timeProvider = timeProvider ?? throw new ArgumentNullException(nameof(timeProvider));
        }

        #region ITrackRequestFactory Implementation

        /// <summary>
        /// Returns a new, independent TrackRequest on every call. The factory keeps no reference to
        /// it, so the caller is responsible for disposing it.
        /// </summary>
        public ITrackRequest CreateTrackRequest(string channelId, AudioQuality audioQuality, IEnumerable<DataOption> tuneDataOptions, IEnumerable<DataOption> nextDataOptions)
        {
            var trackRequest = new TrackRequest(requestManager, timeProvider);
            trackRequest.Initialize(channelId, audioQuality, tuneDataOptions, nextDataOptions);
            return trackRequest;
        }
        #endregion

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing the factory leaves the track requests it created and the injected services
        /// untouched.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            /* Nothing to dispose at the moment. */
        }

        #endregion
    }
}
