/*
 * Holds ad playback settings; property initializers give defaults for new instances, and
 * GetImaOptions returns a separate preset.
 */
namespace Galaxie.Core.Ads
{
	public class ImaOptions
	{
		public bool FinishWhenAdIsClicked { get; set; } = true;
		public int PrepareNextAdDelayMs { get; set; } = 500;  // Delay in milliseconds
		public bool TogglePlayPauseOnTapped { get; set; } = true;
		public int DebugPlayAdDelayMs { get; set; }
		public int LoadTimeoutMs { get; set; }
		public bool Log { get; set; }

		/// <summary>
		/// Each call builds a new instance and overrides defaults; for example, the 500 ms next-ad
		/// delay becomes 250.
		/// </summary>
		public static ImaOptions GetImaOptions()
		{
			return new ImaOptions
			{
				PrepareNextAdDelayMs = 250,
				LoadTimeoutMs = 10000,
				TogglePlayPauseOnTapped = false,
				FinishWhenAdIsClicked = false,
				Log = true,
				DebugPlayAdDelayMs = 0
			};
		}
	}
}
