/*
 * Exposes a settable Enabled flag and a check for whether a shutdown timer is needed.
 */
namespace Galaxie.Core.Service
{
	public interface IShutdownManager
	{
		bool Enabled { get; set; }

		void CheckIfTimerNeeded();
	}
}
