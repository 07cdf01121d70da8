/*
 * Keeps the lineup manager's track lineup filled for the tuned channel, with at most one track
 * fetcher at a time. A change of tuned state or listening mode resets state as needed. When a
 * channel is tuning or tuned, a fetcher suited to the mode and channel type is created and asked
 * for a first batch. Each lineup update works out how many tracks are missing and asks the fetcher
 * for more unless enough fetches are already pending. Received tracks go into the lineup, and the
 * first batch also switches Tuning to Tuned. A fetch error sets NotTuned, resets and raises
 * OnError.
 */
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Galaxie.Core.Data.Model;
using Galaxie.Core.TrackFetcher;
using System;
using System.Collections.Generic;
using System.Linq;
using Channel = Galaxie.Core.Data.Model.Channel;
using TrackLineup = Galaxie.Core.Data.Model.TrackLineup;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.Service
{
    public class LineupController : ILineupController, IDisposable
    {
        /// <summary>
        /// Track target for channels played locally and for every Chromecast fetch.
        /// </summary>
        private const int REQUIRED_NB_TRACK_CHANNEL = 3;

        /// <summary>
        /// Track target for radio channels played locally.
        /// </summary>
        private const int REQUIRED_NB_TRACK_RADIO = 1;

        private readonly ILineupManager lineupManager;

        /// <summary>
        /// Calls OnCurrentListeningModeChanged whenever the manager's CurrentListeningMode changes.
        /// </summary>
        private readonly Stingray.UI.Utils.Binding lineupManagerBinding;

        private readonly ITrackFetcherFactory trackFetcherFactory;

        /// <summary>
        /// Null means no fetch is set up, and OnTunedStateChanged uses that to decide when to make
        /// the first fetch.
        /// </summary>
        private ITrackFetcher fetcher;

        /// <summary>
        /// The track target for the current fetcher, used to work out missing tracks in
        /// OnTrackLineupUpdated.
        /// </summary>
        private int requiredSong;

        private Channel selectedChannel;

        /// <summary>
        /// Starting with an empty delegate means the event is never null; Dispose puts one back to
        /// drop outside subscribers.
        /// </summary>
        public event EventHandler<Error> OnError = (sender, e) => { };

        public LineupController(ILineupManager lineupManager, ITrackFetcherFactory trackFetcherFactory)
        {
            this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
            this.trackFetcherFactory = trackFetcherFactory ?? throw new ArgumentNullException(nameof(trackFetcherFactory));
            this.lineupManager.TunedStateChanged += OnTunedStateChanged;
            this.lineupManager.TrackLineupUpdated += OnTrackLineupUpdated;

            lineupManagerBinding = new Stingray.UI.Utils.Binding(lineupManager);
            lineupManagerBinding.Bind(nameof(ILineupManager.CurrentListeningMode), OnCurrentListeningModeChanged);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                lineupManager.TunedStateChanged -= OnTunedStateChanged;
                lineupManager.TrackLineupUpdated -= OnTrackLineupUpdated;
                OnError = (sender, e) => { };
                Reset();

                lineupManagerBinding.Dispose();
            }
        }

        private void FirstFetch(Channel channel)
        {
            int requiredSongCount;
            // Example: local mode on a radio channel gives a radio fetcher and 1 track; local mode
            // on another channel type gives 3; any other mode gives a Chromecast fetcher and 3.
            if (lineupManager.CurrentListeningMode == ListeningMode.Local)
            {
                if (channel.ChannelType == ChannelType.Radio)
                {
                    fetcher = trackFetcherFactory.CreateRadioFetcher();
                    requiredSongCount = REQUIRED_NB_TRACK_RADIO;
                }
                else
                {
                    fetcher = trackFetcherFactory.CreateChannelFetcher();
                    requiredSongCount = REQUIRED_NB_TRACK_CHANNEL;
                }
            }
            else
            {
                fetcher = trackFetcherFactory.CreateChromecastFetcher();
                requiredSongCount = REQUIRED_NB_TRACK_CHANNEL;
            }

            requiredSong = requiredSongCount;
            // The channel and handlers are set before the first request is made.
            fetcher.Channel = channel;
            fetcher.OnTrackReceived += OnTrackReceived;
            fetcher.OnTrackFetchError += OnTrackFetchError;
            fetcher.Fetch(requiredSongCount);
        }

        private int GetTrackCount(TrackLineup trackLineup)
        {
            // Counts the queued non-ad tracks plus one when the current track is an ad; example:
            // two songs and one ad queued with an ad playing gives 2 + 1 = 3.
            return trackLineup.Tracks.Count(track => !track.IsAds) + (trackLineup.CurrentTrack?.IsAds ?? false ? 1 : 0);
        }

        private void OnCurrentListeningModeChanged()
        {
            // Drops the current fetcher and lineup, then replays the current tuned state so a
            // fetcher for the new mode is made if a channel is still tuning or tuned.
            Reset();
            OnTunedStateChanged(lineupManager.TunedState);
        }

        private void OnTrackFetchError(object sender, Error error)
        {
            // The state is set to NotTuned before Reset, and subscribers hear of the error only
            // after the fetcher and lineup are cleared.
            lineupManager.SetState(TunedState.NotTuned);
            Reset();
            OnError?.Invoke(sender, error);
        }

        private void OnTrackLineupUpdated(TrackLineup trackLineup)
        {
            if (trackLineup?.Tracks != null && fetcher != null)
            {
                // Example: target 3, one non-ad track in the lineup and one fetch pending gives 2
                // missing, which is more than 1, so 2 more are fetched; with two pending, nothing
                // is requested.
                int missingTracks = requiredSong - GetTrackCount(trackLineup);
                if (missingTracks > fetcher.PendingFetchCount)
                {
                    fetcher.Fetch(missingTracks);
                }
            }
        }

        private void OnTrackReceived(object sender, IList<TunableTrack> tracks)
        {
            if (lineupManager.TunedState == TunedState.Tuning)
            {
                // The first tracks received while tuning mark the channel as tuned.
                lineupManager.SetChannel(selectedChannel, TunedState.Tuned);
            }
            lineupManager.AddTracksToLineup(selectedChannel, tracks);
        }

        private void OnTunedStateChanged(TunedState state)
        {
            Channel channel = lineupManager.TunedChannel;
            TunedState tunedState = state;
            // With no channel or no tuning, everything is cleared and no fetch is made.
            if (channel == null || tunedState == TunedState.None || tunedState == TunedState.NotTuned)
            {
                Reset();
                return;
            }

            // Switching channels discards the old fetcher and lineup before the new channel is
            // recorded.
            if (channel != selectedChannel)
            {
                Reset();
                selectedChannel = channel;
            }

            if (tunedState == TunedState.Tuning || tunedState == TunedState.Tuned)
            {
                // The null check stops a second fetcher from being created when the state moves
                // from Tuning to Tuned.
                if (fetcher == null)
                {
                    FirstFetch(selectedChannel);
                }
            }
        }

        private void Reset()
        {
            selectedChannel = null;
            ResetFetcher();
            // Reset also clears the manager's lineup, not just this controller's own state.
            lineupManager.ResetTrackLineup();
        }

        private void ResetFetcher()
        {
            if (fetcher != null)
            {
                fetcher?.Dispose();
                // Detaching the handlers keeps any later callbacks from the old fetcher from
                // reaching this controller.
                fetcher.OnTrackReceived -= OnTrackReceived;
                fetcher.OnTrackFetchError -= OnTrackFetchError;
                fetcher = null;
            }
        }
    }
}
