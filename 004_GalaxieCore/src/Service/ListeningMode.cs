namespace Galaxie.Core.Service
{
	/// <summary>
	/// Whether audio plays locally or through Google Cast.
	/// </summary>
	public enum ListeningMode
	{
		Normal,
		GoogleCast
	}
}
