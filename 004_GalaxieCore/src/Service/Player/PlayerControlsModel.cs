/*
 * Wraps the player commands and smart tuner for the control bar. Most button states and actions
 * are forwarded to the player commands, and their property changes are re-raised under the same
 * names. The smart tuner supplies the channel position and display state. Menus, sharing and
 * navigation use the tuned channel and current track from the base class. Dispose(true) removes
 * this class's two subscriptions, then the base removes its own.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using Communication.Segment.SegmentLogs;
using Galaxie.Core.Command;
using Galaxie.Core.Constant;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Stingray.UI.Menu;
using Stingray.UI.Widget;

namespace Galaxie.Core.Page.Model.Player
{
	/// <summary>
	/// The player's control bar: the button states and actions of the player commands, the smart
	/// tuner position and display, the like menu of the current channel, track and artists, sharing
	/// and the channel fine-tune page.
	/// </summary>
	internal class PlayerControlsModel : PlayerBaseInfoModel, IPlayerControlsModel
	{
		private readonly ICommandManager commandManager;
		private readonly IContextualMenuHelper contextualMenuHelper;
		private readonly IPlayerCommands playerCommands;
		private readonly PopupMenuBuilder popupMenuBuilder;
		private readonly IShareMusic shareMusic;
		private readonly ISmartTunerManager smartTunerManager;

		public PlayerControlsModel(ILineupManager lineupManager, IPlayerInfo playerInfo, IPlayerCommands playerCommands,
			ISmartTunerManager smartTunerManager, PopupMenuBuilder popupMenuBuilder, IContextualMenuHelper contextualMenuHelper,
			ICommandManager commandManager, IShareMusic shareMusic)
			: base(lineupManager, playerInfo)
		{
			this.playerCommands = playerCommands ?? throw new ArgumentNullException(nameof(playerCommands));
			this.smartTunerManager = smartTunerManager ?? throw new ArgumentNullException(nameof(smartTunerManager));
			this.popupMenuBuilder = popupMenuBuilder ?? throw new ArgumentNullException(nameof(popupMenuBuilder));
			this.contextualMenuHelper = contextualMenuHelper ?? throw new ArgumentNullException(nameof(contextualMenuHelper));
			this.commandManager = commandManager ?? throw new ArgumentNullException(nameof(commandManager));
			this.shareMusic = shareMusic ?? throw new ArgumentNullException(nameof(shareMusic));
			// Both subscriptions are removed in Dispose; until then this model keeps re-raising
			// their changes.
			playerCommands.PropertyChanged += OnPlayerCommandsChanged;
			smartTunerManager.PropertyChanged += OnSmartTunerChanged;
		}

		public ButtonState CanShare => playerCommands.CanShare;

		public ButtonState CanSkip => playerCommands.CanSkip;

		public ButtonState CanSmartTune => playerCommands.CanSmartTune;

		public int CurrentChannelPosition => smartTunerManager.CurrentChannelPosition;

		public AccountFeatureState FeaturesState => playerCommands.FeaturesState;

		public ButtonState LikeButtonState => playerCommands.LikeButtonState;

		public int NbrAvailableSkip => playerCommands.NbrAvailableSkip;

		public PlayButtonState PlayButtonState => playerCommands.PlayButtonState;

		public SmartTunerDisplayState SmartTunerDisplayState
		{
			get => smartTunerManager.DisplayState;
			set => smartTunerManager.DisplayState = value;
		}

		public IImmutableList<Artist> GetArtists()
		{
			// Returns an empty list, never null, when there is no current track or the track has
			// no artists.
			return CurrentTrack?.Artists ?? ImmutableList<Artist>.Empty;
		}

		/// <summary>
		/// Like options for the tuned channel, the current track and its artists; with several
		/// artists, choosing the artist entry opens a menu of the artists.
		/// </summary>
		public IList<PopupMenuItem> GetOverlayPlayerLikeMenuOptions(IAnchor anchor)
		{
			// All three like entries are requested, and ShowArtistsLikeMenu is passed as the
			// callback that receives the anchor, the artists and the channel.
			return popupMenuBuilder.GetPlayerLikeMenuOptions(anchor, Channel, CurrentTrack,
				LikeMenuItem.Channel | LikeMenuItem.Artist | LikeMenuItem.Track, ShowArtistsLikeMenu, LikeStatusChangedFrom.Arrow);
		}

		public void NavigateToFineTuneInChannelInfo()
		{
			// Does nothing when no channel is tuned; ShareToExternalApps has the same guard.
			if (Channel != null)
				commandManager.NavigateToFineTuneInChannelInfo(true, Channel);
		}

		public void Play()
		{
			// The bool result of the player commands' Play is dropped here, whereas Skip returns
			// it.
			playerCommands.Play();
		}

		public void ShareToExternalApps()
		{
			if (Channel != null)
				shareMusic.ShareChannel(Channel, ShareFrom.CoverView);
		}

		public bool Skip(SkipReason reason)
		{
			return playerCommands.Skip(reason);
		}

		/// <summary>
		/// Tunes the next channel; while the setting "Show the smart tuner" is on, the tuner's dial opens too.
		/// </summary>
		public void SmartTune()
		{
			playerCommands.SmartTune();
			// The dial opens after the tune is requested, and whether it opens depends only on
			// SmartTunerDisplay.
			if (smartTunerManager.SmartTunerDisplay)
				smartTunerManager.DisplayState = SmartTunerDisplayState.Visible;
		}

		public void Stop()
		{
			playerCommands.Stop();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				playerCommands.PropertyChanged -= OnPlayerCommandsChanged;
				smartTunerManager.PropertyChanged -= OnSmartTunerChanged;
			}
			base.Dispose(disposing);
		}

		private void OnPlayerCommandsChanged(object sender, PropertyChangedEventArgs e)
		{
			// Names are passed on unchanged. This works because the forwarded properties here keep
			// the player commands' names, e.g. CanSkip.
			NotifyPropertyChanged(e.PropertyName);
		}

		private void OnSmartTunerChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only two smart tuner properties are passed on, and DisplayState is renamed to
			// SmartTunerDisplayState.
			if (e.PropertyName == nameof(ISmartTunerManager.CurrentChannelPosition))
				NotifyPropertyChanged(nameof(CurrentChannelPosition));
			else if (e.PropertyName == nameof(ISmartTunerManager.DisplayState))
				NotifyPropertyChanged(nameof(SmartTunerDisplayState));
		}

		private void ShowArtistsLikeMenu(IAnchor anchor, IImmutableList<Artist> artists, Channel channel)
		{
			// Opens a second popup at the same anchor, listing like options for each artist with
			// the Arrow source and the tuned channel.
			contextualMenuHelper.ShowGenericPopupMenu(popupMenuBuilder.GetArtistLikeOptions(artists, LikeStatusChangedFrom.Arrow, channel), anchor);
		}
	}
}
