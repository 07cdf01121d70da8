/*
 * Shared player info base with change notification: channel, current track, current time and track
 * duration.
 */
using System;
using System.ComponentModel;

using Galaxie.Core.Data.Model;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IPlayerBaseInfoModel : INotifyPropertyChanged
	{
		Channel Channel { get; }

		TimeSpan CurrentTime { get; }

		ITrack CurrentTrack { get; }

		TimeSpan TrackDuration { get; }
	}
}
