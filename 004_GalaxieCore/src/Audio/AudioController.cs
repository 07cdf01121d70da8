/*
 * Drives one audio player from the lineup manager's track list and tuned state while in local
 * listening mode. The constructor creates the player and subscribes to lineup, tuned-state,
 * listening-mode and sleep-timer changes. Each lineup update is compared with the player's queue,
 * and only tracks not already queued are appended. Player errors may stop or recreate the player,
 * reset the retry delay when a different item fails, and schedule Retry, which replays the current
 * lineup if playback is still on. A triggered sleep timer fades the volume down on the UI thread,
 * then stops playback and restores full volume.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Stingray.Audio.Media;
using Stingray.UI.Logging;
using Stingray.UI.Network;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Logs = Stingray.UI.Logging.Logs;

namespace Galaxie.Core.Audio
{
	public class AudioController : NotifyProperty, IAudioController
	{
		/// <summary>
		/// Starts with an empty handler so it can be raised without a null check.
		/// </summary>
		public event Action<ErrorEvent> OnPlayerError = errorEvent => {};

		/// <summary>
		/// With a 250 ms step over 10 000 ms, each FadeOut tick lowers volume by 250 / 10000 =
		/// 0.025, so a fade from 1.0 takes about 40 ticks.
		/// </summary>
		private const float FADE_OUT_DURATION_MS = 10 * 1000f;
		private const long FADE_OUT_FREQUENCY_MS = 250;

		private readonly IAudioPlayerFactory audioPlayerFactory;
		private readonly IAudioSessionManager audioSessionManager;

		private readonly InstanceHolder instanceHolder = new InstanceHolder();
		private readonly ILineupManager lineupManager;
		private readonly IPlayerCommands playerCommands;
		private readonly NetworkRetryCallback retryCallback;
		private readonly ISegmentLogger segmentLogger;
		private readonly ISleepTimerManager sleepTimerManager;
		private readonly IUIThreadQueue uiThread;
		/// <summary>
		/// Recreated after an invalid-format error and set to null by DeleteAudioPlayer.
		/// </summary>
		private IAudioPlayer audioPlayer;
		/// <summary>
		/// Id of the item behind the last error: a new id resets the retry delay, while repeated
		/// errors on the same id keep it growing.
		/// </summary>
		private string lastErrorItemID = "";

		public AudioController(
			ILineupManager lineupManager,
			IAudioPlayerFactory audioPlayerFactory,
			IAudioSessionManager audioSessionManager,
			IUIThreadQueue uiThread,
			NetworkRetryCallback retryCallback,
			ISleepTimerManager sleepTimerManager,
			IPlayerCommands playerCommands,
			ISegmentLogger segmentLogger
		)
		{
			this.lineupManager = instanceHolder.Hold(lineupManager);
			this.audioPlayerFactory = instanceHolder.Hold(audioPlayerFactory);
			this.audioSessionManager = instanceHolder.Hold(audioSessionManager);
			this.uiThread = instanceHolder.Hold(uiThread);
			this.retryCallback = instanceHolder.Hold(retryCallback);
			this.sleepTimerManager = instanceHolder.Hold(sleepTimerManager);
			this.playerCommands = instanceHolder.Hold(playerCommands);
			this.segmentLogger = instanceHolder.Hold(segmentLogger);
			var lineupManagerBinding = instanceHolder.Hold(new Binding(lineupManager));

			// The player must exist before the handlers below are attached, since each of them
			// uses it.
			CreateAudioPlayer();

			this.lineupManager.TunedStateChanged += OnTunedStateChanged;
			this.lineupManager.TrackLineupUpdated += OnTrackLineupUpdated;
			this.sleepTimerManager.PropertyChanged += OnSleepTimerPropertyChanged;
			lineupManagerBinding.Bind(nameof(ILineupManager.CurrentListeningMode), OnCurrentListeningModeChanged);
		}

		public TimeSpan CurrentDuration => audioPlayer.CurrentDuration;

		public TimeSpan CurrentTime => audioPlayer.CurrentTime;

		/// <summary>
		/// True while tuning or tuned and either nothing is queued yet or the player itself reports
		/// buffering.
		/// </summary>
		public bool IsBuffering =>
			(lineupManager.TunedState == TunedState.Tuning ||
				lineupManager.TunedState == TunedState.Tuned) &&
			(audioPlayer.Queue.Count == 0 || audioPlayer.IsBuffering);

		public float SystemVolume => audioPlayer.SystemVolume;
		public float Volume => audioPlayer.Volume;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Handlers are detached before the player is deleted, so none of them runs against
				// a null player.
				lineupManager.TunedStateChanged -= OnTunedStateChanged;
				lineupManager.TrackLineupUpdated -= OnTrackLineupUpdated;
				sleepTimerManager.PropertyChanged -= OnSleepTimerPropertyChanged;
				DeleteAudioPlayer();
				instanceHolder.Dispose();
			}

			base.Dispose(disposing);
		}

		private static PlayableItem ConvertTrack(TunableTrack track)
		{
			// The track's Position becomes the queue item Id, which GetNewTracks and
			// UpdatePlayerWithLineup compare against.
			return new PlayableItem {Id = track.Position, Url = track.Link, Offset = track.Offset};
		}

		private void AudioPlayerOnEnded(object sender, PlayableItem e)
		{
			lineupManager.AdvanceToNextTrack(TrackEndReason.Completed);
		}

		private void AudioPlayerOnError(object sender, ErrorEvent e)
		{
			// Loading errors and time-outs stop the current player, and an invalid format swaps in
			// a fresh player from the factory; other error types change nothing before the retry.
			switch (e.Type)
			{
				case AudioErrorType.LoadingError:
				case AudioErrorType.TimeOut:
					audioPlayer.Stop();
					break;
				case AudioErrorType.InvalidAudioFormat:
					DeleteAudioPlayer();
					CreateAudioPlayer();
					break;
			}

			if (!string.Equals(lastErrorItemID, e.Item?.Id))
			{
				retryCallback.ResetDelay();
				lastErrorItemID = e.Item?.Id;
			}

			OnPlayerError(e);
			retryCallback.StartRetry(Retry);
			NotifyPropertyChanged(nameof(IsBuffering));
		}

		private void AudioPlayerOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Re-raised through the UI queue, so listeners receive the change on the UI thread and
			// not on the player's calling thread.
			uiThread.Post(() => NotifyPropertyChanged(e.PropertyName));
		}

		private void CreateAudioPlayer()
		{
			audioPlayer = audioPlayerFactory.CreateAudioPlayer();
			audioPlayer.Error += AudioPlayerOnError;
			audioPlayer.Ended += AudioPlayerOnEnded;
			audioPlayer.PropertyChanged += AudioPlayerOnPropertyChanged;
			// The session manager is pointed at each new player, including one recreated after an
			// error.
			audioSessionManager.AudioPlayer = audioPlayer;
		}

		private void DeleteAudioPlayer()
		{
			if (audioPlayer != null)
			{
				audioPlayer.Ended -= AudioPlayerOnEnded;
				audioPlayer.Error -= AudioPlayerOnError;
				audioPlayer.PropertyChanged -= AudioPlayerOnPropertyChanged;
				audioPlayer.Dispose();

				audioPlayer = null;
			}
		}

		/// <summary>
		/// Reschedules itself every 250 ms until volume reaches zero or below, then stops through
		/// player commands and sets volume back to 1 one tick later.
		/// </summary>
		private void FadeOut()
		{
			var volume = audioPlayer.Volume;
			if (volume > 0)
			{
				volume -= FADE_OUT_FREQUENCY_MS / FADE_OUT_DURATION_MS;
				audioPlayer.Volume = volume;
				uiThread.PostDelayed(FadeOut, FADE_OUT_FREQUENCY_MS);
			}
			else
			{
				playerCommands.Stop();
				uiThread.PostDelayed(() => { audioPlayer.Volume = 1; }, FADE_OUT_FREQUENCY_MS);
			}
		}

		/// <summary>
		/// Appends tracks in order but stops at the first ad that is not ready to play, so later
		/// tracks wait for a later update; Play is called even when nothing was added.
		/// </summary>
		private void FillAudioPlayer(IList<TunableTrack> newTracks)
		{
			foreach (var track in newTracks)
			{
				if (track.IsAds && !track.IsAdsReadyToPlay)
				{
					break;
				}

				audioPlayer.Add(ConvertTrack(track));
			}

			audioPlayer.Play();
		}

		private List<TunableTrack> GetNewTracks(ImmutableList<TunableTrack> tracks)
		{
			var newTracks = new List<TunableTrack>();
			for (var i = 0; i < tracks.Count; i++)
			{
				var index = i;
				// A track counts as new when its Position matches no queued item Id.
				if (audioPlayer.Queue.All(item => item.Id != tracks[index].Position))
				{
					newTracks.Add(tracks[index]);
				}
			}

			return newTracks;
		}

		private void OnCurrentListeningModeChanged()
		{
			// Switching to GoogleCast stops the local player; OnTunedStateChanged and
			// UpdatePlayerWithLineup then leave the player alone while not in Local mode.
			if (lineupManager.CurrentListeningMode == ListeningMode.GoogleCast)
			{
				audioPlayer.Stop();
			}
		}

		private void OnSleepTimerPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
		{
			// Reacts only to TimerState becoming Triggered; other properties and states are
			// ignored.
			if (nameof(ISleepTimerManager.TimerState) == eventArgs.PropertyName &&
				sleepTimerManager.TimerState == TimerState.Triggered)
			{
				segmentLogger.Track(new LogSleepTimerEnded());
				FadeOut();
			}
		}

		private void OnTrackLineupUpdated(TrackLineup trackLineup)
		{
			UpdatePlayerWithLineup(trackLineup?.Tracks);
		}

		private void OnTunedStateChanged(TunedState state)
		{
			if (lineupManager.CurrentListeningMode == Core.Service.ListeningMode.Local)
			{
				// Tuning and any other state leave the player as it is, though IsBuffering is
				// still re-raised.
				switch (state)
				{
					case TunedState.None:
						audioPlayer.Stop();
						break;
					case TunedState.NotTuned:
						audioPlayer.Stop();
						break;
					case TunedState.Tuned:
						audioPlayer.Play();
						break;
				}

				NotifyPropertyChanged(nameof(IsBuffering));
			}
		}

		private void Retry()
		{
			// A retry reloads the current lineup and resumes play only if the lineup manager still
			// reports playing.
			if (lineupManager.IsPlaying)
			{
				OnTrackLineupUpdated(lineupManager.TrackLineup);
				audioPlayer.Play();
			}
		}

		private void UpdatePlayerWithLineup(ImmutableList<TunableTrack> newTracks)
		{
			// Any pending retry is dropped, because this update replaces the lineup it would have
			// replayed.
			retryCallback.CancelRetry();
			if (lineupManager.CurrentListeningMode == Core.Service.ListeningMode.Local)
			{
				// Cases are checked in order. An empty lineup stops play and cancels a pending
				// fade, and an empty queue takes the whole lineup. If the queue head is the
				// lineup's previous track, it is skipped and the tracks not yet queued are
				// appended; a lineup longer than the queue also appends those tracks. Example:
				// with queue [3, 4], previous track 3 and tracks [4, 5], item 3 is skipped and 5
				// is appended.
				if (newTracks == null || newTracks.Count == 0)
				{
					Logs.Debug("AudioController UpdatePlayerWithLineup: Empty", "galaxie_ui");
					audioPlayer.Stop();
					uiThread.Cancel(FadeOut);
				}
				else if (audioPlayer.Queue.IsEmpty)
				{
					Logs.Debug("AudioController UpdatePlayerWithLineup: New Lineup", "galaxie_ui");
					FillAudioPlayer(newTracks);
				}
				else if (audioPlayer.Queue.First().Id == lineupManager.TrackLineup.PreviousTrack?.Position)
				{
					Logs.Debug("AudioController UpdatePlayerWithLineup: Skip", "galaxie_ui");
					audioPlayer.Skip();
					var newTracks1 = GetNewTracks(newTracks);
					FillAudioPlayer(newTracks1);
				}
				else if (newTracks.Count > audioPlayer.Queue.Count)
				{
					var newTracks1 = GetNewTracks(newTracks);
					FillAudioPlayer(newTracks1);
					Logs.Debug("AudioController UpdatePlayerWithLineup: New Tracks (" + newTracks1.Count + ")", "galaxie_ui");
				}
				else
				{
					Logs.Debug("AudioController UpdatePlayerWithLineup: NOTHING HAPPENED", "galaxie_ui");
				}
			}

			// Raised on every update, even outside local mode.
			NotifyPropertyChanged(nameof(IsBuffering));
		}
	}
}
