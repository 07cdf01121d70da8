/*
 * Settable player display state with an OnStateChange event that carries a PlayerDisplayState.
 */
using System;
using Communication.Galaxie;

namespace Galaxie.Core.Page.Model
{
	public interface IPlayerState
	{
		PlayerDisplayState PlayerDisplayState { get; set; }

		event EventHandler<PlayerDisplayState> OnStateChange;
	}
}
