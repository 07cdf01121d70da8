/*
 * Two settable switches: one enables the player, the other profile change detection.
 */
namespace Galaxie.Core.Page.Model.Player
{
	public interface IAutoplayManager
	{
		bool EnablePlayer { get; set; }

		bool EnableProfileChangeDetection { get; set; }
	}
}
