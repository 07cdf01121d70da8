/*
 * Turns changes in the lineup, skip counter, smart tuner, feature set and both feature flags into
 * property-change notifications for the player buttons. It also acts on the lineup for play, stop,
 * retune, tune-out, skip, smart tune and like. Every observed change, whatever the property,
 * re-raises the whole DerivedProperties list, because each button state is computed on read from
 * several sources. A dev auto-skip is scheduled on the UI thread queue after each lineup update
 * and is cancelled by every stop path and by Dispose. Lineup controller errors are passed on
 * through OnGetChannelError.
 */
using System;
using System.ComponentModel;
using Communication.Galaxie;
using Communication.Galaxie.Model;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Chromecast;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Features;
using Galaxie.Core.Page.Dialog;
using Galaxie.Core.Service;
using Stingray.UI.Threading;
using Stingray.UI.Utils;
using Channel = Galaxie.Core.Data.Model.Channel;
using TrackLineup = Galaxie.Core.Data.Model.TrackLineup;

namespace Galaxie.Core.Page.Model.Player
{
	/// <summary>
	/// The player's commands on the lineup: play, stop, skip, smart tune and like the current
	/// track. Skips are limited by the skip feature and the free-tier skip counter; likes of tracks
	/// are blocked while the like-block feature is on. The button states follow the lineup, the
	/// skip counter, the smart tuner and the account's features.
	/// </summary>
	internal class PlayerCommands : NotifyProperty, IPlayerCommands
	{
		/// <summary>
		/// These are the names NotifyAll re-raises. A new computed property that reads the observed
		/// sources has to be added here, or bound views won't refresh it.
		/// </summary>
		private static readonly string[] DerivedProperties =
		{
			nameof(CanShare), nameof(CanSkip), nameof(CanSmartTune), nameof(Channel), nameof(CurrentTrack),
			nameof(FeaturesState), nameof(LikeButtonState), nameof(NbrAvailableSkip), nameof(PlayButtonState),
		};

		private readonly IChromecastController chromecastController;
		private readonly IFavoriteManager favoriteManager;
		private readonly IFeatureSet featureSet;
		private readonly ILimitedFeatureDialog limitedFeatureDialog;
		private readonly ILineupController lineupController;
		private readonly ILineupManager lineupManager;
		private readonly LikeTrackArtistBlockFeature likeTrackArtistBlockFeature;
		private readonly ISkipCounter skipCounter;
		private readonly ISmartTunerManager smartTunerManager;
		private readonly SongSkipFeature songSkipFeature;
		private readonly IUIThreadQueue uiThread;

		public PlayerCommands(ILineupManager lineupManager, ILineupController lineupController, ISkipCounter skipCounter,
			ISmartTunerManager smartTunerManager, IFavoriteManager favoriteManager, IFeatureService featureService, IFeatureSet featureSet,
			ILimitedFeatureDialog limitedFeatureDialog, IUIThreadQueue uiThread, IChromecastController chromecastController)
		{
			this.chromecastController = chromecastController ?? throw new ArgumentNullException(nameof(chromecastController));
			this.lineupManager = lineupManager ?? throw new ArgumentNullException(nameof(lineupManager));
			this.lineupController = lineupController ?? throw new ArgumentNullException(nameof(lineupController));
			this.skipCounter = skipCounter ?? throw new ArgumentNullException(nameof(skipCounter));
			this.smartTunerManager = smartTunerManager ?? throw new ArgumentNullException(nameof(smartTunerManager));
			this.favoriteManager = favoriteManager ?? throw new ArgumentNullException(nameof(favoriteManager));
			this.featureSet = featureSet ?? throw new ArgumentNullException(nameof(featureSet));
			this.limitedFeatureDialog = limitedFeatureDialog ?? throw new ArgumentNullException(nameof(limitedFeatureDialog));
			this.uiThread = uiThread ?? throw new ArgumentNullException(nameof(uiThread));
			// featureService isn't stored; it is only used to fetch the two feature objects, so it
			// is null-checked on its own.
			if (featureService == null) throw new ArgumentNullException(nameof(featureService));
			songSkipFeature = featureService.GetFeature<SongSkipFeature>();
			likeTrackArtistBlockFeature = featureService.GetFeature<LikeTrackArtistBlockFeature>();

			// Each subscription here is undone in Dispose, so adding one means adding its removal
			// there too.
			lineupManager.PropertyChanged += OnStateChanged;
			lineupManager.TunedStateChanged += OnTunedStateChanged;
			lineupManager.TrackLineupUpdated += OnTrackLineupUpdated;
			skipCounter.PropertyChanged += OnStateChanged;
			smartTunerManager.PropertyChanged += OnStateChanged;
			featureSet.PropertyChanged += OnStateChanged;
			songSkipFeature.OnFeatureChanged += OnFeatureChanged;
			likeTrackArtistBlockFeature.OnFeatureChanged += OnFeatureChanged;
			lineupController.OnError += OnLineupError;
		}

		/// <summary>
		/// Starts with an empty handler so OnLineupError can raise it without a null check.
		/// </summary>
		public event Action<Error> OnGetChannelError = error => { };

		public ButtonState CanShare => Channel != null ? ButtonState.Enable : ButtonState.Disable;

		/// <summary>
		/// Disabled while nothing plays, when the skip feature is off, or when the free-tier skips
		/// are used up (-1 means no limit).
		/// </summary>
		public ButtonState CanSkip
		{
			get
			{
				// Example: a tuned lineup with no current track still disables skip, and so does
				// the Tuning state.
				if (lineupManager.TunedState != TunedState.Tuned || CurrentTrack == null)
					return ButtonState.Disable;
				// Only a count of exactly 0 disables skipping here; any other value leaves it
				// enabled while the feature is on.
				if (!songSkipFeature.FeatureEnabled || skipCounter.NbrAvailableSkip == 0)
					return ButtonState.Disable;
				return ButtonState.Enable;
			}
		}

		/// <summary>
		/// Needs more than one smart tuner channel; a null list or a list of one channel disables
		/// smart tune.
		/// </summary>
		public ButtonState CanSmartTune =>
			smartTunerManager.SmartTunerChannels != null && smartTunerManager.SmartTunerChannels.Count > 1
				? ButtonState.Enable
				: ButtonState.Disable;

		public Channel Channel => lineupManager.TunedChannel;

		public ITrack CurrentTrack => lineupManager.CurrentTrack;

		public AccountFeatureState FeaturesState
		{
			get
			{
				// VIP is checked first, so an account that can show both VIP and vibes features
				// reports PremiumWithVibes.
				if (featureSet.CanShowVIPFeatures)
					return AccountFeatureState.PremiumWithVibes;
				return featureSet.CanShowVibesFeatures ? AccountFeatureState.BasicWithVibes : AccountFeatureState.BasicNoVibes;
			}
		}

		public ButtonState LikeButtonState
		{
			get
			{
				var track = CurrentTrack;
				// With no track, or on an ad, the like button is hidden rather than disabled, and
				// CurrentTrackSetLikeStatus returns early in the same two cases.
				return track == null || track.IsAds ? ButtonState.Invisible : ButtonState.Enable;
			}
		}

		public int NbrAvailableSkip => skipCounter.NbrAvailableSkip;

		public PlayButtonState PlayButtonState => lineupManager.IsPlaying ? PlayButtonState.Stop : PlayButtonState.Play;

		public bool TestAutoSkipEnabled { get; set; }

		public int TestAutoSkipTimeValue { get; set; }

		/// <summary>
		/// While the like-block feature is on, the free-feature dialog is shown instead.
		/// </summary>
		public void CurrentTrackSetLikeStatus(LikeStatus likeStatus)
		{
			var track = CurrentTrack;
			if (track == null || track.IsAds)
				return;
			if (likeTrackArtistBlockFeature.FeatureEnabled)
			{
				// A Block request shows the Song variant of the dialog; any other status shows
				// SongCaution.
				limitedFeatureDialog.ShowFreeFeatureDialog(likeStatus == LikeStatus.Block ? LimitedFreeFeatureType.Song : LimitedFreeFeatureType.SongCaution);
				return;
			}
			favoriteManager.SetLikeStatus(track, likeStatus, LikeStatusChangedFrom.Arrow, Channel);
		}

		public bool Play()
		{
			var channel = Channel;
			// Returns false without change when no channel is tuned or playback is already on.
			// Otherwise the same channel is set again in the Tuning state.
			if (channel == null || lineupManager.IsPlaying)
				return false;
			lineupManager.SetChannel(channel, TunedState.Tuning);
			return true;
		}

		/// <summary>
		/// Stops playback and clears the lineup, keeping the channel.
		/// </summary>
		public void Reset()
		{
			// The pending auto-skip is cancelled first so it can't fire against the lineup being
			// cleared.
			uiThread.Cancel(AutoSkip);
			lineupManager.SetState(TunedState.NotTuned);
		}

		public void ReTune()
		{
			var channel = Channel;
			if (channel == null)
				return;
			// Unlike Play, this runs whether or not playback is on: it drops to NotTuned, then
			// sets the same channel again in Tuning.
			lineupManager.SetState(TunedState.NotTuned);
			lineupManager.SetChannel(channel, TunedState.Tuning);
		}

		/// <summary>
		/// A skip uses one of the free-tier skips and moves the lineup to its next track; while casting, the receiver
		/// skips and the lineup follows its next track list.
		/// </summary>
		public bool Skip(SkipReason reason)
		{
			// CanSkip covers the tuned state, the current track, the skip feature and the counter,
			// so a refused skip leaves the counter untouched and returns false.
			if (CanSkip != ButtonState.Enable)
				return false;
			// The counter goes down before the skip is carried out, either by the cast receiver or
			// by the local lineup.
			skipCounter.DecrementSkipCount();
			if (lineupManager.CurrentListeningMode == ListeningMode.GoogleCast)
				chromecastController.OnSkip();
			else
				lineupManager.AdvanceToNextTrack(TrackEndReason.Skip);
			return true;
		}

		public void SmartTune()
		{
			if (CanSmartTune != ButtonState.Enable)
				return;
			// Even after CanSmartTune was Enable, a null next channel leads to no tune.
			var next = smartTunerManager.GetNextSmartTunerChannel();
			if (next != null)
				smartTunerManager.SmartTune(next, true);
		}

		public void Stop()
		{
			// Stop only delegates, so both methods behave the same.
			StopWithoutNewPlaySession();
		}

		public void StopWithoutNewPlaySession()
		{
			uiThread.Cancel(AutoSkip);
			// The state changes only while playing; on a stopped player the call only cancels the
			// auto-skip.
			if (lineupManager.IsPlaying)
				lineupManager.SetState(TunedState.NotTuned);
		}

		/// <summary>
		/// Stops and forgets the channel.
		/// </summary>
		public void TuneOut()
		{
			uiThread.Cancel(AutoSkip);
			lineupManager.RemoveChannel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				uiThread.Cancel(AutoSkip);
				lineupManager.PropertyChanged -= OnStateChanged;
				lineupManager.TunedStateChanged -= OnTunedStateChanged;
				lineupManager.TrackLineupUpdated -= OnTrackLineupUpdated;
				skipCounter.PropertyChanged -= OnStateChanged;
				smartTunerManager.PropertyChanged -= OnStateChanged;
				featureSet.PropertyChanged -= OnStateChanged;
				songSkipFeature.OnFeatureChanged -= OnFeatureChanged;
				likeTrackArtistBlockFeature.OnFeatureChanged -= OnFeatureChanged;
				lineupController.OnError -= OnLineupError;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Dev setting: skips each track after the set number of seconds.
		/// </summary>
		private void AutoSkip()
		{
			// Goes through Skip, so automatic skips still pass the CanSkip checks and use up the
			// skip counter.
			Skip(SkipReason.Manual);
		}

		private void NotifyAll()
		{
			// All nine names are raised, whichever source changed.
			foreach (var propertyName in DerivedProperties)
				NotifyPropertyChanged(propertyName);
		}

		private void OnFeatureChanged(object sender, EventArgs e)
		{
			NotifyAll();
		}

		private void OnLineupError(object sender, Error error)
		{
			OnGetChannelError(error);
		}

		private void OnStateChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyAll();
		}

		private void OnTrackLineupUpdated(TrackLineup trackLineup)
		{
			NotifyAll();
			// Each lineup update replaces any pending auto-skip. A new one is posted only when the
			// setting is on, the delay is positive and there is a current track; for example,
			// TestAutoSkipTimeValue 30 posts AutoSkip after 30000 ms.
			uiThread.Cancel(AutoSkip);
			if (TestAutoSkipEnabled && TestAutoSkipTimeValue > 0 && trackLineup?.CurrentTrack != null)
				uiThread.PostDelayed(AutoSkip, TestAutoSkipTimeValue * 1000L);
		}

		private void OnTunedStateChanged(TunedState state)
		{
			NotifyAll();
		}
	}
}
