/*
 * Disposable playback info with change notification: current tunable track, time, duration and a
 * buffering flag.
 */
using System;
using System.ComponentModel;
using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerInfo : INotifyPropertyChanged, IDisposable
	{
		TimeSpan CurrentDuration { get; }

		TimeSpan CurrentTime { get; }

		TunableTrack CurrentTrack { get; }

		bool IsBuffering { get; }
	}
}
