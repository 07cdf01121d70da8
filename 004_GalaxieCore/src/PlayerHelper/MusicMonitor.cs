/*
 * Watches playback while a channel is tuned or tuning by polling every second through the UI
 * thread queue, and reacts to audio, tuning, connectivity, quality and route events from the
 * injected services. The constructor subscribes the handlers, and Dispose(bool) removes most of
 * them, ends the poll and disposes the instance holder. OnTunedStateChange starts or stops the
 * self-rescheduling OnTimer loop. Each tick runs CheckIfMusicPlaying, which compares the current
 * track and playback time with the previous tick's snapshot, adds elapsed time to listening time
 * and passes the result to the stop monitor. Error handlers record an interruption reason on the
 * stop monitor and then skip the track, stop playback, show an alert or raise OnTuneError.
 */
using System;
using System.Globalization;
using System.Linq;
using Communication.ErrorLogger;
using Communication.ErrorLogger.ErrorLogs;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Ads;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Page.Toast;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Resources;
using Galaxie.Core.Service;
using Galaxie.Core.Audio;
using Galaxie.Core.ServerLogs.ErrorLogger;
using System.ComponentModel;
using Stingray.Audio.Media;
using Stingray.UI.Utils;
using Stingray.UI.Threading;
using Stingray.UI.Network;
using Stingray.Audio.Route;

namespace Galaxie.Core.PlayerHelper
{
	public class MusicMonitor : IMusicMonitor
	{
		/// <summary>
		/// Poll interval in milliseconds between OnTimer ticks.
		/// </summary>
		public const int MONITOR_DELAY = 1000;

		/// <summary>
		/// Errors needed on the same playable item before the track is skipped or music is stopped;
		/// HTTP errors act on the first occurrence.
		/// </summary>
		private const int MAX_AUDIO_ERROR_COUNT = 3;
		/// <summary>
		/// Ten seconds pass between a connectivity change that breaks the Wi-Fi-only rule and the
		/// forced stop.
		/// </summary>
		private const int STOP_ERROR_DELAY = 10 * 1000;

		/// <summary>
		/// Every dependency is passed through Hold, and the holder is disposed with this monitor.
		/// </summary>
		private readonly InstanceHolder instanceHolder = new InstanceHolder();

		private readonly IAlertMessage alertMessage;
		private readonly IAudioController audioController;
		private readonly IAudioQualityManager audioQualityManager;
		private readonly IConnectivityService connectivityService;
		private readonly ILineupController lineupController;
		private readonly ILineupManager lineupManager;
		private readonly IListeningTimeProvider listeningTimeProvider;
		private readonly IMusicStopMonitor musicStopMonitor;
		private readonly IPhoenixLogger phoenixLogger;
		private readonly IPlayerCommands playerCommands;
		private readonly IPlayerInfo playerInfo;
		private readonly IPlayerTuner playerTuner;
		private readonly IPlayOverWiFi playOverWifi;
		private readonly IPrerollAdsManager prerollAdsManager;
		private readonly IRouteChangeDetector routeChangeDetector;
		private readonly ISegmentLogger segmentLogger;
		private readonly IUIThreadQueue thread;
		private readonly IToastManager toastManager;

		/// <summary>
		/// Counts consecutive errors for lastErrorItem; it restarts at 1 when an error arrives for
		/// a different item.
		/// </summary>
		private int audioErrorCount = 0;
		private bool isMonitoring = false;
		private bool isMusicPlaying = false;
		private Stingray.Audio.Media.PlayableItem lastErrorItem = null;
		/// <summary>
		/// lastTime and lastTrack are the previous tick's snapshot, compared on each tick to detect
		/// progress.
		/// </summary>
		private TimeSpan lastTime;
		private ITrack lastTrack;
		/// <summary>
		/// Set after one unchanged tick, so a single stalled tick does not yet mark music as
		/// stopped.
		/// </summary>
		private bool noChange = false;

		public MusicMonitor(
			IAudioController audioController, IUIThreadQueue thread, ILineupManager lineupManager,
			IPlayerInfo playerInfo, IConnectivityService connectivityService, IPlayerCommands playerCommands,
			IAudioQualityManager audioQualityManager, IPlayOverWiFi playOverWifi, IAlertMessage alertMessage,
			IPhoenixLogger phoenixLogger, Core.Page.Toast.IToastManager toastManager,
			IPlayerTuner playerTuner, ILineupController lineupController, IRouteChangeDetector routeChangeDetector,
			IPrerollAdsManager prerollAdsManager, IListeningTimeProvider listeningTimeProvider, ISegmentLogger segmentLogger,
			IMusicStopMonitor musicStopMonitor

		)
		{
			this.audioController = instanceHolder.Hold(audioController);
			this.thread = instanceHolder.Hold(thread);
			this.lineupManager = instanceHolder.Hold(lineupManager);
			this.playerInfo = instanceHolder.Hold(playerInfo);
			this.playOverWifi = instanceHolder.Hold(playOverWifi);
			this.playerCommands = instanceHolder.Hold(playerCommands);
			this.alertMessage = instanceHolder.Hold(alertMessage);
			this.connectivityService = instanceHolder.Hold(connectivityService);
			this.audioQualityManager = instanceHolder.Hold(audioQualityManager);
			this.phoenixLogger = instanceHolder.Hold(phoenixLogger);
			this.toastManager = instanceHolder.Hold(toastManager);
			this.playerTuner = instanceHolder.Hold(playerTuner);
			this.lineupController = instanceHolder.Hold(lineupController);
			this.routeChangeDetector = instanceHolder.Hold(routeChangeDetector);
			this.prerollAdsManager = instanceHolder.Hold(prerollAdsManager);
			this.listeningTimeProvider = instanceHolder.Hold(listeningTimeProvider);
			this.segmentLogger = instanceHolder.Hold(segmentLogger);
			this.musicStopMonitor = instanceHolder.Hold(musicStopMonitor);

			// Handlers stay attached until Dispose(bool) runs with disposing true.
			this.lineupManager.TunedStateChanged += this.OnTunedStateChange;
			this.connectivityService.OnConnectivityChanged += OnConnectivityChanged;
			this.audioQualityManager.CurrentAudioQualityUpdated += this.OnCurrentAudioQualityUpdated;
			this.audioController.OnPlayerError += this.OnAudioControllerError;
			this.playerTuner.OnLoadChannelError += this.OnLoadChannelError;
			this.playerCommands.OnGetChannelError += this.OnGetChannelError;
			this.lineupController.OnError += this.OnLineupControllerError;
			this.routeChangeDetector.MediaRouteChanged += this.OnMediaRouteChanged;

			this.routeChangeDetector.Enabled = true;
			this.musicStopMonitor.OnStopMusic += this.OnStopMusic;
		}

		public bool IsMusicPlaying
		{
			get
			{
				return this.isMusicPlaying;
			}
			private set
			{
				// PropertyChanged is raised only when the value actually changes.
				if(this.isMusicPlaying != value)
				{
					this.isMusicPlaying = value;
					OnPropertyChanged("IsMusicPlaying");
				}
			}
		}

		public Action<Error> OnTuneError { get; set; }

		/// <summary>
		/// Starts as an empty delegate so OnPropertyChanged can invoke it without a null check; add
		/// ignores a handler already in the invocation list, so one handler is not called twice.
		/// </summary>
		private PropertyChangedEventHandler propertyChanged = delegate { };
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				if(!this.propertyChanged.GetInvocationList().Contains(value))
				{
					this.propertyChanged += value;
				}
			}
			remove
			{
				this.propertyChanged -= value;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// With disposing false nothing is released.
			if (disposing)
			{
				this.lineupManager.TunedStateChanged -= this.OnTunedStateChange;
				this.connectivityService.OnConnectivityChanged -= OnConnectivityChanged;
				this.audioController.OnPlayerError -= OnAudioControllerError;
				this.audioQualityManager.CurrentAudioQualityUpdated -= OnCurrentAudioQualityUpdated;
				this.playerTuner.OnLoadChannelError -= OnLoadChannelError;
				this.playerCommands.OnGetChannelError -= OnGetChannelError;
				this.lineupController.OnError -= OnLineupControllerError;
				this.routeChangeDetector.MediaRouteChanged -= OnMediaRouteChanged;

				this.routeChangeDetector.Enabled = false;
				// Clearing isMonitoring and cancelling OnTimer keeps a tick that is already queued
				// from scheduling another one.
				this.isMonitoring = false;
				this.thread.Cancel(OnTimer);
				this.propertyChanged = delegate { };
				instanceHolder.Dispose();
			}
		}

		private void CancelDelayedCalls()
		{
			this.thread.Cancel(StopAndDisplayWifiOnlyErrorOnTryPlay);
			this.thread.Cancel(StopAndDisplayWifiOnlyErrorOnConnectivityChanged);
		}

		/// <summary>
		/// Example with a 1s tick: after Reset the first tick sees a null lastTrack and zero
		/// lastTime, so it only sets noChange. If the time then moves from 0.5s to 1.5s, music
		/// counts as playing and 1s of listening time is added. Two consecutive ticks with the same
		/// track and time set IsMusicPlaying to false.
		/// </summary>
		private void CheckIfMusicPlaying()
		{
			if (this.lineupManager.TunedState != TunedState.Tuned)
			{
				IsMusicPlaying = false;
			}
			else
			{
				// && binds tighter than ||. The null and 1ms guards keep the first tick after
				// Reset from counting as a change.
				if(
					!object.Equals(this.lineupManager.CurrentTrack, this.lastTrack) && this.lastTrack != null ||
					!this.playerInfo.CurrentTime.Equals(this.lastTime) && this.lastTime > TimeSpan.FromMilliseconds(1)
				)
				{
					this.noChange = false;
					IsMusicPlaying = true;

					// When time moves backward, as it can on a new track, no listening time is
					// added.
					if(this.playerInfo.CurrentTime > this.lastTime)
					{
						listeningTimeProvider.IncrementListeningTime(this.playerInfo.CurrentTime - this.lastTime);
					}
				}
				else if (!this.noChange)
				{
					this.noChange = true;
				}
				else
				{
					IsMusicPlaying = false;
				}
				this.lastTrack = this.lineupManager.CurrentTrack;
				this.lastTime = this.playerInfo.CurrentTime;
			}
			// Runs on every tick, including ticks where the channel is not tuned.
			musicStopMonitor.CheckIfTuneStopNeeded(IsMusicPlaying);
		}

		private void DisplayAudioQualityUpdatedToast(AudioQuality audioQuality)
		{
			var audioQualityLabel = GetAudioQualityLabel(audioQuality);
			var settings = new AlertToastSettings
			{
				Text = String.Format(CultureInfo.InvariantCulture, Strings.AudioQualityChangeMessage, audioQualityLabel),
				ToastColor = Constant.UI.Colors.ToastColor
			};

			this.toastManager.QueueToast(settings);
		}

		private string GetAudioQualityLabel(AudioQuality audioQuality)
		{
			// Any quality other than the three listed throws NotImplementedException.
			switch (audioQuality)
			{
				case AudioQuality.AacHigh:
					return Strings.HighQualityLabel;
				case AudioQuality.AacMax:
					return Strings.MaximumQualityLabel;
				case AudioQuality.AacRegular:
					return Strings.RegularQualityLabel;
				default:
					throw new NotImplementedException("Label not implemented for audio quality : " + audioQuality.ToString());
			}
		}

		/// <summary>
		/// Example: errors on items A, A, A give counts 1, 2, 3, and the third acts and resets the
		/// count to 0. An error on B in between resets it to 1. An Http type acts at once, whatever
		/// the count.
		/// </summary>
		private void OnAudioControllerError(ErrorEvent error)
		{
			if(this.lastErrorItem?.Id != error.Item?.Id)
			{
				this.audioErrorCount = 1;
			}
			else
			{
				this.audioErrorCount++;
			}

			var lastTrack = this.lineupManager.TrackLineup.CurrentTrack;
			if (this.audioErrorCount >= MAX_AUDIO_ERROR_COUNT || error.Type == AudioErrorType.Http)
			{
				this.audioErrorCount = 0;

				// An ad track that fails is flagged with the error type instead of being retried.
				if(lastTrack != null && lastTrack.IsAds)
				{
					lastTrack.AudioAdErrorDetails = "Music Monitor - OnAudioControllerError: " + error.Type.ToString();
					lastTrack.AudioAdFailedToPlay = true;
				}

				LogInfo logInfo;
				// HttpRetry stops music with a fatal alert, while other types skip to the next
				// track. Either way the outcome is logged.
				if (error.Type == AudioErrorType.HttpRetry)
				{
					logInfo = new LogMusicStopCriticalFailure
					{
						ChannelID = this.lineupManager.TunedChannel?.Id,
						ErrorEvent = error
					};
					OnStopMusic();
				}
				else
				{
					logInfo = new LogSongSkippedErrorInfo
					{
						ChannelID = this.lineupManager.TunedChannel?.Id,
						TrackID = this.lineupManager.CurrentTrack?.Id,
						ErrorEvent = error
					};
					this.lineupManager.AdvanceToNextTrack(TrackEndReason.Error);
				}
				this.phoenixLogger.Log(logInfo);
			}
			else if(error.Item != null && lastTrack != null && error.Item.Id == lastTrack.Position)
			{
				lastTrack.Offset = error.CurrentPosition;
			}

			this.lastErrorItem = error.Item;
			// The reason is recorded for every error, including those that did not reach the
			// threshold.
			this.musicStopMonitor.LastErrorReason = ServerLogs.Music.InterruptionReason.AudioControllerError;
		}

		private void OnConnectivityChanged(object sender, ConnectivityEventArgs e)
		{
			// Pending stops are cancelled first, so each change re-evaluates the rule and at most
			// one delayed stop stays queued.
			CancelDelayedCalls();
			if (lineupManager.IsPlaying && playOverWifi.IsWifiOnlyConnectedWithOther())
			{
				this.segmentLogger.Track(new LogWifiOnlyPopup(WifiOnlyPopupFrom.Playing_Notify));
				this.thread.PostDelayed(this.StopAndDisplayWifiOnlyErrorOnConnectivityChanged, STOP_ERROR_DELAY);
			}
		}

		private void OnCurrentAudioQualityUpdated(AudioQuality audioQuality)
		{
			// A quality change retunes and shows a toast only while playing a non-FlagShip
			// channel, outside Wi-Fi-only restriction and not while casting.
			if (
				this.lineupManager.IsPlaying &&
				this.lineupManager.TunedChannel.ChannelType != ChannelType.FlagShip &&
				!this.playOverWifi.IsWifiOnlyConnectedWithOther() &&
				this.lineupManager.CurrentListeningMode != ListeningMode.GoogleCast
			)
			{
				this.playerCommands.ReTune();
				DisplayAudioQualityUpdatedToast(audioQuality);
			}
		}

		private void OnGetChannelError(Error error)
		{
			this.musicStopMonitor.LastErrorReason = ServerLogs.Music.InterruptionReason.GetChannelError;
			this.OnTuneError?.Invoke(error);
		}

		private void OnLineupControllerError(object sender, Error error)
		{
			this.musicStopMonitor.LastErrorReason = ServerLogs.Music.InterruptionReason.LineupControllerError;
			this.alertMessage.Display(error);
		}

		private void OnLoadChannelError(Error error)
		{
			this.musicStopMonitor.LastErrorReason = ServerLogs.Music.InterruptionReason.LoadChannelError;
			this.OnTuneError?.Invoke(error);
		}

		private void OnMediaRouteChanged(RouteChangeType type)
		{
			// Route changes during casting are ignored; otherwise the preroll ads manager is told
			// first and the stop is posted to the thread queue.
			if (type == RouteChangeType.BecameNoisy && this.lineupManager.CurrentListeningMode != ListeningMode.GoogleCast)
			{
				prerollAdsManager.HandleBecameNoisy();

				this.thread.Post(() =>
				{
					this.playerCommands.Stop();
				});
			}
		}

		private void OnPropertyChanged(string propertyName)
		{
			this.propertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The same AudioFatalError instance is shown as an alert and passed to OnTuneError.
		/// </summary>
		private void OnStopMusic()
		{
			this.playerCommands.Stop();
			var error = new Error() { ErrorType = ErrorType.AudioFatalError };
			this.alertMessage.Display(error);
			this.OnTuneError?.Invoke(error);
		}

		private void OnTimer()
		{
			CheckIfMusicPlaying();

			// The loop reschedules only while isMonitoring is set, so clearing it ends polling
			// after the current tick.
			if (this.isMonitoring)
			{
				this.thread.PostDelayed(OnTimer, MONITOR_DELAY);
			}
		}

		private void OnTunedStateChange(TunedState tunedState)
		{
			// Both Tuned and Tuning count as monitored states, so going from Tuning to Tuned keeps
			// the existing loop. Only entering or leaving these states starts or stops it.
			bool shouldTrack = tunedState == TunedState.Tuned || tunedState == TunedState.Tuning;
			if (shouldTrack != this.isMonitoring)
			{
				this.isMonitoring = shouldTrack;
				if (this.isMonitoring)
				{
					// Starting clears the snapshot and runs a tick at once instead of waiting one
					// interval.
					Reset();
					OnTimer();
				}
				else
				{
					this.thread.Cancel(OnTimer);
					IsMusicPlaying = false;
				}
			}

			// When tuning starts under the Wi-Fi-only restriction, the stop is posted with no
			// delay. The early return skips the cancel step below.
			if (tunedState == TunedState.Tuning && this.playOverWifi.IsWifiOnlyConnectedWithOther())
			{
				this.segmentLogger.Track(new LogWifiOnlyPopup(WifiOnlyPopupFrom.Launch));
				this.thread.Post(StopAndDisplayWifiOnlyErrorOnTryPlay);
				return;
			}

			if (tunedState == TunedState.None || tunedState == TunedState.NotTuned)
			{
				// Once nothing is tuned, pending Wi-Fi-only stops are dropped.
				CancelDelayedCalls();
			}
		}

		private void Reset()
		{
			this.noChange = false;
			this.lastTrack = null;
			this.lastTime = TimeSpan.Zero;
		}

		/// <summary>
		/// Shared by both delayed stop paths, which differ only in the logged popup source.
		/// </summary>
		private void StopAndDisplayWifiOnlyError()
		{
			this.playerCommands.Stop();
			this.alertMessage.Display(new Error()
			{
				ErrorType = ErrorType.InternetRequired
			});
		}

		private void StopAndDisplayWifiOnlyErrorOnConnectivityChanged()
		{
			StopAndDisplayWifiOnlyError();
			this.segmentLogger.Track(new LogWifiOnlyPopup(WifiOnlyPopupFrom.Playing_Notify));
		}

		private void StopAndDisplayWifiOnlyErrorOnTryPlay()
		{
			StopAndDisplayWifiOnlyError();
			this.segmentLogger.Track(new LogWifiOnlyPopup(WifiOnlyPopupFrom.Launch));
		}
	}
}
