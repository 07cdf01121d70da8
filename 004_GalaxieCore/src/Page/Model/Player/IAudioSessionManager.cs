/*
 * Factory for audio players, plus a disposable session manager that holds a settable player.
 */
using Stingray.Audio.Media;
using System;

namespace Galaxie.Core.Page.Model.Player
{
	public interface IAudioPlayerFactory
	{
		IAudioPlayer CreateAudioPlayer();
	}

	public interface IAudioSessionManager : IDisposable
	{
		IAudioPlayer AudioPlayer { get; set; }
	}
}
