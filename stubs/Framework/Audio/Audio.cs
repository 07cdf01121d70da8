// Stands in for the maker's audio library contracts (Stingray.Audio.Media, .Route, .Session): the player the app
// drives, its queue items and errors, route changes and the audio session. Platform players implement them
// (the Android stand-in plays by the clock).
using System;
using System.Collections.Immutable;
using System.ComponentModel;

namespace Stingray.Audio.Media
{
	public enum PlayableItemType
	{
		Stream,
		AudioFile,
	}

	public class PlayableItem
	{
		public string Id { get; set; }
		public string Url { get; set; }

		/// <summary>Where playback starts in the item.</summary>
		public TimeSpan Offset { get; set; }

		public string FileExtension { get; set; }
		public PlayableItemType PlayableItemType { get; set; }

		/// <summary>Length of the item when known (the clock player ends it there).</summary>
		public TimeSpan? Duration { get; set; }
	}

	public enum AudioErrorType
	{
		Unknown,
		LoadingError,
		TimeOut,
		InvalidAudioFormat,
		Http,
		HttpRetry,
	}

	public class ErrorEvent
	{
		public ErrorEvent(PlayableItem item, AudioErrorType type, TimeSpan currentPosition, string message = null)
		{
			Item = item;
			Type = type;
			CurrentPosition = currentPosition;
			Message = message;
		}

		public PlayableItem Item { get; }
		public AudioErrorType Type { get; }
		public TimeSpan CurrentPosition { get; }
		public string Message { get; }
	}

	/// <summary>
	/// A queue player: Add appends, Play starts the head item, the head leaves the queue when it ends (Ended) or is
	/// skipped. PropertyChanged reports CurrentTime, CurrentDuration, IsBuffering, Volume and IsPlaying.
	/// </summary>
	public interface IAudioPlayer : INotifyPropertyChanged, IDisposable
	{
		ImmutableList<PlayableItem> Queue { get; }
		TimeSpan CurrentTime { get; }
		TimeSpan CurrentDuration { get; }
		bool IsBuffering { get; }
		bool IsPlaying { get; }
		float Volume { get; set; }
		float SystemVolume { get; }

		/// <summary>When set, the last item starts again instead of ending.</summary>
		bool LoopEnabled { get; set; }

		event EventHandler<PlayableItem> Ended;
		event EventHandler<ErrorEvent> Error;

		void Add(PlayableItem item);
		void Play();
		void Pause();
		void Stop();
		void Skip();
	}
}

namespace Stingray.Audio.Route
{
	public enum RouteChangeType
	{
		/// <summary>Output moved back to the speaker (headphones unplugged): playback should pause.</summary>
		BecameNoisy,
		NewDeviceAvailable,
	}

	public interface IRouteChangeDetector
	{
		/// <summary>MediaRouteChanged is raised only while enabled.</summary>
		bool Enabled { get; set; }

		event Action<RouteChangeType> MediaRouteChanged;
	}
}

namespace Stingray.Audio.Session
{
	public enum AudioSessionCategory
	{
		PLAYBACK,
		PLAYBACK_VIDEO,
	}

	public interface IAudioSession
	{
		AudioSessionCategory Category { get; }
		void SetupAudioSession(AudioSessionCategory category);
	}
}
