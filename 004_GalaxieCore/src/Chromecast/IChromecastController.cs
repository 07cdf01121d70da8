using System;
using System.Collections.Generic;
using System.ComponentModel;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.Chromecast
{
    /// <summary>
    /// Playback on a cast receiver: its position and duration, and the track lists it sends back.
    /// Raises PropertyChanged when the position changes.
    /// </summary>
    public interface IChromecastController : INotifyPropertyChanged, IDisposable
    {
        TimeSpan CurrentDuration { get; }

        TimeSpan CurrentTime { get; }

        bool IsBuffering { get; }

        /// <summary>
        /// Receives each track list the receiver reports.
        /// </summary>
        Action<List<TunableTrack>> SendTracks { get; set; }

        /// <summary>
        /// Asks the receiver for its next track; its next track list ends the wait.
        /// </summary>
        void OnSkip();
    }
}
