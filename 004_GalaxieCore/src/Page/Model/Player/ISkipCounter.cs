/*
 * Skip counter with change notification: available skips, a settable maximum and refresh time, and
 * a decrement call.
 */
using System;
using System.ComponentModel;

namespace Galaxie.Core.Page.Model.Player
{
	public interface ISkipCounter : INotifyPropertyChanged
	{
		int NbrAvailableSkip { get; }

		int MaxNumberOfSkip { get; set; }

		TimeSpan SkipRefreshTime { get; set; }

		void DecrementSkipCount();
	}
}
