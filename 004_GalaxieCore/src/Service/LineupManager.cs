/*
 * Tracks which channel is tuned, its tuned state and the queue of tracks to play, and raises
 * property-change notifications and events when those values change. Whole-state changes go
 * through UpdateData, which replaces channel, state and lineup together and then notifies only for
 * values that differ; lineup-only changes go through SetTrackLineup. Setting the None, NotTuned or
 * Tuning state, or choosing a channel, swaps the lineup for the shared empty one, and tracks are
 * only appended while the same channel stays Tuned. Switching into active listening re-tunes a
 * channel that was Tuned.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Communication.Galaxie;
using Stingray.UI.Utils;

namespace Galaxie.Core.Service
{
	public class LineupManager : NotifyProperty, ILineupManager, IPlayingStatusProvider
	{
		/// <summary>
		/// Shared instance handed out by every reset, so a cleared lineup is always this same
		/// object.
		/// </summary>
		private static readonly TrackLineup EMPTY_TRACK_LINEUP = new TrackLineup();
		
		/// <summary>
		/// Tuning counts as playing as well as Tuned.
		/// </summary>
		public bool IsPlaying => TunedState == TunedState.Tuned || TunedState == TunedState.Tuning;

		private ListeningMode currentListeningMode;

		public ListeningMode CurrentListeningMode
		{
			get => currentListeningMode;
			set
			{
				if (currentListeningMode != value)
				{
					currentListeningMode = value;
					NotifyPropertyChanged(nameof(CurrentListeningMode));
				}
			}
		}
		
		public TunableTrack          CurrentTrack    { get; private set; }
		public Channel               TunedChannel    { get; private set; }
		public TunedState            TunedState      { get; private set; }
		public TrackLineup TrackLineup     { get; private set; } = EMPTY_TRACK_LINEUP;
		
		public event EventHandler<TrackLineup> AdvanceTrack = delegate { };
		public event Action<TrackLineup>   TrackLineupUpdated = delegate {};
		public event Action<TunedState> TunedStateChanged = delegate { };

		public void AddTracksToLineup(Channel channel, IList<TunableTrack> tracks)
		{
			// Tracks for a channel other than the tuned one, or arriving while not fully Tuned,
			// are dropped, so a late load for an old channel cannot join the lineup.
			if (channel == TunedChannel && TunedState == TunedState.Tuned)
			{
				var immutable = TrackLineup.Tracks;

				SetTrackLineup(
				               new TrackLineup(
				                               immutable
					                               .AddRange(tracks),
				                               TrackLineup.PreviousTrack
				                              )
				              );
			}
		}

		public void ResetTrackLineup()
		{
			SetTrackLineup(EMPTY_TRACK_LINEUP);
		}

		public void AdvanceToNextTrack(TrackEndReason reason)
		{
			var tl = TrackLineup;
			if ( ! tl.IsEmpty)
			{
				// The end reason is written on the outgoing track before AdvanceTrack fires, so
				// handlers still see the lineup headed by that track; only afterwards is the
				// popped lineup installed.
				tl.CurrentTrack.EndReason = reason;
				AdvanceTrack(this, tl);
				SetTrackLineup(tl.PopCurrentTrack());
			}
		}

		public bool IsLikeableCurrentlyPlaying(ISetLikeable likeable)
		{
			if (TunedChannel == null || TunedState != TunedState.Tuned)
			{
				return false;
			}

			var artistIsLikeTarget = 
				LikeableType.Artist     == likeable.LikeableType;
			var trackIsLikeTarget = 
				LikeableType.Track      == likeable.LikeableType;
			var channelIsLikeTarget = 
				LikeableType.Channel    == likeable.LikeableType;
			// Channel likes are matched against the tuned channel even when no track is current;
			// track and artist likes need a current track, and any other likeable type yields
			// false.
			if (channelIsLikeTarget)
			{
				var channelId = TunedChannel.Id;
				return likeable.Id == channelId;
			}

			var currentTrack = TrackLineup.CurrentTrack;

			var isLikeable = false;
			if (currentTrack != null)
			{
				if (trackIsLikeTarget)
				{
					isLikeable = likeable.Id == currentTrack.Id;
				}
				else if (artistIsLikeTarget)
				{
					isLikeable = currentTrack.Artists.Any(a => likeable.Id == a.Id);
				}
			}

			return isLikeable;
		}

		public void RemoveChannel()
		{
			UpdateData(null, TunedState.None, EMPTY_TRACK_LINEUP);
		}
		
		public void SendUpdateForTrackLineup()
		{
			TrackLineupUpdated(TrackLineup);
		}

		public void SetChannel(Channel channel, TunedState wantedState)
		{
			// Moving from a tuned or tuning channel to a different one first passes through
			// NotTuned, so listeners get that change before the new state; re-selecting the same
			// channel skips it.
			if (TunedChannel != null
			    && TunedState != TunedState.NotTuned
			    && TunedState != TunedState.None
			    && TunedChannel != channel)
			{
				SetState(TunedState.NotTuned);
			}

			UpdateData(channel, wantedState, EMPTY_TRACK_LINEUP);
		}

		public void SetState(TunedState state)
		{
			// These states discard the lineup; any other state keeps the current one.
			if (state == TunedState.None
			    || state == TunedState.NotTuned
			    || state == TunedState.Tuning)
			{
				UpdateData(TunedChannel, state, EMPTY_TRACK_LINEUP);
			}
			else
			{
				UpdateData(TunedChannel, state, TrackLineup);
			}
		}

		/// <summary>
		/// Switches listening modes from one to another. While in the same listening mode, no action is performed
		/// Only 2 listening modes are supported, background listening and active listening.
		/// Background listening - The channel is playing while the application is not open
		/// Active listening - The channel is playing while the application is open
		/// </summary>
		/// <param name="targetListeningMode"></param>
		public void SwitchListeningMode(ListeningMode targetListeningMode)
		{
			if (CurrentListeningMode == targetListeningMode)
			{
				return;
			}

			// Store the new mode
			CurrentListeningMode = targetListeningMode;
			
			// Clean up or reload from some other position when the channel needs to change
			if (targetListeningMode == ListeningMode.ActiveListening)
			{
				// The state is read before SetState resets it; only a channel that was Tuned is
				// re-tuned, restarting at Tuning with an empty lineup.
				var isPlaying = TunedState;
				SetState(TunedState.NotTuned);

				if (isPlaying == TunedState.Tuned)
				{
					SetChannel(TunedChannel, TunedState.Tuning);
				}
			}
		}

		

		#region Private methods

		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				// No-op handlers release subscribers while keeping later raises from hitting a
				// null delegate.
				TrackLineupUpdated = track => { };
				TunedStateChanged  = state => {};
				AdvanceTrack       = (a,b) => { };
			}

			base.Dispose (disposing);
		}

		void SetTrackLineup(TrackLineup newLineup)
		{
			if (TrackLineup != newLineup)
			{
				TrackLineup  = newLineup;
				// Only CurrentTrack gets a property notification here; TrackLineup changes are
				// reported through the TrackLineupUpdated event.
				CurrentTrack = newLineup?.CurrentTrack;
				
				NotifyPropertyChanged(nameof(CurrentTrack));
					
				TrackLineupUpdated(newLineup);
			}
		}

		void UpdateData(Channel newChannel, TunedState newState, TrackLineup newTrackLineup)
		{
			// Old values are captured and all four properties assigned before any notification, so
			// each handler sees the complete new state and each notification fires only for a
			// value that changed.
			var channel      = TunedChannel;
			var state        = TunedState;
			var lineup       = TrackLineup;
			var currentTrack = CurrentTrack;
			var track        = newTrackLineup?.CurrentTrack;
			
			TunedChannel     = newChannel;
			TunedState       = newState;
			TrackLineup      = newTrackLineup;
			CurrentTrack     = track;
			
			if (newChannel != channel)
			{
				NotifyPropertyChanged(
				                                  nameof(TunedChannel)
				                                 );
			}

			if (newState != state)
			{
				// The event fires before the property notification for the same change.
				TunedStateChanged(newState);

				NotifyPropertyChanged(
				                                  nameof(TunedState)
				                                 );
			}

			// Equals tolerates either track being null, e.g. clearing from a track to the empty
			// lineup.
			if ( ! Equals(currentTrack, track))
			{
				NotifyPropertyChanged(
				                                  nameof(CurrentTrack)
				                                 );
			}

			if (newTrackLineup != lineup)
			{
				NotifyPropertyChanged(
				                      nameof(TrackLineup)
				                     );

				TrackLineupUpdated(newTrackLineup);
			}
		}

		#endregion
	}
}
