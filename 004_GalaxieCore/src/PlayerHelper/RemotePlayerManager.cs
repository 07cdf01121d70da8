/*
 * Exposes player state and commands to a remote player front end by delegating to the tuner,
 * player commands, lineup, smart tuner and player info services. The constructor stores every
 * dependency through an InstanceHolder. DoBindings then turns property changes on those services
 * into this object's own notifications, each posted to the UI thread. The current track's
 * PropertyChanged feeds a computed like-button state. Search resolves text to the first matching
 * channel and tunes it through PlayChannelAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Auto;
using Galaxie.Core.Constant;
using Galaxie.Core.Page.Model.Player;
using Galaxie.Core.Service;
using Stingray.UI.Logging;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Galaxie.Core.Data.Model;
using Device = Stingray.UI.Device;
using Galaxie.Core.Features;
using Galaxie.Core.Resources;
using Channel = Galaxie.Core.Data.Model.Channel;
using TunableTrack = Galaxie.Core.Data.Model.TunableTrack;

namespace Galaxie.Core.PlayerHelper
{
	public class RemotePlayerManager : NotifyProperty, IRemotePlayerManager
	{
		#region fields

		/// <summary>
		/// The binding fields are created in DoBindings and disposed in Dispose(bool); each one
		/// forwards selected property changes of one service.
		/// </summary>
		private Binding audioControllerBinding;

		private Binding lineupManagerBinding;

		private Binding playerControlsModelBinding;

		private Binding smartTunerBinding;

		private readonly InstanceHolder instanceHolder;
		private readonly IPlayerTuner playerTuner;
		private readonly IPlayerCommands playerCommands;
		private readonly ISegmentLogger segmentLogger;
		private readonly ISmartTunerManager smartTunerManager;
		private readonly ILineupManager lineupManager;
		private readonly IFeatureSet featureSet;
		private readonly IMusicMonitor musicMonitor;
		private readonly IPlayerInfo playerInfo;
		private readonly IProfileManager profileManager;
		private readonly IRemoteQuery remoteQuery;
		private readonly IUIThreadQueue uiThread;

		private readonly LikeTrackArtistBlockFeature likeTrackArtistBlockFeature;

		/// <summary>
		/// Starts as Invisible, so no like button shows until a track's like status has been
		/// evaluated.
		/// </summary>
		private RemoteLikeButtonState trackLikeStatus = RemoteLikeButtonState.Invisible;

		#endregion fields

		public RemotePlayerManager(IUIThreadQueue uiThread, IPlayerTuner playerTuner, IPlayerCommands playerCommands, ISmartTunerManager smartTunerManager, ILineupManager lineupManager
			, IFeatureSet featureSet, IFeatureService featureService, IMusicMonitor musicMonitor, IPlayerInfo playerInfo, IProfileManager profileManager
			, IRemoteQuery remoteQuery, ISegmentLogger segmentLogger)
		{
			// The holder collects every injected dependency, including featureService, which has
			// no field; Dispose(bool) disposes the holder before the bindings.
			instanceHolder = new InstanceHolder();

			this.playerTuner = instanceHolder.Hold(playerTuner);
			this.playerCommands = instanceHolder.Hold(playerCommands);
			this.segmentLogger = instanceHolder.Hold(segmentLogger);
			this.smartTunerManager = instanceHolder.Hold(smartTunerManager);
			this.lineupManager = instanceHolder.Hold(lineupManager);
			this.featureSet = instanceHolder.Hold(featureSet);
			this.musicMonitor = instanceHolder.Hold(musicMonitor);
			this.playerInfo = instanceHolder.Hold(playerInfo);
			this.profileManager = instanceHolder.Hold(profileManager);
			this.remoteQuery = instanceHolder.Hold(remoteQuery);
			this.uiThread = instanceHolder.Hold(uiThread);

			instanceHolder.Hold(featureService);
			// Read once here; later like-status updates check this feature's FeatureEnabled flag
			// to hide the like button.
			likeTrackArtistBlockFeature = featureService.GetFeature<LikeTrackArtistBlockFeature>();

			// The bindings read the fields assigned above, so this call must come last.
			DoBindings();
		}

		#region properties
		/// <summary>
		/// Must be set before LoadLastPlayedChannel, which attaches the current value to the
		/// channel request at call time.
		/// </summary>
		public Action<Channel> LoadChannelCallback { get; set; }

		/// <summary>
		/// Forwards to the music monitor's tune error handler, so getting and setting share that
		/// one handler.
		/// </summary>
		public Action<Error> OnError
		{
			get
			{
				return musicMonitor.OnTuneError;
			}

			set
			{
				musicMonitor.OnTuneError = value;
			}
		}

		/// <summary>
		/// Starts as a no-op so it can be raised without a null check; Dispose resets it the same
		/// way, which drops all subscribers.
		/// </summary>
		public event Action<string, string> OnSearchError = (a, b) => { };

		public RemoteLikeButtonState TrackLikeStatus
		{
			get
			{
				return trackLikeStatus;
			}

			set
			{
				// Notifies only when the value really changes; listeners receive the notification
				// later, through the UI thread.
				if (trackLikeStatus != value)
				{
					trackLikeStatus = value;
					NotifyPropertyChanged(nameof(TrackLikeStatus));
				}
			}
		}

		#endregion properties

		public bool LoadLastPlayedChannel()
		{
			Logs.Debug("GalaxieAutoManager.LoadLastPlayedChannel", "galaxie_auto");
			var userSettings = profileManager.Profiles.CurrentProfile?.UserSettings;
			if (userSettings != null)
			{
				// The current profile's user settings keep the last tuned channel id under this
				// key; a missing or empty value means there is nothing to load.
				userSettings.TryGetValue("lastTunedChannel", out string lastchannelId);
				if (!string.IsNullOrEmpty(lastchannelId))
				{
					var channelPromise = remoteQuery.GetChannel(lastchannelId);
					channelPromise.OnThen += LoadChannelCallback;
					// True only means the request was sent; the channel arrives later through
					// LoadChannelCallback.
					return true;
				}
			}
			return false;
		}

		private void LogCarTune(string channelId, string mediaID)
		{
			segmentLogger.Track(new LogCarTune(channelId, mediaID));
		}

		public async Task PlayChannelAsync(string mediaID)
		{
			var channelId = MediaIDHelper.ExtractMusicIDFromMediaID(mediaID);
			// The tune is logged before tuning starts, so a failed tune is still recorded.
			LogCarTune(channelId, mediaID);
			try
			{
				await playerTuner.TuneChannelWithId(channelId);
			}
			catch (Exception)
			{
				// Rethrown unchanged, so callers such as Search see the tuning failure.
				throw;
			}
		}

		public void SmartTune()
		{
			// The command is sent only when the smart-tune button state is Enabled; any other
			// state does nothing.
			if (playerCommands.CanSmartTune == ButtonState.Enabled)
			{
				playerCommands.SmartTune();
			}
		}

		public void ChangeCurrentTrackLikeStatus()
		{
			// Toggles based on the computed button state: CanSet sends Liked, CanUnset sends
			// NotSet, and Invisible sends nothing.
			if (TrackLikeStatus == RemoteLikeButtonState.CanSet)
			{
				playerCommands.CurrentTrackSetLikeStatus(LikeStatus.Liked);
			}
			else if (TrackLikeStatus == RemoteLikeButtonState.CanUnset)
			{
				playerCommands.CurrentTrackSetLikeStatus(LikeStatus.NotSet);
			}
		}

		public void CurrentTrackSetLikeStatus(LikeStatus liked)
		{
			playerCommands.CurrentTrackSetLikeStatus(liked);
		}

		public void Stop()
		{
			playerCommands.Stop();
		}

		public void Play()
		{
			playerCommands.Play();
		}

		public void Skip(SkipReason reason)
		{
			playerCommands.Skip(reason);
		}

		public void Search(string searchText)
		{
			var searchPromise = SearchRequest(searchText);
			// Runs when a channel id is found; a tuning exception is reported the same way as a
			// search with no results.
			searchPromise.OnThen += async (channelID) =>
			{
				try
				{
					var mediaId = MediaIDHelper.CreateMusicMediaID("search", channelID);
					await PlayChannelAsync(mediaId);
				}
				catch (Exception)
				{
					OnSearchError(Strings.SearchNoResultsFound, null);
				}
			};
			// A failed query and a search with no channel result both end here, with the
			// no-results message.
			searchPromise.OnOtherwise += error =>
			{
				OnSearchError(Strings.SearchNoResultsFound, null);
			};
		}

		#region IRemotePlayerManagerProperties

		public ButtonState CanSkip 
		{ 
			get
			{
				return playerCommands.CanSkip;
			}
		}

		public ButtonState CanSmartTune 
		{
			get
			{
				return playerCommands.CanSmartTune;
			}
		}

		public Channel Channel 
		{ 
			get
			{
				return lineupManager.TunedChannel;
			}
		}

		public int CurrentChannelPosition
		{ 
			get
			{
				return smartTunerManager.CurrentChannelPosition;
			}
		}

		public TimeSpan CurrentTime 
		{ 
			get
			{
				return playerInfo.CurrentTime;
			}
		}

		public TunableTrack CurrentTrack 
		{ 
			get
			{
				return lineupManager.CurrentTrack;
			}
		}

		public bool MustShowChannelCover  
		{ 
			get
			{
				// NotTuned and None both show the channel cover; Tuning shows the loader instead.
				return lineupManager.TunedState == TunedState.NotTuned || lineupManager.TunedState == TunedState.None;
			}
		}

		public bool MustShowChannelLoader  
		{
			get
			{
				return lineupManager.TunedState == TunedState.Tuning;
			}
		}

		public int NbrAvailableSkip 
		{ 
			get
			{
				return playerCommands.NbrAvailableSkip;
			}
		}

		public TimeSpan TrackDuration 
		{ 
			get
			{
				return playerInfo.CurrentDuration;
			}
		}

		public TunedState TunedState 
		{
			get
			{
				return lineupManager.TunedState;
			}
		}

		#endregion IRemotePlayerManagerProperties

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				instanceHolder.Dispose();

				smartTunerBinding.Dispose();
				audioControllerBinding.Dispose();
				lineupManagerBinding.Dispose();
				playerControlsModelBinding.Dispose();

				OnSearchError = (a, b) => { };
			}

			base.Dispose(disposing);
		}

		protected override void NotifyPropertyChanged(string propertyName)
		{
			// Every notification, including those forwarded by the bindings, is posted to the UI
			// thread, so listeners run there after the current call returns.
			uiThread.Post(() => base.NotifyPropertyChanged(propertyName));
		}

		#region search

		private Promise<string, Error> SearchRequest(string searchText)
		{
			var promise = new Promise<string, Error>();
			var typesFilter = new List<SearchItemType>()
			{
				SearchItemType.Channel
			};
			// Asks only for channel items matched on their name.
			var searchPromise = remoteQuery.GetSearchResult(searchText, typesFilter, new List<SearchDataMatcherType>() { SearchDataMatcherType.Name });
			searchPromise.OnThen += (searchResultCollection) =>
			{
				// The first channel-typed item across all groups wins; the return stops the scan
				// once the promise is fulfilled.
				foreach (var searchResultCollectionItem in searchResultCollection.Collection)
				{
					foreach (var searchResultCollectionItemItem in searchResultCollectionItem.Collection)
					{
						if (searchResultCollectionItemItem.DataType == DataType.Channel)
						{
							var channel = (Channel)searchResultCollectionItemItem.Data;
							Logs.Debug("GalaxieAutoManager.OnSearchResult: Playing: " + channel.Name, "galaxie_auto");
							promise.Fulfill(channel.Id);
							return;
						}
					}
				}
				// If no channel appears anywhere in the results, the promise fails with a default
				// Error.
				promise.Fail(new Error());
			};

			searchPromise.OnOtherwise += error =>
			{
				// NotFound and NoContent become an Unknown error, and any other error passes
				// through unchanged; Search reports all of them with the same message.
				var needDisplayPopup = error.ErrorType == ErrorType.NotFound || error.ErrorType == ErrorType.NoContent;
				promise.Fail(needDisplayPopup ? new Error
				{
					ErrorType = ErrorType.Unknown
				} : error);
			};
			return promise;
		}
		#endregion search

		#region inputs

		private void DoBindings()
		{
			this.smartTunerBinding = new Binding(this.smartTunerManager);
			this.smartTunerBinding.Bind(nameof(this.smartTunerManager.CurrentChannelPosition), () => NotifyPropertyChanged(nameof(this.CurrentChannelPosition)));

			this.lineupManagerBinding = new Binding(this.lineupManager);
			this.lineupManagerBinding.Bind<TunableTrack>(nameof(this.lineupManager.CurrentTrack), this.OnCurrentTrackChanged);
			this.lineupManagerBinding.Bind(nameof(this.lineupManager.TunedChannel), () => NotifyPropertyChanged(nameof(Channel)));

			this.audioControllerBinding = new Binding(this.playerInfo);
			this.audioControllerBinding.Bind(nameof(this.playerInfo.CurrentTime), () => NotifyPropertyChanged(nameof(this.CurrentTime)));
			this.audioControllerBinding.Bind(nameof(this.playerInfo.CurrentDuration), () => NotifyPropertyChanged(nameof(this.TrackDuration)));

			this.playerControlsModelBinding = new Binding(this.playerCommands);
			this.playerControlsModelBinding.Bind(nameof(this.playerCommands.CanSkip), () => NotifyPropertyChanged(nameof(this.CanSkip)));
			this.playerControlsModelBinding.Bind(nameof(this.playerCommands.CanSmartTune), () => NotifyPropertyChanged(nameof(this.CanSmartTune)));

			// Handles a track that is already current at construction: it subscribes to the track
			// and computes its like state without waiting for a change.
			if (CurrentTrack != null)
			{
				OnCurrentTrackChanged(null, CurrentTrack);
			}
		}

		private void OnCurrentTrackChanged(TunableTrack oldTrack, TunableTrack newTrack)
		{
			if (oldTrack != null)
			{
				// Unsubscribing the old track stops its later changes from altering the like state
				// shown for the new one.
				oldTrack.PropertyChanged -= OnTrackPropertyChanged;
			}
			if (newTrack != null)
			{
				newTrack.PropertyChanged += OnTrackPropertyChanged;
				// Raises a LikeStatus change by hand, so the button state is computed at once for
				// the new track.
				OnTrackPropertyChanged(newTrack, new System.ComponentModel.PropertyChangedEventArgs(nameof(newTrack.LikeStatus)));
			}
			NotifyPropertyChanged(nameof(CurrentTrack));
		}

		private void OnCurrentTrackLikeStatusChanged(LikeStatus? newValue)
		{
			// Order matters: missing VIP features, an ad track or an enabled like/block feature
			// each force Invisible before the status is mapped.
			if (!featureSet.CanShowVIPFeatures)
			{
				TrackLikeStatus = RemoteLikeButtonState.Invisible;
				return;
			}

			if (lineupManager.CurrentTrack.IsAds)
			{
				TrackLikeStatus = RemoteLikeButtonState.Invisible;
				return;
			}

			if (likeTrackArtistBlockFeature.FeatureEnabled)
			{
				TrackLikeStatus = RemoteLikeButtonState.Invisible;
				return;
			}

			if (newValue.HasValue)
			{
				// Example: Liked maps to CanUnset, so ChangeCurrentTrackLikeStatus then sends
				// NotSet. NotSet, DisLiked and Unavailable map to CanSet, and a null or any other
				// value hides the button.
				switch(newValue.Value)
				{
					case LikeStatus.NotSet:
					case LikeStatus.DisLiked:
					case LikeStatus.Unavailable:
						TrackLikeStatus = RemoteLikeButtonState.CanSet;
						break;
					case LikeStatus.Liked:
						TrackLikeStatus = RemoteLikeButtonState.CanUnset;
						break;
					default:
						TrackLikeStatus = RemoteLikeButtonState.Invisible;
						break;
				}
			}
			else
			{
				TrackLikeStatus = RemoteLikeButtonState.Invisible;
			}
		}

		private void OnTrackPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (sender is ITrack track)
			{
				// Only LikeStatus changes are handled; other track property changes are ignored.
				switch (e.PropertyName)
				{
					case nameof(ITrack.LikeStatus):
						OnCurrentTrackLikeStatusChanged(track.LikeStatus);
						break;
				}
			}
		}

		#endregion inputs
	}
}
