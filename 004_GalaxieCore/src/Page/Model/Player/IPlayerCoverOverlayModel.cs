/*
 * Cover overlay model exposing the current track, tuned channel and state, sleep timer remaining
 * time and state, and a VIP flag, with builders for the artist, channel and track info popup
 * menus.
 */
using Stingray.UI.Menu;
using Galaxie.Core.Data.Model;
using Galaxie.Core.Service;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerCoverOverlayModel : INotifyPropertyChanged
	{
		bool CanShowVIPFeatures { get; }

		ITrack CurrentTrack { get; }

		TimeSpan SleepTimerRemainingTime { get; }

		/// <summary>
		/// Fully qualified because only Stingray.UI.Menu, not Stingray.UI.Utils, is imported here.
		/// </summary>
		Stingray.UI.Utils.TimerState SleepTimerState { get; }

		Channel TunedChannel { get; }

		TunedState TunedState { get; }

		event Action<TunedState> TunedStateChanged;


		IImmutableList<Artist> GetArtists();

		/// <summary>
		/// Only the artist list menu takes an anchor; the channel and track info menus take none.
		/// </summary>
		IList<PopupMenuItem> GetOverlayArtistListMenuOptions(IAnchor anchor);

		IList<PopupMenuItem> GetOverlayChannelInfoMenuOptions();

		IList<PopupMenuItem> GetOverlayTrackInfoMenuOptions();

		void NavigateToSleepTimer();
	}
}
