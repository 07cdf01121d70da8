/*
 * Gives the bundle identifier and a method that returns the app identifier.
 */
namespace Galaxie.Core.utilities
{
	public interface IAppIdentifier
	{
		string BundleIdentifier { get; }

		string GetAppIdentifier();
	}
}
