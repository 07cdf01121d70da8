using System;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;

namespace Galaxie.Core.Page.Model.Player
{
	/// <summary>
	/// The track carousel of the player: the lineup and tuned state, each lineup change handed out
	/// as queued tracks (animated when the lineup moved on to its next track), and skips through the
	/// player commands.
	/// </summary>
	internal class PlayerCarouselModel : PlayerBaseInfoModel, IPlayerCarouselModel
	{
		private readonly ILineupManager lineupManager;
		private readonly IPlayerCommands playerCommands;
		private TunableTrack lastCurrentTrack;

		public PlayerCarouselModel(ILineupManager lineupManager, IPlayerInfo playerInfo, IPlayerCommands playerCommands)
			: base(lineupManager, playerInfo)
		{
			this.lineupManager = lineupManager;
			this.playerCommands = playerCommands ?? throw new ArgumentNullException(nameof(playerCommands));
			lastCurrentTrack = lineupManager.TrackLineup?.CurrentTrack;
			lineupManager.TunedStateChanged += OnTunedStateChanged;
			lineupManager.TrackLineupUpdated += OnTrackLineupUpdated;
		}

		public event Action<TunedState> TunedStateChanged = state => { };

		public event Action<QueuedTracks> UpdateQueuedTracks = queuedTracks => { };

		/// <summary>
		/// True when the lineup already holds the track after the current one.
		/// </summary>
		public bool CanSeeNextTrack => TrackLineup != null && TrackLineup.Tracks.Count > 1;

		public LoadingStatus PlayerLoadingStatus
		{
			get
			{
				switch (TunedState)
				{
					case TunedState.Tuning:
						return LoadingStatus.Loading;
					case TunedState.Tuned:
						return LoadingStatus.Done;
					default:
						return LoadingStatus.Unsetted;
				}
			}
		}

		public TrackLineup TrackLineup => lineupManager.TrackLineup;

		public TunedState TunedState => lineupManager.TunedState;

		public QueuedTracks CreateQueuedTracks(TrackLineup trackLineup, TunedState tunedState, bool isAnimated)
		{
			return new QueuedTracks(trackLineup, tunedState, isAnimated);
		}

		public bool Skip(SkipReason reason)
		{
			return playerCommands.Skip(reason);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				lineupManager.TunedStateChanged -= OnTunedStateChanged;
				lineupManager.TrackLineupUpdated -= OnTrackLineupUpdated;
				TunedStateChanged = state => { };
				UpdateQueuedTracks = queuedTracks => { };
			}
			base.Dispose(disposing);
		}

		private void OnTrackLineupUpdated(TrackLineup trackLineup)
		{
			// The carousel animates when the track that was current became the previous one.
			bool advanced = lastCurrentTrack != null && trackLineup?.PreviousTrack == lastCurrentTrack;
			lastCurrentTrack = trackLineup?.CurrentTrack;
			NotifyPropertyChanged(nameof(TrackLineup));
			NotifyPropertyChanged(nameof(CanSeeNextTrack));
			UpdateQueuedTracks(CreateQueuedTracks(trackLineup, TunedState, advanced));
		}

		private void OnTunedStateChanged(TunedState tunedState)
		{
			NotifyPropertyChanged(nameof(TunedState));
			NotifyPropertyChanged(nameof(PlayerLoadingStatus));
			TunedStateChanged(tunedState);
		}
	}
}
