namespace Galaxie.Core.Service
{
	/// <summary>
	/// The tuning lifecycle; None sits apart from NotTuned.
	/// </summary>
	public enum TunedState
	{
		None,
		NotTuned,
		Tuning,
		Tuned
	}
}
