using System;
using System.ComponentModel;
using Stingray.Audio.Media;

namespace Galaxie.Core.Audio
{
	/// <summary>
	/// The audio player as the app sees it: playback position, buffering, volume and player errors.
	/// </summary>
	public interface IAudioController : INotifyPropertyChanged, IDisposable
	{
		event Action<ErrorEvent> OnPlayerError;

		TimeSpan CurrentDuration { get; }

		TimeSpan CurrentTime { get; }

		bool IsBuffering { get; }

		float SystemVolume { get; }
	}
}
