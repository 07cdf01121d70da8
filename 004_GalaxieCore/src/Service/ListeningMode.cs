namespace Galaxie.Core.Service
{
	/// <summary>
	/// Whether audio plays locally or through Google Cast.
	/// </summary>
	public enum ListeningMode
	{
		// Playback on this device; the other names callers use for it.
		Normal,
		NORMAL = Normal,
		Local = Normal,
		Music = Normal,
		Radio = Normal,
		ActiveListening = Normal,
		Off = Normal,
		GoogleCast,
		// Named by the car entry; the lineup never switches to it.
		Podcasts
	}
}
