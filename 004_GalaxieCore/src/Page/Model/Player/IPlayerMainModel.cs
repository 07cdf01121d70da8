/*
 * Main player model exposing the channel, tuned channel and state, current track, banner ads flag
 * and display states. It adds events for display state and banner ads changes, a channel info menu
 * builder, the player layer window and overlay toggle logging.
 */
using Stingray.UI.Menu;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Communication.Galaxie;
using Galaxie.Core.Page.Component;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using Communication.Segment.SegmentLogs;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerMainModel : INotifyPropertyChanged
	{
		Channel Channel { get; }

		ITrack CurrentTrack { get; }

		bool HasBannerAds { get; }

		Channel TunedChannel { get; }

		TunedState TunedState { get; }

		/// <summary>
		/// Get-only here, while IPlayerControlsModel and ISmartTunerModel declare the same property
		/// as settable.
		/// </summary>
		SmartTunerDisplayState SmartTunerDisplayState { get; }

		PlayerDisplayState PlayerDisplayState { get; set; }

		event Action<PlayerDisplayState> PlayerDisplayStateChanged;

		/// <summary>
		/// Pairs with HasBannerAds; the handler receives a bool.
		/// </summary>
		event Action<bool> BannerAdsChanged;


		IList<PopupMenuItem> GetOverlayChannelInfoMenuOptions();

		PlayerLayerForegroundWindow GetPlayerLayer();

		void LogOverlayToggle(CoverOverlayToggleFrom from);
	}
}
