/*
 * Header model that adds a timer state and a settable display state to the base player info, with
 * events for display state and tuned state changes and a channel info menu builder.
 */
using System;
using Stingray.UI.Menu;
using System.Collections.Generic;
using Galaxie.Core.Constant;
using Galaxie.Core.Service;
using Communication.Galaxie;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerHeaderModel : IPlayerBaseInfoModel
	{
		NowPlayingTimerState CurrentTimerState { get; }

		PlayerDisplayState PlayerDisplayState { get; set; }

		event Action<PlayerDisplayState> PlayerDisplayStateChanged;

		event Action<TunedState> TunedStateChanged;

		IList<PopupMenuItem> GetOverlayChannelInfoMenuOptions();
	}
}
