/*
 * Enumerates the four watermark states: Initial, Recording, Timeout and Verify.
 */
namespace Galaxie.Core.Page.Model.LoginModels
{
	public enum WatermarkState
	{
		Initial,
		Recording,
		Timeout,
		Verify
	}
}
