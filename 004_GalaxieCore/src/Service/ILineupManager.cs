/*
 * Track lineup of the tuned channel: its current track, listening mode, tuned state and playing
 * flag, with events when the track advances, the lineup updates or the tuned state changes.
 * Callers set or remove the channel, add tracks, advance with a reason, reset the lineup, switch
 * listening mode and ask for a lineup update to be sent. It also answers whether a likeable is
 * currently playing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Service
{
    public interface ILineupManager : INotifyPropertyChanged, IPlayingStatusProvider
    {
        /// <summary>
        /// AdvanceTrack follows the EventHandler pattern while the other two events are plain
        /// Actions, so only its handlers also get a sender.
        /// </summary>
        event EventHandler<TrackLineup> AdvanceTrack;
        event Action<TrackLineup> TrackLineupUpdated;
        event Action<TunedState> TunedStateChanged;

        ListeningMode CurrentListeningMode { get; }
        TunableTrack CurrentTrack { get; }
        bool IsPlaying { get; }
        TrackLineup TrackLineup { get; }
        Channel TunedChannel { get; }
        TunedState TunedState { get; }

        void AddTracksToLineup(Channel channel, IList<TunableTrack> tracks);

        void AdvanceToNextTrack(TrackEndReason reason);

        void RemoveChannel();

        void ResetTrackLineup();

        void SendUpdateForTrackLineup();

        void SetChannel(Channel channel, TunedState state);

        void SetState(TunedState state);

        void SwitchListeningMode(ListeningMode targetListeningMode);
    }
}
