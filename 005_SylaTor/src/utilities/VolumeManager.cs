/*
 * Reads and sets an Android audio stream's volume as a 0 to 1 ratio of its maximum. Setting
 * truncates to a whole step, so 0.5 of 15 gives 7. When the device volume is fixed, it calls
 * setVolumeFailedAction instead.
 */
using Android.Media;

namespace SylaTor.utilities
{
	public class VolumeManager
	{
		/// <summary>
		/// Cached from the first context passed to SetStreamVolume; GetStreamVolume looks up its
		/// own local instance instead.
		/// </summary>
		static AudioManager audioManager;

		public static float GetStreamVolume(global::Android.Content.Context context, Stream streamType)
		{
			var audioManager = (AudioManager)context.GetSystemService(global::Android.Content.Context.AudioService);

			var current = audioManager.GetStreamVolume(streamType);
			var max = audioManager.GetStreamMaxVolume(streamType);
			var currentVolumeRatio = (float)current / max;
			return currentVolumeRatio;
		}

		public static void SetStreamVolume(global::Android.Content.Context context, Stream streamType, float volumeRatio, System.Action setVolumeFailedAction)
		{
			if (audioManager is null)
			{
				audioManager = (AudioManager)context.GetSystemService(global::Android.Content.Context.AudioService);
			}

			if (audioManager.IsVolumeFixed)
			{
				setVolumeFailedAction?.Invoke();
			}
			else
			{
				var max = audioManager.GetStreamMaxVolume(streamType);
				audioManager.SetStreamVolume(streamType, (int)(max * volumeRatio), VolumeNotificationFlags.RemoveSoundAndVibrate);
			}
		}
	}
}
