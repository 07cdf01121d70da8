namespace Galaxie.Core.Service
{
	/// <summary>
	/// The tuning lifecycle; None sits apart from NotTuned.
	/// </summary>
	public enum TunedState
	{
		None,
		Unknown = None,
		NotTuned,
		Untuned = NotTuned,
		Stopped = NotTuned,
		Paused = NotTuned,
		Tuning,
		Tuned,
		Playing = Tuned,
		Live = Tuned,
		// Named by callers beside Untuned and Live in the same switch; the lineup never sets them.
		PlaybackStopped,
		Timeshift
	}
}
